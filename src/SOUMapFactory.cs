/*
 * Sets up the episode map screen. On Awake it stores itself as the static instance, fills the
 * header labels and profile icon from the web service's player data, spawns the map prefab for the
 * selected episode if EpiMaps has one, and picks background music by episode ID. ShowIcon spawns
 * short-lived icons at node positions, and OnMainMenu fades a panel in before loading the main
 * scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FullInspector;
using FadeExtension.NGUIFade;

public class SOUMapFactory : BaseBehavior<FullSerializerSerializer>
{
    [HideInInspector]
    public SOUNodeManager CurNodeManager;

    private static SOUMapFactory _Inst;
    public static SOUMapFactory Inst
    {
        get { return _Inst; }
    }

    public enum IconType
    {
        UNLOCK_STORY,
        UNLOCK_BATTLE,
        UNLOCK_BOSS,
        CLEAR_BOSS,
        CLEAR_NORMAL,
        CLEAR_HARD,
    }
	
    public UILabel LabelEpisodeName;
    public UILabel LabelNickName;
    public UILabel LabelPowder;
    public UILabel LabelGemStone;
    public UI2DSprite ProfileIcon;

    public PopUp NodePopup;

    public UIPanel FadePanel;
    public UISprite SpriteSideBlack;

    public Dictionary<int, EpiMapSet> EpiMaps = new Dictionary<int, EpiMapSet>();
    public Dictionary<IconType, GameObject> OpenIcons = new Dictionary<IconType, GameObject>();
    public Dictionary<int,string> OpenEpisodeName = new Dictionary<int, string>();

    void Awake()
    {
        // Each Awake overwrites the static reference, so the last instance to wake is the one Inst
        // returns.
        _Inst = this;
        LabelNickName.text = SOUWebService.Inst.MyData.NickName;
        LabelPowder.text = SOUWebService.Inst.MyData.Powder.ToString();
        LabelGemStone.text = SOUWebService.Inst.MyData.GemStone.ToString();

        ProfileIcon.sprite2D = StaticManager.GetProfileIcon(SOUWebService.Inst.MyData.ApplyProfileID);

        // With no EpiMaps entry for the selected episode, no map is spawned, CurNodeManager stays
        // unset and the episode label keeps its current text.
        if (EpiMaps.ContainsKey(DataManager.Inst.SelectEpisodeID))
        {
            var obj = Instantiate(EpiMaps[DataManager.Inst.SelectEpisodeID].Map, Vector3.zero, Quaternion.identity);
            CurNodeManager = obj.GetComponent<SOUNodeManager>();

			LabelEpisodeName.text = LocalizeManager.GetData(EpiMaps[DataManager.Inst.SelectEpisodeID].Name);
        }
		// There is no default case, so episode IDs other than 1 to 5 make no PlayBgm call.
		switch(DataManager.Inst.SelectEpisodeID){
		case 1:
			SoundManager.Inst.PlayBgm ("UIMainDoll");
			break;
		case 2:
		case 3:
		case 4:
		case 5:
			SoundManager.Inst.PlayBgm ("DarkStarMainTheme");
			break;
		}
    }

    public void ShowIcon(IconType type, Transform pos)
    {
        // Types with no prefab in OpenIcons spawn nothing.
        if (OpenIcons.ContainsKey(type))
        {
            var obj = Instantiate(OpenIcons[type], pos.position, Quaternion.identity);
            obj.GetComponent<SOUNodeIcon>().TargetPosition = pos;
            // The icon is given the node's transform as its target and is removed 1.4 seconds
            // after spawning.
            Destroy(obj, 1.4f);
        }
    }

    public void OnMainMenu()
    {
        StartCoroutine(InnerOnMainMenu());
    }

    IEnumerator InnerOnMainMenu()
    {
        // The panel is activated first so the fade has a visible object to act on.
        FadePanel.cachedGameObject.SetActive(true);

        NGUIFade.Fade(FadePanel, 1, 0.3f);
        // Waits the same 0.3 seconds given to the fade, so the scene load begins after the fade
        // has run.
        yield return new WaitForSeconds(0.3f);

        DataManager.Inst.AsyncLoadScene("NewMain", false);
    }

    public void OnFriendMenu()
    {
        UIFriend.Inst.Open();
    }
}
