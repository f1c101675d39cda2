/*
 * Drives the tutorial selection screen: it fades in from black, moves a highlight to the furthest
 * unlocked tutorial and disables node colliders past saved progress, then fades out and loads a
 * scene when a tutorial is chosen. Progress lives in the PlayerPrefs key "Tuto" (0 to 4), and
 * "FirstTuto" marks that the one-time intro has already been shown. Awake must run before Start so
 * that "Tuto" exists and the fade begins fully opaque.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnterTutorial : MonoBehaviour
{
    public List<float> LinePos;
    public List<UISprite> Nodes = new List<UISprite>();

    public List<BoxCollider> NodesBox = new List<BoxCollider>();
    public UISprite BackWhite;
    public UISprite Fade;
    public BoxCollider FadeCollider;

    private void Awake()
    {
        SOUWebService.Inst.EnterMainMenuEvent();
        if (PlayerPrefs.HasKey("Tuto") == false)
        {
            // Seeds progress at 0 so that the GetInt in Start always has a stored value to read.
            PlayerPrefs.SetInt("Tuto", 0);
        }

        Fade.alpha = 1;
    }

    [ContextMenu("Delete")]
    public void DeleteKey()
    {
        // After deletion, the next Awake recreates the key as 0, which locks every node past the
        // first.
        PlayerPrefs.DeleteKey("Tuto");
    }

    IEnumerator Start()
    {
        // Only the very first launch takes this branch: it spawns the intro prefab for the current
        // language, leaves only node 0 clickable and clears the fade at once.
        if (PlayerPrefs.HasKey("FirstTuto") == false)
        {
            PlayerPrefs.SetInt("FirstTuto", 1);
            GameObject tmpTuto = Instantiate(AssetBundleManager.Inst.GetAsset<GameObject>("tutorial.unity3d", string.Format("{0}_FirstTuto", StaticManager.LANGUAGE)), Vector3.zero, Quaternion.identity);

            FadeCollider.enabled = true;
            NodesBox[0].enabled = true;
            NodesBox[1].enabled = false;
            NodesBox[2].enabled = false;
            NodesBox[3].enabled = false;
            Fade.alpha = 0;
            yield break;
        }
        
        // The two 0.3 second waits bracket the 0.3 second tween, so the progress reads below
        // happen once the screen is fully visible.
        FadeCollider.enabled = false;
        yield return new WaitForSeconds(0.3f);
        DOTween.To(() => { return Fade.alpha; }, x => { Fade.alpha = x; }, 0, 0.3f);
        yield return new WaitForSeconds(0.3f);

        int tutoNum = PlayerPrefs.GetInt("Tuto");

        // Values 0 to 3 index LinePos, so it needs at least four entries; any higher value parks
        // the highlight at x = 360.
        if (tutoNum < 4)
        {
            BackWhite.cachedTransform.DOLocalMoveX(LinePos[tutoNum], 0.35f).SetEase(Ease.OutQuad);
        }
        else
        {
            BackWhite.cachedTransform.DOLocalMoveX(360, 0.35f).SetEase(Ease.OutQuad);
        }
        
        for (int i = 0; i < Nodes.Count; i++)
        {
            // Nodes whose index is above the progress lose their collider; with tutoNum 1, nodes 2
            // and 3 are disabled and nodes 0 and 1 stay clickable. NodesBox must be at least as
            // long as Nodes.
            if (tutoNum < i)
            {
                NodesBox[i].enabled = false;
            }
        }
    }

    public void StartTutorial_1()
    {
        StartTuto(1);
    }

    public void StartTutorial_2()
    {
        StartTuto(2);
    }

    public void StartTutorial_3()
    {
        StartTuto(3);
    }

    public void StartTutorial_4()
    {
        // Progress is only raised here, never lowered, so replaying this step keeps an existing 4.
        if (PlayerPrefs.GetInt("Tuto") < 4)
        {
            PlayerPrefs.SetInt("Tuto", 4);
        }

        PlayerPrefs.SetInt("TutoBattleNext", 1);

        DOTween.To(() => { return Fade.alpha; }, x => { Fade.alpha = x; }, 1, 0.3f).OnComplete(() =>
        {
            // The scene switch runs only after the fade to opaque finishes.
            DataManager.Inst.SelectEpisodeType = CardTypes.EpisodeType.SOU_EP0;
            DataManager.Inst.CurrentNodeValue = 8;
            DataManager.Inst.AsyncLoadScene("Single");
        });
    }

    void StartTuto(int tutoNum)
    {
        DOTween.To(() => { return Fade.alpha; }, x => { Fade.alpha = x; }, 1, 0.3f).OnComplete(() => {
            // The tutorial scene receives the chosen number as a string; this path does not change
            // the saved "Tuto" progress.
            DataManager.Inst.SelectStageString = tutoNum.ToString();
            DataManager.Inst.AsyncLoadScene("Tutorial");
        });
    }

    public void SkipTuto()
    {
        // The first callback does nothing, and the second loads the main menu.
        BasicPopup.Inst.ShowChoice("튜토리얼 스킵", "튜토리얼을 스킵하시겠습니까?", ()=> { return; }, ()=> { DataManager.Inst.AsyncLoadScene("NewMain"); });
    }


}
