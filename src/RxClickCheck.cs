/*
 * Toggles a camera zoom on left-button clicks. Every frame with a button-down or button-up yields
 * the mouse position, Buffer(2) pairs these, and each pair calls OnZoomIn, which tweens the field
 * of view and flips IsZoomin.
 */
using UnityEngine;
using UniRx;
using UniRx.Triggers;
using System;
using System.Linq;
using DG.Tweening;

public class RxClickCheck : MonoBehaviour
{
    private IDisposable ClickSubscribe;
    private bool IsZoomin;

    void Awake()
    {
        var mousedownObs = Observable.EveryUpdate()
                    .Where(_ => Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0))
                    .Select(_ => Input.mousePosition);

        mousedownObs
        .Buffer(2) //直近2回分のクリック座標をリストにする
        .Subscribe(pos =>
        {
            if (pos.Count < 2) return;
            Debug.Log(string.Format("{0} : {1}", pos[0], pos[1]));
            OnZoomIn(IsZoomin);
            return;
        })
        .AddTo(this.gameObject);
    }

    void OnZoomIn(bool value)
    {
        if (DOTween.IsTweening("zoom"))
        {
            // Passing false stops the running tween where it is instead of jumping to its end, so
            // the new tween starts from the current field of view.
            DOTween.Kill("zoom", false);
        }

        // IsZoomin starts false, so the first pair tweens to 40 and the next back to 60.
        Camera.main.DOFieldOfView(IsZoomin ? 60 : 40, 0.3f)
                          .SetId("zoom");

        IsZoomin = !IsZoomin;
    }
}
