/*
 * Sniping shot: the object turns to face DestPos, waits WaitTime and shows the tail. It then
 * stretches its y scale to 1 while flying to DestPos. After 0.6 seconds it collapses its y scale
 * to 0 and hides the tail.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;

public class Tk2dSniping : Tk2dEffectBase
{
	public GameObject Tail;
	public AudioSource EffSound;
	public Vector3 DestPos = Vector3.zero;
	public float Speed = 0.8f;
	public float WaitTime;

	protected override IEnumerator Play()
	{
		EffSound.Play();
		cachedTransform.rotation = SOUUtil.GetLookRotation(cachedTransform.position, DestPos);

		yield return new WaitForSeconds(WaitTime);

		Tail.SetActive(true);

		yield return null;

		cachedTransform.DOScaleY(1f, 0.35f);
		// From the first run on, DestPos keeps z at 1, whatever z was set before.
		DestPos.z = 1f;
		cachedTransform.DOMove(DestPos, Speed).SetEase(Ease.OutExpo);

		yield return new WaitForSeconds(0.6f);

		cachedTransform.localScale = new Vector3(1f, 0f, 1f);
		Tail.SetActive(false);
	}

	[ContextMenu("Play")]
	public void ShotPlay()
	{
		cachedTransform.position = Vector3.zero;
		StartCoroutine(Play());
	}
}
