/*
 * Shows the wind, waits WaitDuration, then moves the whole effect to Dest over Duration with the
 * chosen ease. Init puts it back at the world origin, so each play starts there.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class EffSummonWind : EffectBase
{
	public GameObject Wind = null;
	public float WaitDuration;
	public float Duration;
	public Ease EaseType;
	public Vector3 Dest;

	protected override IEnumerator EffectPlay()
	{
		Wind.SetActive(true);
		yield return new WaitForSeconds(WaitDuration);

		cachedTransform.DOMove(Dest, Duration).SetEase(EaseType);
		yield return new WaitForSeconds(Duration);

		Wind.SetActive(false);
	}



	public void Play(Vector3 destPos)
	{
		Dest = destPos;
		Play();
	}

	public override void Init()
	{
		base.Init();
		cachedTransform.position = Vector3.zero;

	}

}
