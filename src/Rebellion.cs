/*
 * Runs a two-side event board. Before a side is chosen, it shows the score block and hides the
 * deck list. Afterwards, it shows each side's score, highlights the player's side and scales two
 * gauges by each side's share. Choosing goes through SelectType, which fills a confirmation popup
 * and caches the side, and then OnSelectGroup, which writes the side into ThisData and redraws
 * through SetData. A side can be chosen only while ThisData.Type is None.
 */
using UnityEngine;
using DG.Tweening;

public class Rebellion : MonoBehaviour
{
    public enum RebellionType : int
    {
        None,
        Left,
        Right,
    }

    /// <summary>
    /// Shows the player's score out of a fixed 10.
    /// </summary>
    const string UserScoreText = "{0} / 10";

    //점수 게이지
    public UISprite GroupScoreBlock;	//점수판

    public UILabel LabelUserScore;

    public UISprite LeftScoreGuage;

    public UILabel LabelLeftTitle;

    public UILabel LabelLeftScore;

    public UISprite LeftWhiteBack;

    public UISprite RightScoreGuage;

    public UILabel LabelRightTitle;

    public UILabel LabelRightScore;

    public UISprite RightWhiteBack;

    [System.Serializable]
    public struct RebellionData
    {
        public RebellionType Type;

        public int LeftScore;

        public int RightScore;

        public int MyScore;
    }

    /// <summary>
    /// Last data passed to SetData; OnSelectGroup changes its Type and passes it back in.
    /// </summary>
    public RebellionData ThisData;

    //그룹 선택 팝업
    public UIPanel GroupSelectPopup;

    public UISprite GroupPopupIcon;

    public UILabel GroupSelectTitle;
    	
    /// <summary>
    /// None means no side yet: both gauges sit at half scale and the deck list is hidden. Otherwise
    /// the deck list comes back, the labels fill and the gauges show shares.
    /// </summary>
    public void SetData(RebellionData data)
    {
        ThisData = data;

        if (ThisData.Type == RebellionType.None)
        {
            GroupScoreBlock.alpha = 1f;

            BattlePanel.Inst.DeckSelectScrollPanel.cachedGameObject.SetActive(false);
            
            LeftScoreGuage.cachedTransform.DOScaleX(0.5f, 0.3f);

            RightScoreGuage.cachedTransform.DOScaleX(0.5f, 0.3f);
        }
        else
        {
            GroupScoreBlock.alpha = 0f;

            BattlePanel.Inst.DeckSelectScrollPanel.cachedGameObject.SetActive(true);
            
            LabelLeftScore.text = ThisData.LeftScore.ToString();

            LabelRightScore.text = ThisData.RightScore.ToString();

            LabelUserScore.text = string.Format(UserScoreText, ThisData.MyScore.ToString());

            // Only the chosen side's white back, score and title are highlighted.
            switch (ThisData.Type)
            {
                case RebellionType.Left:
                    LeftWhiteBack.cachedTransform.DOScaleX(1f, 0.3f);

                    LabelLeftScore.color = Color.black;
                    
                    LabelLeftTitle.color = Color.black;

                    break;

                case RebellionType.Right:
                    RightWhiteBack.cachedTransform.DOScaleX(1f, 0.3f);

                    LabelRightScore.color = Color.black;
                    
                    LabelRightTitle.color = Color.black;

                    break;
            }

            // Summed as float so the divisions below are not integer divisions: scores of 30 and
            // 10 give 0.75 and 0.25. A total of 0 leaves the gauges at their current scale.
            float TotalScore = ThisData.LeftScore + ThisData.RightScore;

            if (TotalScore != 0)
            {
                float LeftPer = ThisData.LeftScore / TotalScore;

                float RightPer = ThisData.RightScore / TotalScore;

                LeftScoreGuage.cachedTransform.DOScaleX(LeftPer, 0.3f);

                RightScoreGuage.cachedTransform.DOScaleX(RightPer, 0.3f);
            }
        }
    }

    /// <summary>
    /// Side picked in the popup but not yet confirmed; OnSelectGroup commits it.
    /// </summary>
    RebellionType CachedType;

    void SelectType(RebellionType type)
    {
        // Once a side is stored, taps on either side do nothing.
        if (ThisData.Type != RebellionType.None)
            return;

        CachedType = type;

        switch (CachedType)
        {
            case RebellionType.Left:
                GroupPopupIcon.spriteName = "event_1204_lib_icon";

                GroupSelectTitle.text = "사서";
                
                break;

            case RebellionType.Right:
                GroupPopupIcon.spriteName = "event_1204_rebel";

                GroupSelectTitle.text = "반란군";
                
                break;
        }

        SetActiveGroupSelectPopup(true);
    }

    /// <summary>
    /// Activates the popup before fading it in and deactivates it only after the fade-out, so both
    /// fades stay visible.
    /// </summary>
    void SetActiveGroupSelectPopup(bool value)
    {
        if (value)
        {
            GroupSelectPopup.cachedGameObject.SetActive(true);

            GroupSelectPopup.DONguiFade(1f, 0.3f);
        }

        else
        {
            GroupSelectPopup.DONguiFade(0f, 0.3f).OnComplete(() =>
            {
                GroupSelectPopup.cachedGameObject.SetActive(false);
            });
        }
    }

    public void OnSelectLeft()
    {
        SelectType(RebellionType.Left);
    }

    public void OnSelectRight()
    {
        SelectType(RebellionType.Right);
    }

    /// <summary>
    /// Opens the event page through Application.OpenURL.
    /// </summary>
    public void OnEventLink()
    {
        Application.OpenURL("http://community.example/event/353");
    }

    public void CloseGroupSelectPopup()
    {
        SetActiveGroupSelectPopup(false);
    }

    /// <summary>
    /// The confirm: the side held in CachedType becomes the player's and is shown.
    /// </summary>
    public void OnSelectGroup()
    {
        ThisData.Type = CachedType;

        SetActiveGroupSelectPopup(false);

        // Running SetData again with the new Type switches the board to the chosen-side view,
        // which also makes SelectType ignore further taps.
        SetData(ThisData);
    }
}
