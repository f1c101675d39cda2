/*
 * Flashes a white overlay that fades out in 0.3s on release or on Play; Play runs the up clip
 * without the base release handling.
 */
using UnityEngine;
using DG.Tweening;

public class SwapButton : TkAniButton
{
    public tk2dSprite SwapWhite;

    protected override void OnMouseUp()
    {
        SwapWhite.color = Color.white;
        SwapWhite.DOFade(0, 0.3f);
        base.OnMouseUp();
    }

    public void Play()
    {
        SwapWhite.color = Color.white;
        SwapWhite.DOFade(0, 0.3f);
        thisAnim.Play(UpAniName);
    }
}
