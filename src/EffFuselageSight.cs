/*
 * Fades the sprite in from transparent over 0.7 seconds, and the effect lasts one second from the
 * start of the fade.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;

public class EffFuselageSight : EffectBase
{
	public tk2dSprite ThisSprite;

	protected override IEnumerator EffectPlay()
	{
		ThisSprite.DOFade(0f, 0f);
		yield return null;
		ThisSprite.DOFade(1f, 0.7f);
		yield return new WaitForSeconds(1f);

	}
}
