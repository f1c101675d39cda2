/*
 * Every mouse click on this object's collider increments Count; the eleventh click resets it and
 * sets cost and the three grave values to 100.
 */
using UnityEngine;

public class CheatButton : MonoBehaviour
{
    private int Count = 0;
    private void OnMouseDown()
    {
        Count++;
        if (Count > 10)
        {
            Count = 0;
            UIUserInfo.Inst.BottomInfo.SetCost(100);
            GM.Inst.BottomArcaneGrave.SetCurEvil(100);
            GM.Inst.BottomArcaneGrave.SetCurGood(100);
            GM.Inst.BottomArcaneGrave.SetCurNone(100);
        }
    }

}
