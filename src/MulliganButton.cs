/*
 * Ends one mulligan phase. On release it fades a press sprite, locks the card colliders, and after
 * 0.2s sets CardSelector's IsMulliganNext and hides itself. The label uses the next sprite until
 * ButtonChange switches it to done.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MulliganButton : MonoBehaviour
{
    private const string KEY_NEXT = "SPRITE_MUL_NEXT";
    private const string KEY_DONE = "SPRITE_MUL_DONE";

    public tk2dSprite ButtonText;
    public tk2dSprite PushSprite;

    void Awake()
    {
        ButtonText.SetSprite(LocalizeManager.GetData(KEY_NEXT));
    }

    public void ButtonChange()
    {
        ButtonText.SetSprite(LocalizeManager.GetData(KEY_DONE));
    }

    void OnMouseUp()
    {
        StartCoroutine(Up());
    }

    IEnumerator Up()
    {
        PushSprite.gameObject.SetActive(true);
        PushSprite.DOColor(new Color(1, 1, 1, 0), 0.4f);
        CardSelector.Inst.SetMulliganCollider(false);
        
        yield return new WaitForSeconds(0.2f);
        CardSelector.Inst.IsMulliganNext = true;

        this.gameObject.SetActive(false);
        // The colour is reset so the next press starts opaque.
        PushSprite.color = Color.white;
        PushSprite.gameObject.SetActive(false);
    }
}
