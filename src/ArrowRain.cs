/*
 * Plays a two-stage arrow volley: the shot animation and sound start at the stored position, then
 * after ShotWaitTime the rain object is shown for RainWaitTime and hidden again. Play(user, pos)
 * stores the side and position first, and Init resets both parts.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class ArrowRain : EffectBase {
	public tk2dSpriteAnimator Shot;
	public GameObject Rain;
	public Transform RainTransform;
	public float ShotWaitTime;
	public Vector3 ShotPos;
	public float RainWaitTime = 2f;
	public bool User;
	public Vector3 BottomPos;
	public Vector3 TopPos;

	public AudioSource ShotSound;

	public void Play(bool user, Vector3 pos) {
		User = user;
		pos.z -= 1f;
		ShotPos = pos;

		Play(true);
	}

	protected override IEnumerator EffectPlay() {
		ShotSound.Play();
		Shot.cachedTransform.position = ShotPos;
		Shot.Play();

		// The user flag picks which of the two preset local positions the rain appears at.
		RainTransform.localPosition = User ? TopPos : BottomPos;

		yield return new WaitForSeconds(ShotWaitTime);

		Rain.SetActive(true);

		yield return new WaitForSeconds(RainWaitTime);

		Rain.SetActive(false);
	}

	public override void Init() {
		base.Init();
		Rain.SetActive(false);
		Shot.Stop();
	}
}
