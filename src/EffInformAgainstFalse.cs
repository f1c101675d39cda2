/*
 * Starts the dagger animation, plays the hit particles after HitTime, and hides the dagger 0.45
 * seconds later; Init resets both to off.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;


public class EffInformAgainstFalse : EffectBase
{
	public ParticleSystem Hit = null;
	public tk2dSpriteAnimator Dagger = null;
	public float HitTime = 1.15f;

	public override void Init()
	{
		Hit.Stop();
		Dagger.SetAniActive(false);
	}

	protected override IEnumerator EffectPlay()
	{
		Dagger.SetAniActive(true);
		yield return new WaitForSeconds(HitTime);

		Hit.Play();
		yield return new WaitForSeconds(0.45f);
		Dagger.SetAniActive(false);
	}
}
