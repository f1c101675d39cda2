/*
 * On an NGUI click, asks MenuCtrl to center this button's Index and runs OnClickMethod only if
 * that call returns true.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour
{
    public MenuManager MenuCtrl;
    public int Index;
    public  EventDelegate OnClickMethod;
    void OnClick()
    {
        if (MenuCtrl.MoveCenterPanel(Index) == true
            && OnClickMethod != null)
        {
            OnClickMethod.Execute();
        }
    }
}
