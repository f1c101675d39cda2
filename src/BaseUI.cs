/*
 * Generic NGUI panel that slides and fades in or out with DOTween while dimming the menu
 * background through MenuManager. Awake parks the panel 30 units below its rest position and hides
 * it. Open then slides it up to y 0, and Close slides it back to -30 and deactivates it once the
 * move ends.
 */
using UnityEngine;
using DG.Tweening;

public class BaseUI<T> : MonoBehaviour where T : UIRect
{
    private T _cachedUI;
    public T cachedUI
    {
        get
        {
            if (_cachedUI == null)
            {
                _cachedUI = GetComponent<T>();
            }
            return _cachedUI;
        }
    }

    void Awake()
    {
        cachedUI.cachedTransform.localPosition = new Vector3(0f, -30f, 0f);
        cachedUI.cachedGameObject.SetActive(false);
    }

    public virtual void Open()
    {
        SetViewActive(true);
    }

    public virtual void Close()
    {
        SetViewActive(false);
    }

    void SetViewActive(bool value)
    {
        // A call made while the transform is still tweening is ignored, so an Open or Close during
        // the 0.3 second slide is dropped, not queued.
        if (DOTween.IsTweening(cachedUI.cachedTransform))
        {
            return;
        }
        if (value)
        {
            cachedUI.cachedGameObject.SetActive(true);
            cachedUI.cachedTransform.DOLocalMoveY(0, 0.3f);
            StaticManager.DONguiFade(cachedUI, 1f, 0.3f);

            MenuManager.Inst.SetFade(0.5f, 0.3f, true);
        }
        else
        {
            cachedUI.cachedTransform.DOLocalMoveY(-30, 0.3f).OnComplete(() =>
            {
                cachedUI.cachedGameObject.SetActive(false);
            });
            StaticManager.DONguiFade(cachedUI, 0f, 0.3f);

            MenuManager.Inst.SetFade(0f, 0.3f, false);
        }
        
    }
}
