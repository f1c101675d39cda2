/*
 * One-shot tk2d effect: it deactivates itself in Awake, plays its animator's default clip each
 * time it is enabled, and deactivates again when the clip completes, so reactivating it replays
 * the clip.
 */
using UnityEngine;

public class Tk2dAnimatorObject : MonoBehaviour
{
    Transform _thisTransform;
    public Transform thisTransform
    {
        get
        {
            if (_thisTransform == null)
            {
                _thisTransform = transform;
            }

            return _thisTransform;
        }
    }

    tk2dSpriteAnimator _thisAnim;
    public tk2dSpriteAnimator thisAnim
    {
        get
        {
            if (_thisAnim == null)
            {
                _thisAnim = thisTransform.GetComponent<tk2dSpriteAnimator>();
            }
            return _thisAnim;
        }
    }

    void Awake()
    {
        gameObject.SetActive(false);
        // This assignment replaces any completion handler already set on the animator.
        thisAnim.AnimationCompleted = AniComplete;
    }

    void OnEnable()
    {
        thisAnim.Play();
    }

    private void AniComplete(tk2dSpriteAnimator t1, tk2dSpriteAnimationClip t2)
    {
        gameObject.SetActive(false);
    }
}
