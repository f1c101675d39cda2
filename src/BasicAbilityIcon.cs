/*
 * Flash for an ability icon: the white overlay starts invisible at seven times scale, fades in
 * while shrinking to normal size, and from 0.3 seconds fades back out.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class BasicAbilityIcon : Tk2dEffectBase {
    public enum PosType { Left, Right }
    public PosType ThisPosType;

    public tk2dSprite WhiteSprite;
    public tk2dSprite IconSprite;

    private Sequence Seq;

    protected override IEnumerator Play() {
        cachedTransform.localPosition = Vector3.zero;
        WhiteSprite.cachedTransform.DOScale(new Vector3(7f, 7f, 1f), 0f);
        WhiteSprite.DOFade(0f, 0f);
        // The one-frame wait separates the instant setup tweens from the visible ones that follow.
        yield return null;
        WhiteSprite.DOFade(1f, 0.1f);
        WhiteSprite.cachedTransform.DOScale(Vector3.one, 0.45f).SetEase(Ease.OutExpo);

        yield return new WaitForSeconds(0.3f);

        WhiteSprite.DOFade(0f, 0.35f).SetEase(Ease.OutExpo);
    }

    protected override void EndPlay() {

    }
}
