/*
 * Banned stamp: the sprite animates from 1.2 scale and 0.3 alpha to full size and opacity over 0.4
 * seconds, then fades out over 0.3 seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;

public class Tk2dBanned : Tk2dEffectBase {
	public tk2dSprite Sprite;

	protected override IEnumerator Play() {
		Sprite.cachedGameObject.SetActive(true);
		Sprite.cachedTransform.localScale = Vector3.one;
		Sprite.color = Color.white;

		Sprite.cachedTransform.DOScale(Vector3.one * 1.2f, 0.4f).From();
		Sprite.DOFade(0.3f, 0.4f).From();

		yield return new WaitForSeconds(0.4f);

		Sprite.cachedTransform.DOScale(Vector3.one, 0.3f);
		Sprite.DOFade(0f, 0.3f);
	}
}
