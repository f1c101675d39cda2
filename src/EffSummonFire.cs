/*
 * Shows a burst with a fire sound and launches the shot toward Dest after 1.4 seconds. ShotSpeed
 * is used as the tween's duration, and both objects are hidden 1.4 seconds after the planned
 * arrival.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class EffSummonFire : EffectBase
{
	public GameObject Burst = null;
	public GameObject Shot = null;
	public Vector3 Dest;
	public float ShotSpeed;

	protected override IEnumerator EffectPlay()
	{
		Shot.transform.localPosition = Vector3.zero;

		Burst.SetActive(true);
		SoundManager.Inst.PlayEff("FireShot");
		yield return new WaitForSeconds(1.4f);

		Shot.SetActive(true);
		Shot.transform.DOMove(Dest, ShotSpeed);
		yield return new WaitForSeconds(1.4f + ShotSpeed);

		Burst.SetActive(false);
		Shot.SetActive(false);
	}

	public void Play(Transform pos)
	{
		var destPos = pos.position;
		// Keeps the shot's own z, so only x and y follow the target.
		destPos.z = Shot.transform.position.z;
		Dest = destPos;
		Play();
	}
}
