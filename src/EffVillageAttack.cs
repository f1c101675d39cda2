/*
 * Shows the two stages of an attack one after the other, while a separate coroutine plays the same
 * sound twice on its own timing.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EffVillageAttack : EffectBase {

    public GameObject First = null;
    public GameObject Second = null;
    public float FirstDuration;
    public float SecondDuration;
    public float FirstSound = 0.3f;
    public float SecondSound = 0.5f;

    protected override IEnumerator EffectPlay() {
        // This coroutine is started rather than waited on, so the sounds run alongside the
        // visuals; with the default values they play at 0.3 and 0.8 seconds.
        StartCoroutine(PlaySound());

        First.SetActive(true);
        yield return new WaitForSeconds(FirstDuration);
        Second.SetActive(true);
        yield return new WaitForSeconds(SecondDuration);

        First.SetActive(false);
        Second.SetActive(false);
    }

	private IEnumerator PlaySound()
	{
		yield return new WaitForSeconds(FirstSound);
		SoundManager.Inst.PlayEff("Assault");

		yield return new WaitForSeconds(SecondSound);
		SoundManager.Inst.PlayEff("Assault");
	}
}
