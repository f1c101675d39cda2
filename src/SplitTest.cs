/*
 * Logs two checks: how Split treats empty bracket pairs, and UI strings loaded first in the
 * current language and then again in English.
 */
using System;
using UnityEngine;

public class SplitTest : MonoBehaviour
{
    private void Awake()
    {
        string test = "[][second]";
        // Splitting "[][second]" on both brackets yields only empty pieces and "second";
        // RemoveEmptyEntries drops the empty ones, so Length logs 1.
        string[] testb = test.Split(new char[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries);

        Debug.Log(testb.Length);
        for (int i = 0; i < testb.Length; i++)
        {
            Debug.Log(testb[i]);
        }
    }

    private void Start()
    {
        LocalizeManager.Setting("Localize", "Localize_UI", StaticManager.LANGUAGE);

        Debug.Log(LocalizeManager.GetData("EPI_SOU"));
        Debug.Log(LocalizeManager.GetData("BATTLE_RANK"));
        Debug.Log(LocalizeManager.GetData("INBATTLE_LOSE"));

        // This assigns the shared static language, so it stays English after this test has run.
        StaticManager.LANGUAGE = LanguageType.EN;
        LocalizeManager.Setting("Localize", "Localize_UI", StaticManager.LANGUAGE);

        Debug.Log(LocalizeManager.GetData("EPI_SOU"));
        Debug.Log(LocalizeManager.GetData("BATTLE_RANK"));
        Debug.Log(LocalizeManager.GetData("INBATTLE_LOSE"));

    }
}
