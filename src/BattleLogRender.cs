/*
 * Shows one line of battle text on a single label. All of its tweens share one id, so each new
 * call cancels the animation still running. ShowLog(string) drifts the label upward while it fades
 * in, holds, and fades out. ShowLog(string, bool) pops the label in and leaves it visible, and
 * HideLog fades it out.
 */
using DG.Tweening;
using UnityEngine;


public class BattleLogRender : MonoBehaviour
{
	const string TWEENID_LOG = "TweenLog";
	static BattleLogRender _Inst;
	public UILabel LabelLog = null;

	Vector3 StartPos;
	public float DeltaY;
	public float Duration;
		
	public static BattleLogRender Inst
	{
		get
		{
			return _Inst;
		}
	}
	void Awake()
	{
		_Inst = this;
		// The starting world position is captured once, so each ShowLog can put the label back
		// before animating.
		StartPos = LabelLog.cachedTransform.position;
		LabelLog.alpha = 0;
		BattleLog.OnLogCallBack = (s) => 
		{
		};
	}

	public void ShowLog(string text)
	{
		LabelLog.text = text;
		LabelLog.alpha = 0;
		LabelLog.cachedTransform.position = StartPos;
		DOTween.Kill(TWEENID_LOG);
		LabelLog.cachedTransform.DOLocalMoveY(DeltaY, Duration).SetRelative().SetId(TWEENID_LOG).SetEase(Ease.Linear);
		StaticManager.DONguiFade(LabelLog, 1, Duration * 0.1f).SetId(TWEENID_LOG).OnComplete(()=>
		{
			// The fade-in takes 10% of Duration, and this fade-out waits 80% more before running
			// for the last 10%, so the fade ends with the upward move; with Duration 2 that is 0.2
			// s in, a 1.6 s hold and 0.2 s out.
			StaticManager.DONguiFade(LabelLog, 0, Duration * 0.1f).SetId(TWEENID_LOG).SetEase(Ease.Linear).SetDelay(Duration * 0.8f);
		}).SetEase(Ease.Linear);
	}

	public void ShowLog(string text, bool value)
	{
		LabelLog.text = text;
		LabelLog.alpha = 0;
		LabelLog.cachedTransform.localScale = Vector3.one;
		LabelLog.cachedTransform.position = StartPos;
		DOTween.Kill(TWEENID_LOG);
		LabelLog.cachedTransform.DOScale(new Vector3(1.1f, 1.1f, 1f),0.15f).From();
		StaticManager.DONguiFade(LabelLog, 1, 0.15f).SetId(TWEENID_LOG).SetEase(Ease.Linear);
	}

	public void HideLog()
	{
		// The scale tween in the two-argument ShowLog has no id, so it is killed here by its
		// transform target.
		DOTween.Kill(LabelLog.cachedTransform);
		DOTween.Kill(TWEENID_LOG);
		StaticManager.DONguiFade(LabelLog, 0, Duration * 0.1f).SetId(TWEENID_LOG).SetEase(Ease.Linear);
	}
}
