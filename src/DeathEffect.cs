/*
 * Death animation: shows DeathAni for DisableTime, collapses the effect's scale to zero, and hides
 * the animation 0.3 seconds later. Init hides it again.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class DeathEffect : EffectBase
{
    public float DisableTime;
    public GameObject DeathAni;

    protected override IEnumerator EffectPlay()
    {
        DeathAni.SetActive(true);
        yield return new WaitForSeconds(DisableTime);

        cachedTransform.localScale = Vector3.zero;
        yield return new WaitForSeconds(0.3f);
        DeathAni.SetActive(false);
    }

    public override void Init()
    {
        base.Init();
        DeathAni.SetActive(false);
    }
}
