/*
 * One mulligan slot. A click toggles SelectSprite, which CardSelector reads to choose
 * replacements, and ResetPosition returns the card to the local position recorded in Awake.
 */
using UnityEngine;

public class MulliganCard : EditorCard
{
    public GameObject SelectSprite;

    public int ThisIndex;

    /// <summary>
    /// Fetched lazily on first use.
    /// </summary>
    private BoxCollider _ThisCollider;
    public BoxCollider ThisCollider
    {
        get
        {
            if(_ThisCollider == null)
            {
                _ThisCollider = GetComponent<BoxCollider>();
            }
            return _ThisCollider;
        }
    }

    Vector3 StartPosition;

    void Awake()
    {
        StartPosition = cachedTransform.localPosition; // Local Position을 갖고 와야 순서 문제가 없다.
        SelectSprite.SetActive(false);
    }

	void OnMouseUp()
    {
        SelectSprite.SetActive(!SelectSprite.activeSelf);
    }

    public void ResetPosition()
    {
        cachedTransform.localPosition = StartPosition;
    }
}
