/*
 * Single-use burst for Hp or Mp changes: Play positions it, records the type and sets completion
 * to destroy the object. The sprite is upright for Hp and turned 180 degrees for Mp. It fades in
 * over 0.2 seconds, then fades out while growing to 1.2 scale, and its scale is reset after it is
 * hidden.
 */
using UnityEngine;
using System;
using System.Collections;
using DG.Tweening;

public class InfoBurst : EffectBase {
    public enum Type { Hp, Mp }
    public tk2dSprite Burst;

    public Type ThisType;

    public void Play(Type type, Vector3 pos) {
        pos.z -= 1f;
        cachedTransform.position = pos;
        ThisType = type;
        OnComplete = (go) => {
            Destroy(go);
        };
        Play();
    }

    protected override IEnumerator EffectPlay() {
        Burst.cachedGameObject.SetActive(true);
        if (ThisType == Type.Hp) {
            Burst.cachedTransform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        }
        else {
            Burst.cachedTransform.localRotation = Quaternion.Euler(0f, 0f, 180f);
        }
        Burst.DOFade(0f, 0f);
        Burst.DOFade(1f, 0.2f);

        yield return new WaitForSeconds(0.2f);

        Burst.DOFade(0f, 0.35f);
        Burst.cachedTransform.DOScale(new Vector3(1.2f, 1.2f, 1f), 0.35f);

        yield return new WaitForSeconds(0.35f);

        Burst.cachedGameObject.SetActive(false);
        Burst.cachedTransform.localScale = Vector3.one;
    }
}
