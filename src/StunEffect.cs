/*
 * Stun indicator: On shows the animator and plays the stun-on clip. Off runs the effect, which
 * plays the stun-off clip and hides the animator after OffDuration. Both are also on the
 * component's context menu.
 */
using UnityEngine;
using System.Collections;

public class StunEffect : EffectBase {
    private const string STUN_ON = "StunOn";
    private const string STUN_OFF = "StunOff";

    public tk2dSpriteAnimator Anim;

    public float OffDuration;

    [ContextMenu("On")]
    public void On() {
        Anim.cachedGameObject.SetActive(true);
        Anim.Play(STUN_ON);
    }

    [ContextMenu("Off")]
    public void Off() {
        Play();
    }

    protected override IEnumerator EffectPlay() {
        Anim.Play(STUN_OFF);

        yield return new WaitForSeconds(OffDuration);

        Anim.cachedGameObject.SetActive(false);
    }
}
