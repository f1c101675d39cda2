/*
 * Runs the end-of-battle sequence. OnResult stops the battle, the tweens and the chain processing
 * once, then the InnerOnResult coroutine plays a defeat or victory animation, reports the outcome
 * to the web service where needed and dims the screen. ShowResultScore then enables the popup
 * collider and shows either a rank change, tweened from the server reply, or just the daily win
 * counter that UpdateDailyReward keeps in PlayerPrefs. OnBattleEnd first finishes the rank
 * count-up and then fades to black and loads the next scene. The collider, IsOnResult and the rank
 * fields are the state these steps share.
 */
using UnityEngine;
using System.Collections;
using FadeExtension.DynamicTextFade;
using System;
using DG.Tweening;

public class ResultPopup : MonoBehaviour
{
    public Transform ThisTransform;
    public GameObject Victory;
    public GameObject Defeat;

    /// <summary>
    /// Cached BoxCollider of this object, filled on the first read of ThisCollider; ShowResultScore
    /// enables it and OnBattleEnd disables it again.
    /// </summary>
    BoxCollider _ThisCollider;
    public BoxCollider ThisCollider
    {
        get
        {
            if (_ThisCollider == null)
            {
                _ThisCollider = GetComponent<BoxCollider>();
            }
            return _ThisCollider;
        }
    }
    public BoxCollider ResetButtonCollider;

    public DynamicText LabelRank;
    public DynamicText LabelWinCount;
    public GameObject ObjDailyReward;
    private Vector3 ResultLabelTopPos;
    private Vector3 ResultLabelBotPos;
    /// <summary>
    /// Set by OnResult and never cleared in this class, so only the first result request on this
    /// popup runs.
    /// </summary>
    private bool IsOnResult = false;

    /// <summary>
    /// Rank before the battle and its change, parsed from the server reply; OnBattleEnd reuses both
    /// to write the final text when it cuts the count-up short.
    /// </summary>
    private int BaseValue = 0;
    private int PlusValue = 0;

    /// <summary>
    /// True once a non-empty server reply arrived, which tells OnBattleEnd that a rank tween may be
    /// running.
    /// </summary>
    private bool IsRank;
    /// <summary>
    /// Wins counted for today, filled by UpdateDailyReward before any label shows it.
    /// </summary>
    private int DailyWinCount;

    void Awake()
    {
        // The collider stays off through the result animation and is enabled only when the score
        // is shown.
        ThisCollider.enabled = false;
        // Pushes a handler that does nothing onto the shared back-process stack.
        DataManager.Inst.BackProcessStack.Push(delegate() { });

        // The scene-authored positions of the rank label and the daily reward serve as two slots:
        // with a rank the reward sits in the lower slot, and without one it moves up into the
        // rank's slot.
        ResultLabelTopPos = LabelRank.transform.position;
        ResultLabelBotPos = ObjDailyReward.transform.position;
    }

    public void OnResult(int result)
    {
        if (IsOnResult)
        {
            return;
        }
        // The reset button is disabled first so it cannot be used while the battle shuts down.
        ResetButtonCollider.enabled = false;

        IsOnResult = true;

        // Tutorial scenes are driven by GMTutorial rather than GM, so the matching manager is
        // stopped.
        if (Application.loadedLevelName.Equals("Tutorial"))
        {
            GMTutorial.TutoInst.StopBattleProcess();
        }
        else
        {
            GM.Inst.StopBattleProcess();
        }
        ArcaneManager.Inst.StopChainProcess();
        // These calls stop every coroutine on this object and every DOTween tween in the scene,
        // battle ones included; then the open popup closes and the result sequence starts.
        StopAllCoroutines();
        DOTween.KillAll();
        BasicPopup.Inst.SetPopupActive(false);
        StartCoroutine(InnerOnResult(result));
    }

    public tk2dSprite Black;
    /// <summary>
    /// result 0 is a defeat, 1 is a victory, and 2 shows no animation and only closes the
    /// battlefield. The server is told only for online or event battles (a won single stage clears
    /// its node). Otherwise resultScoreData stays empty and just the daily win count is shown.
    /// </summary>
    public IEnumerator InnerOnResult(int result)
    {
        // Stays empty unless SOUBattleEnd returns data; ShowResultScore uses that emptiness to
        // choose between the rank view and the daily-only view.
        string resultScoreData = string.Empty;
        switch (result)
        {
            case 0:
                if (StaticManager.IsOnlineBattle || (DataManager.Inst.SelectEpisodeType == CardTypes.EpisodeType.EVENT))
                {
                    resultScoreData = SOUWebService.Inst.SOUBattleEnd(false);
                }

                // No life left is checked before an empty magic deck, so at most one of the two
                // log messages shows.
                if (UIUserInfo.Inst.BottomInfo.CurLife <= 0)
                {
                    BattleLogRender.Inst.ShowLog(LocalizeManager.GetData("BATTLELOG_END_BOT_HP"), true);
                }
                else if (GM.Inst.BottomMagicDeck.Count == 0)
                {
                    BattleLogRender.Inst.ShowLog(LocalizeManager.GetData("BATTLELOG_END_BOT_MAGIC"), true);
                }

                // Defeat animation on the bottom player: the name is hidden and the hit overlay
                // tints red over 1s, then the panel collapses at once while the detached overlay
                // fades out over 1.2s; each wait matches its tween's length.
                UIUserInfo.Inst.BottomInfo.LabelName.alpha = 0;
                UIUserInfo.Inst.BottomInfoHit.DOColor(Color.red, 1f);
                yield return new WaitForSeconds(1f);
                
                UIUserInfo.Inst.BottomInfoPanel.DOScaleY(0, 0f);
                UIUserInfo.Inst.BottomInfoHit.cachedTransform.parent = null;
                UIUserInfo.Inst.BottomInfoHit.DOFade(0, 1.2f);
                yield return new WaitForSeconds(1.2f);

                // The winning side's name stays faintly visible at 0.3 alpha behind the banner.
                UIUserInfo.Inst.TopInfo.LabelName.alpha = 0.3f;
                Defeat.SetActive(true);
                break;
            case 1:
                if (StaticManager.IsOnlineBattle || (DataManager.Inst.SelectEpisodeType == CardTypes.EpisodeType.EVENT))
                {
                    resultScoreData = SOUWebService.Inst.SOUBattleEnd(true);
                }
                else if (Application.loadedLevelName == "Single")
                {
                    SOUWebService.Inst.ClearNode(DataManager.Inst.CurrentNodeValue);
                }

                if (UIUserInfo.Inst.TopInfo.CurLife <= 0)
                {
                    BattleLogRender.Inst.ShowLog(LocalizeManager.GetData("BATTLELOG_END_TOP_HP"), true);
                }
                else if (UIUserInfo.Inst.TopInfo.MagicCount == 0)
                {
                    BattleLogRender.Inst.ShowLog(LocalizeManager.GetData("BATTLELOG_END_TOP_MAGIC"), true);
                }

                // Mirrors the defeat branch, using the top player's widgets.
                UIUserInfo.Inst.TopInfo.LabelName.alpha = 0f;
                UIUserInfo.Inst.TopInfoHit.DOColor(Color.red, 1f);
                yield return new WaitForSeconds(1f);

                UIUserInfo.Inst.TopInfoPanel.DOScaleY(0, 0f);
                UIUserInfo.Inst.TopInfoHit.cachedTransform.parent = null;
                UIUserInfo.Inst.TopInfoHit.DOFade(0, 1.2f);
                yield return new WaitForSeconds(1.2f);

                UIUserInfo.Inst.BottomInfo.LabelName.alpha = 0.3f;
                Victory.SetActive(true);
                break;
            case 2:
                if (StaticManager.IsOnlineBattle || (DataManager.Inst.SelectEpisodeType == CardTypes.EpisodeType.EVENT))
                {
                    SOUWebService.Inst.CloseBattleField();
                }
                break;
        }

        // Shared by all three results: the battle thread and music stop, the log hides and the
        // black overlay fades to 0.7 alpha in 0.3s; the 0.4s wait lets that fade finish before
        // chat is hidden and the score appears.
        GM.Inst.EndThread();
        SoundManager.Inst.CurBgmPlayer.Stop();
        
        BattleLogRender.Inst.HideLog();
        EffectStorage.Inst.EffectBlackSprite.DOFade(0.7f, 0.3f);
        EffectStorage.Inst.EffectBlackSprite.cachedTransform.DOMoveZ(-4f, 0f);
        yield return new WaitForSeconds(0.4f);

        SimpleChat.Inst.AllDisable();
        ShowResultScore(resultScoreData);
    }

    private void ShowResultScore(string data)
    {
        // The popup collider is turned on only after the result animation has finished.
        ThisCollider.enabled = true;
        // Must run after InnerOnResult has activated Victory, since DoDailyWin reads
        // Victory.activeSelf.
        UpdateDailyReward();
        if (!string.IsNullOrEmpty(data))
        {
            IsRank = true;
            try
            {
                // Expects at least "base,plus", e.g. "120,15": BaseValue 120 and PlusValue 15, and
                // the tween below counts 120 up to 135 over 0.8s, ending on "Rank 135 (+15)". A
                // change of -5 from 120 ends on "Rank 115 (-5)", since the plus sign is added only
                // when PlusValue is above zero.
                string[] datas = data.Split(',');

                // If either field is not an integer, the method returns before anything is
                // positioned or shown, and IsRank stays true.
                if (!int.TryParse(datas[0], out BaseValue))
                {
                    return;
                }

                if (!int.TryParse(datas[1], out PlusValue))
                {
                    return;
                }

                LabelRank.transform.position = ResultLabelTopPos;
                ObjDailyReward.transform.position = ResultLabelBotPos;
                // The daily reward appears only after the rank label has faded in.
                LabelRank.DODTFade(0.95f, 0.3f).OnComplete(delegate()
                {
                    ObjDailyReward.SetActive(true);
                    LabelWinCount.SetText(DailyWinCount.ToString());
                });

                // The tween ID lets OnBattleEnd detect and kill this count-up.
                DOTween.To(() => BaseValue, delegate(int x)
                {
                   LabelRank.SetText(string.Format(
                       (PlusValue <= 0) ? "Rank {0} ({1})" : "Rank {0} (+{1})",
                       x.ToString(), PlusValue.ToString())
                       );
                }, BaseValue + PlusValue, 0.8f).SetId("TweenScore");
            }
            catch (Exception)
            {
                // A reply with fewer than two fields throws on datas[1]; the rank label and the
                // daily reward are then hidden.
                LabelRank.DODTFade(0f, 0.1f);
                ObjDailyReward.SetActive(false);
            }
        }
        else
        {
            // With no rank to show, the daily reward takes the rank label's upper slot.
            ObjDailyReward.transform.position = ResultLabelTopPos;
            ObjDailyReward.SetActive(true);
            LabelWinCount.SetText(DailyWinCount.ToString());
        }
    }

    /// <summary>
    /// A daily win counts only for a victory in an online battle that is not a friend battle.
    /// </summary>
    private bool DoDailyWin
    {
        get { return (Victory.activeSelf && StaticManager.IsOnlineBattle && !SOUWebService.IsFriendBattle); }
    }

    private void UpdateDailyReward()
    {
        // Only the day of the month is stored and compared, not the full date.
        int CurDate = DateTime.Today.Day;
        int TargetDate = 0;
        DailyWinCount = 0;
        if (PlayerPrefs.HasKey("DailySavedValue"))
        {
            TargetDate = PlayerPrefs.GetInt("DailySavedValue");
        }

        // A new day restarts the count at 0, or at 1 if this result is itself a daily win.
        if (CurDate != TargetDate)
        {
            if (DoDailyWin)
            {
                DailyWinCount = 1;
            }
            PlayerPrefs.SetInt("DailyWinCount", DailyWinCount);
            PlayerPrefs.SetInt("DailySavedValue", CurDate);
        }
        else
        {
            DailyWinCount = PlayerPrefs.GetInt("DailyWinCount");
            // On the same day the stored count rises by one for each daily win and stops at 3,
            // e.g. 2 becomes 3 while 3 stays 3.
            if (DailyWinCount < 3)
            {
                if (DoDailyWin)
                {
                    DailyWinCount = DailyWinCount + 1;
                }
            }
            PlayerPrefs.SetInt("DailyWinCount", DailyWinCount);
        }
    }

    /// <summary>
    /// On the first tap while the rank count-up is running, this jumps to the final value and shows
    /// the daily reward. Any other tap leaves the battle, and the popup takes no tap after it.
    /// </summary>
    public void OnBattleEnd()
    {
        // A tap finishes the count-up only when a rank is shown and its tween is still running;
        // this text matches the tween's last frame.
        if (IsRank && DOTween.IsTweening("TweenScore"))
        {
            DOTween.Kill("TweenScore");
            LabelRank.SetText(
                       string.Format(
                       (PlusValue <= 0) ? "Rank {0} ({1})" : "Rank {0} (+{1})",
                       (BaseValue + PlusValue).ToString(), PlusValue.ToString())
                       );
            ObjDailyReward.SetActive(true);
            LabelWinCount.SetText(DailyWinCount.ToString());
        }
        else
        {
            ThisCollider.enabled = false;
            StartCoroutine(BattleEnd());
        }
    } 

    private IEnumerator BattleEnd()
    {
        // Hides the score UI, releases the back-process lock and fades Black fully opaque over
        // 0.5s before any scene load starts.
        LabelRank.DODTFade(0f, 0.1f);
        ObjDailyReward.SetActive(false);
        DataManager.Inst.IsBackProcessLock = false;
        UIUserInfo.Inst.BottomInfo.LabelName.alpha = 0;
        UIUserInfo.Inst.TopInfo.LabelName.alpha = 0;
        Black.DOFade(1f, 0.5f);
        yield return new WaitForSeconds(0.5f);
        // Single mode returns to NewMain when the TutoBattleNext flag is set (deleting it so it
        // applies once) or for event episodes, and to WorldMap otherwise; the Battle scene always
        // returns to NewMain, and other scene names load nothing.
        if (Application.loadedLevelName == "Single")
        {
            if (PlayerPrefs.HasKey("TutoBattleNext"))
            {
                PlayerPrefs.DeleteKey("TutoBattleNext");
                DataManager.Inst.AsyncLoadScene("NewMain", false);
            }
            else
            {
                if (DataManager.Inst.SelectEpisodeType == CardTypes.EpisodeType.EVENT)
                {
                    DataManager.Inst.AsyncLoadScene("NewMain", false);
                }
                else
                {
                    DataManager.Inst.AsyncLoadScene("WorldMap", false);
                }
            }
        }
        else if (Application.loadedLevelName == "Battle")
        {
            DataManager.Inst.AsyncLoadScene("NewMain", false);
        }
    }

    /// <summary>
    /// Shows the win condition with a close button that does nothing and a give-up button. Giving
    /// up starts InnerOnResult(0) directly, without the IsOnResult check or the stop calls in
    /// OnResult.
    /// </summary>
    public void OpeEndPopup()
    {
        if (StaticManager.IsOnlineBattle)
        {
            // Online, giving up works only in the Battle scene and only when GM reports the GiveUp
            // command as sent.
            BasicPopup.Inst.ShowChoice(LocalizeManager.GetData("BATTLE_WIN_CONDITION"),
                LocalizeManager.GetData("BATTLE_DEFAULT_WIN_CONDITION"), delegate { }, delegate
                {
                    if (Application.loadedLevelName == "Battle")
                    {
                        if (GM.Inst.SendSOUComm(GM.SendCommType.GiveUp))
                        {
                            StartCoroutine(InnerOnResult(0));
                        }
                    }
                }
            ).SetBtnName(LocalizeManager.GetData("INFO_CLOSE"), LocalizeManager.GetData("BATTLE_GIVEUP"));
        }
        else
        {
            if (Application.loadedLevelName.Equals("Tutorial"))
            {
                BasicPopup.Inst.ShowChoice(LocalizeManager.GetData("BATTLE_WIN_CONDITION"),
                    LocalizeManager.GetData("TUTORIAL_WIN_CONDITION"), delegate { }, delegate
                    {
                        StartCoroutine(InnerOnResult(0));
                    }
                ).SetBtnName(LocalizeManager.GetData("INFO_CLOSE"), LocalizeManager.GetData("BATTLE_GIVEUP"));
            }
            else
            {
                // Single mode shows the current stage's own win text in the player's language.
                BasicPopup.Inst.ShowChoice(LocalizeManager.GetData("BATTLE_WIN_CONDITION"),
                    GMSingleMode.GMSInst.CurStageData.startstate.WinText(StaticManager.LANGUAGE), delegate { }, delegate
                    {
                        StartCoroutine(InnerOnResult(0));
                    }
                ).SetBtnName(LocalizeManager.GetData("INFO_CLOSE"), LocalizeManager.GetData("BATTLE_GIVEUP"));
            }
        }
    }

    IEnumerator End()
    {
        // Waits one frame at a time until GM has no send pending, then closes the battlefield on
        // the server.
        while (GM.Inst.IsSendWait())
        {
            yield return null;
        }

        SOUWebService.Inst.CloseBattleField();
    }

    private void OnDestroy()
    {
        // IsFriendBattle is static, so it is reset here to keep it from carrying over once this
        // popup is gone.
        SOUWebService.IsFriendBattle = false;
    }
}
