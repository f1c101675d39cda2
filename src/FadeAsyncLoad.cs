/*
 * Fades its object in over 0.4 seconds, then starts an async scene load through DataManager. The
 * flag stops later calls from starting a second load.
 */
using UnityEngine;
using System.Collections;

public class FadeAsyncLoad :  MonoBehaviour
{
    private bool isLoadding;

    public IEnumerator Load(string name)
    {
        gameObject.SetActive(true);
        TweenAlpha.Begin(gameObject, 0.4f, 1);
        yield return new WaitForSeconds(0.4f);
        if (isLoadding == false) {
            isLoadding = true;
            DataManager.Inst.AsyncLoadScene(name, false);
        }
    }
}
