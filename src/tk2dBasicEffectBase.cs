/*
 * Activates the object, moves it to a position and plays a named tk2d animation clip. When
 * IsEndActive is set, the object deactivates itself when a clip completes, so callers such as
 * ShowReviveEffect can treat it as free.
 */
using UnityEngine;

public class tk2dBasicEffectBase : MonoBehaviour {
    private tk2dSpriteAnimator _ThisAnim;
    public tk2dSpriteAnimator ThisAnim
    {
        get
        {
            if(_ThisAnim == null)
            {
                _ThisAnim = GetComponent<tk2dSpriteAnimator>();
            }

            return _ThisAnim;
        }
    }

    private Transform _ThisTransform;
    public Transform ThisTransform
    {
        get
        {
            if (_ThisTransform == null)
                _ThisTransform = this.transform;

            return _ThisTransform;
        }
    }

    public bool IsEndActive = true;

    protected void Awake()
    {
        // IsEndActive is read only here, so changing it after Awake has no effect.
        if (IsEndActive)
        {
            ThisAnim.AnimationCompleted = (t1, t2) =>
            {
                t1.cachedGameObject.SetActive(false);
            };
        }
    }

    public virtual void SetEffect(string name, Vector3 position)
    {
        gameObject.SetActive(true);

        ThisTransform.position = position;

        ThisAnim.Play(name);
    }
}
