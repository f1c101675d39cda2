/*
 * Language selection panel. Opening and closing are handled by tweening it 30 units vertically
 * while fading it in or out, together with the menu's shared fade. Picking a language asks for
 * confirmation, stores the choice and loads the "Quit" scene.
 */
using UnityEngine;
using DG.Tweening;

public class LanguageView : MonoBehaviour
{
    /// <summary>
    /// Filled on first access from the same GameObject, then reused.
    /// </summary>
    private UIPanel _cachedPanal;
    public UIPanel cachedPanel
    {
        get
        {
            if(_cachedPanal == null)
            {
                _cachedPanal = GetComponent<UIPanel>();
            }

            return _cachedPanal;
        }
    }

    private void Awake()
    {
        // Moved instantly to the hidden y of -30 and deactivated, so the first Open slides it up
        // to 0.
        cachedPanel.cachedTransform.DOLocalMoveY(-30f, 0f);
        cachedPanel.cachedGameObject.SetActive(false);
    }

    public void Open()
    {
        SetViewActive(true);
    }

    private void SetViewActive(bool value)
    {
        // Any running slide is stopped, so a quick close after an open does not end at the wrong
        // height.
        DOTween.Kill(cachedPanel.cachedTransform);
        // The menu fade targets 0.5 when opening and 0 when closing; both take 0.3 seconds.
        MenuManager.Inst.SetFade(!value ? 0f : 0.5f, 0.3f, value);

        if (value)
        {
            cachedPanel.cachedGameObject.SetActive(true);
            cachedPanel.cachedTransform.DOLocalMoveY(0f, 0.3f);
            cachedPanel.DONguiFade(1f, 0.3f);
        }
        else
        {
            cachedPanel.cachedTransform.DOLocalMoveY(-30f, 0.3f);
            // The object is deactivated only once the fade-out finishes, so the closing animation
            // stays visible.
            cachedPanel.DONguiFade(0f, 0.3f)
                        .OnComplete(()=> 
                        {
                            cachedPanel.cachedGameObject.SetActive(false);
                        });
        }
    }

    private void OnClick()
    {
        SetViewActive(false);
    }

    public void SetKR()
    {
        ChangeLanguage(LanguageType.KR);
    }

    public void SetEN()
    {
        ChangeLanguage(LanguageType.EN);
    }

    public void SetJP()
    {
        ChangeLanguage(LanguageType.JP);
    }

    /// <summary>
    /// Localization keys are built from the enum name, e.g. LanguageType.EN gives
    /// "MORE_LANGUAGE_EN" for the title and "MORE_LANGUAGE_CHANGE_EN" for the message. The first
    /// callback does nothing. The second stores the language and loads the "Quit" scene.
    /// </summary>
    private void ChangeLanguage(LanguageType lang)
    {
        BasicPopup.Inst.ShowChoice(LocalizeManager.GetData(StringExtension.StringExtension.SimpleFormat("MORE_LANGUAGE_{0}", lang.ToString()))
            , LocalizeManager.GetData(StringExtension.StringExtension.SimpleFormat("MORE_LANGUAGE_CHANGE_{0}", lang.ToString()))
            , () => { }
            , () =>
            {
                StaticManager.LANGUAGE = lang;
                Application.LoadLevel("Quit");
            }).SetBtnName("NO", "YES");
    }
}
