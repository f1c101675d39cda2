/*
 * Pooled effect that plays the animator for Duration seconds at a point half a unit lower on z,
 * then returns itself to the effect pool under the UseActive key.
 */
using UnityEngine;
using System.Collections;

public class UseActiveEffect : EffectBase {
    public tk2dSpriteAnimator Anim;
    public float Duration;

    void Awake() {
        OnComplete = (go) => {
            EffectStorage.Inst.SetEffectPool("UseActive", go);
        };
    }

    public void Play(Vector3 pos) {
        pos.z -= 0.5f;
        cachedTransform.position = pos;
        Play();
    }

    protected override IEnumerator EffectPlay() {
        Anim.SetAniActive(true);
        yield return new WaitForSeconds(Duration);
        Anim.SetAniActive(false);
    }
}
