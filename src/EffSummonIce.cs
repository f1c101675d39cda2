/*
 * Shows a burst with an ice sound. After 1.3 seconds it turns the shot parent toward Dest and
 * moves it there in 0.3 seconds, starts the shot animation 0.2 seconds in, and hides everything
 * 0.6 seconds after that.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class EffSummonIce : EffectBase
{
	public Transform ShotParent = null;
	public GameObject Burst = null;
	public GameObject ShotTail = null;
	public tk2dSpriteAnimator Shot = null;
	public Vector3 Dest;

	protected override IEnumerator EffectPlay()
	{
		ShotParent.localPosition = Vector3.zero;

		Burst.SetActive(true);
		SoundManager.Inst.PlayEff("IceArrow");
		yield return new WaitForSeconds(1.3f);

		ShotParent.gameObject.SetActive(true);
		ShotParent.rotation = SOUUtil.GetLookRotation(cachedTransform.position, Dest);
		ShotParent.DOMove(Dest, 0.3f);

		Shot.SetAniActive(true);
		// The animation is switched on but held stopped, so it starts only after the 0.2 second
		// wait.
		Shot.Stop();
		ShotTail.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		Shot.Play();

		yield return new WaitForSeconds(0.6f);
		Shot.SetAniActive(false);
		ShotTail.SetActive(false);
		Burst.SetActive(false);
		ShotParent.gameObject.SetActive(false);
	}

	public void Play(Transform destPos)
	{
		var dest = destPos.position;
		// Sets the destination's z one unit lower than the target's.
		dest.z = dest.z - 1;
		Dest = dest;
		Play();
	}

}
