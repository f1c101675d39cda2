/*
 * Shows a cut-scene, then after WaveTime grows a wave sprite to 7.5 times its size while fading it
 * out over 0.6 seconds.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class EffMGAngry : EffectBase
{
	public tk2dSprite Wave = null;
	public Animator CutScene = null;
	public float WaveTime = 0.7f;

	protected override IEnumerator EffectPlay()
	{
		CutScene.gameObject.SetActive(true);
		yield return new WaitForSeconds(WaveTime);

		Wave.cachedGameObject.SetActive(true);
		Wave.cachedTransform.localScale = Vector3.one;
		Wave.cachedTransform.DOScale(new Vector3(7.5f, 7.5f, 1), 0.6f);
		Wave.color = Color.white;
		Wave.DOFade(0, 0.6f).OnComplete(() =>
		{
			// The coroutine has already ended by the time this callback runs, so the cut-scene is
			// hidden only when the fade finishes.
			Wave.cachedTransform.localScale = Vector3.zero;
			CutScene.gameObject.SetActive(false);
		});

	}
}
