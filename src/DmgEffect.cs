/*
 * Shows a floating red damage number. Play positions the effect and stores the amount, and
 * EffectPlay moves the text along a curved path while it fades out.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class DmgEffect : EffectBase
{
    public tk2dTextMesh DmgText;

    private int Dmg;
    private List<Vector3> Points = new List<Vector3>();

    public void Play(Vector3 pos, int dmg)
    {
        cachedTransform.position = pos;
        Dmg = dmg;

        this.Play();
    }

    protected override IEnumerator EffectPlay()
    {
        // Kills tweens still running on the text from an earlier play, so a reused instance never
        // has two path or fade tweens at once.
        DOTween.Kill(DmgText);
        DOTween.Kill(DmgText.cachedTransform);

        DmgText.cachedTransform.localPosition = Vector3.zero;
        // Color.red has alpha 1, which undoes the previous run's fade to 0.
        DmgText.color = Color.red;
        DmgText.CommitText(string.Format("-{0}", Dmg.ToString()));
        Points.Clear();

        // Path points are world offsets from the text: (+0.2, +0.47), then (+0.6, +0.77), then
        // (+0.8, +0.52).
        Vector3 pivot = DmgText.cachedTransform.position;
        pivot.x += 0.2f;
        pivot.y += 0.47f;
        Points.Add(pivot);

        pivot.x += 0.4f;
        pivot.y += 0.3f;
        Points.Add(pivot);

        pivot.x += 0.2f;
        pivot.y -= 0.25f;
        Points.Add(pivot);

        DmgText.cachedTransform.DOPath(Points.ToArray(), 1.4f, PathType.CatmullRom, PathMode.Full3D, 10)
            .SetEase(Ease.OutCubic);

        yield return new WaitForSeconds(0.6f);

        DmgText.DOFade(0f, 1f);

        yield return new WaitForSeconds(1f);
    }
}
