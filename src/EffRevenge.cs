/*
 * Moves the effect from a start point to Dest, then shows the hit for half a second before hiding
 * the shot and the hit. Call SetTarget before playing so the position and Dest are set.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EffRevenge : EffectBase {
    [SerializeField]
    GameObject Shot;
    [SerializeField]
    GameObject Hit;
    Vector3 Dest;
    public float ShotDuration = 0.5f;

    protected override IEnumerator EffectPlay() {
        Shot.SetActive(true);
        cachedTransform.DOMove(Dest, ShotDuration);
        yield return new WaitForSeconds(ShotDuration);
        Hit.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Shot.SetActive(false);
        Hit.SetActive(false);
    }

    public void SetTarget(Vector3 start, Vector3 dest) {
        cachedTransform.position = start;
        Dest = dest;
    }

}
