/*
 * Singleton NGUI popup for alerts, two-button choices and card-shard rewards. Show methods fill
 * the labels, set the Positive and Negative callbacks and call SetPopupActive, which tweens color
 * and height under one shared tween id. Button handlers run their callback and then close the
 * popup. Closing clears callbacks and button texts, and once the fade ends it hides the object and
 * runs a one-shot close callback. Alerts can also be queued with AddAlertEvent and shown one after
 * another by StartAlertEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System;

//////////////////////////
///□ BasicPopup
///— 설명
///		기본적인 팝업을 관장하는 컴퍼넌트입니다
///
//////////////////////////

public class BasicPopup : MonoBehaviour {

	//Inst : Instance
	private const string TWEENID = "BasicPopup";
	/// <summary>
	/// Set in Awake, so it holds the most recently awakened instance.
	/// </summary>
	private static BasicPopup _Inst;
	public static BasicPopup Inst { get { return _Inst; } }

	private UISprite _ThisSprite;
	public UISprite ThisSprite {
		get {
			if (_ThisSprite == null) {
				_ThisSprite = GetComponent<UISprite>();
			}
			return _ThisSprite;
		}
	}

	//--이니셜라이징---------------------------------------------------
	//Text : 팝업창 제목
	public UILabel Title;
	//Text : 팝업창 내용
	public UILabel InnerText;

	//Button : 부정 선택
	public UISprite ButtonNegative;
	//Button : 긍정 선택
	public UISprite ButtonPositive;
	//Text : 부정 선택지
	public UILabel LabelNegative;
	/// <summary>
	/// Write-only; a null or empty value restores the localized default label, which is how closing
	/// resets both buttons.
	/// </summary>
	public string TextBtnNegative {
		set {
			if (string.IsNullOrEmpty(value)) {
				LabelNegative.text = LocalizeManager.GetData("INFO_NEGATIVE");
			} else {
				LabelNegative.text = value;
			}
		}
	}
	//Text : 긍정 선택지
	public UILabel LabelPositive;
	public string TextBtnPositive
	{
		set
		{
			if (string.IsNullOrEmpty(value))
			{
				LabelPositive.text = LocalizeManager.GetData("INFO_POSITIVE");
			}
			else
			{
				LabelPositive.text = value;
			}
		}
	}

	//Action
	public Action Positive;
	public Action Negative;
	/// <summary>
	/// One-shot callback run when a close fade finishes; OnCloseMethod substitutes an empty
	/// callback when none is set, and OnCloseComplete clears it after each run.
	/// </summary>
	private TweenCallback _OnCloseMethod;
	private TweenCallback OnCloseMethod {
		get {
			if (_OnCloseMethod == null) {
				_OnCloseMethod =
					() => { };
			}
			return _OnCloseMethod;
		}
	}
	//---------------------------------------------------------------
	//---팝업 제어---------------------------------------------------
	private bool _IsActive;
	/// <summary>
	/// True from the moment the popup starts opening until its closing fade has finished, not
	/// merely until a button is pressed.
	/// </summary>
	public bool IsActive { get { return _IsActive; } }
	private BoxCollider _ThisCollider;
	public BoxCollider ThisCollider {
		get {
			if (_ThisCollider == null) {
				_ThisCollider = GetComponent<BoxCollider>();
			}
			return _ThisCollider;
		}
	}

	//------------------------------------------------
	//------카드 정보-----------------------------
	public UI2DSprite CardSprite;

	public UILabel LabelCardCount;

	public UILabel LabelCardName;

	public Action OnAlertEventComplete;





	//-------------------------------------------------------------
	//--------------------------------------------------------------

	private float Dy = 30;
	private float TweenTime = 0.3f;
	/// <summary>
	/// Pending alerts, drained in first-in first-out order by InnerStartAlertEvent.
	/// </summary>
	private Queue<AlertData> QueueAlertEvent = new Queue<AlertData>();

	public void AddAlertEvent(AlertData data)
	{
		QueueAlertEvent.Enqueue(data);
	}

	public void StartAlertEvent()
	{
		// The coroutine runs on UIFriend's instance rather than on this component, so it keeps
		// running while this popup's own object is inactive between alerts.
		UIFriend.Inst.StartCoroutine(InnerStartAlertEvent());
	}

	IEnumerator InnerStartAlertEvent()
	{
		// Each alert is shown, then the loop waits frame by frame until it has fully closed; an
		// entry with an empty Sn is a plain text alert, and any other is a shard alert for that
		// card.
		while (QueueAlertEvent.Count > 0)
		{
			if (string.IsNullOrEmpty(QueueAlertEvent.Peek().Sn))
			{
				ShowAlertData(QueueAlertEvent.Dequeue());
			}
			else
			{
				ShowShardAlertData(QueueAlertEvent.Dequeue());
			}
			
			while (_IsActive)
			{
				yield return null;
			}
		}
		// The completion callback fires once when the queue is empty, even if it was empty from
		// the start, and is then cleared, so each later run needs it set again.
		if (OnAlertEventComplete != null)
		{
			OnAlertEventComplete();
		}
		OnAlertEventComplete = null;
	}

	/// <summary>
	/// Queued alert payload; Sn selects the card for a shard alert and Count is shown as text after
	/// an X.
	/// </summary>
	public struct AlertData
	{
		public string Title;
		public string Text;
		public string Sn;
		public string Count;

		public AlertData(string title, string text, string sn, string count)
		{
			Title = title;
			Text = text;
			Sn = sn;
			Count = count;
		}
	}

	// Use this for initialization
	void Awake()
	{
		_Inst = this;
		ThisSprite.cachedGameObject.SetActive(false);
	}

	void ShowAlertData(AlertData data)
	{
		ShowAlert(data.Title, data.Text);
	}

	void ShowShardAlertData(AlertData data)
	{
		ShowShardAlert(data.Sn, data.Count);
	}

	public void ShowShardAlert(string sn, string count)
	{
		CardSprite.sprite2D = StaticManager.GetNguiMiniCard(sn);
		CardSprite.cachedGameObject.SetActive(true);

		LabelCardCount.text = string.Format("X {0}", count);
		LabelCardName.text = DataManager.Inst.GetCardData(sn).name;

		// The trailing newlines pad the body text; the card sprite shown above is hidden again by
		// OnDisable when the popup closes.
		ShowAlert("샤드 획득", "보상이 우편함에 도착했습니다.\n\n\n\n\n\n");
	}

	public void ShowShardAlert(string sn, string count,string title, string text)
	{
		CardSprite.sprite2D = StaticManager.GetNguiMiniCard(sn);
		CardSprite.cachedGameObject.SetActive(true);

		LabelCardCount.text = string.Format("X {0}", count);
		LabelCardName.text = DataManager.Inst.GetCardData(sn).name;

		ShowAlert(title, string.Format("{0}\n\n\n\n\n\n", text));
	}

	/// <summary>
	/// Single-button alert: the negative button is hidden and Positive is bound to Close, so
	/// pressing it runs any Negative callback set afterwards through SetNegetive before closing.
	/// Returns this so ShowNegativeButton or SetBtnName can be chained.
	/// </summary>
	public BasicPopup ShowAlert(string title, string text) {
		Title.text = title;
		InnerText.text = text;
		ButtonNegative.cachedGameObject.SetActive(false);
		Positive = Close;
		SetPopupActive(true);
		return this;
	}

	public BasicPopup ShowNegativeButton(string text)
	{
		ButtonNegative.cachedGameObject.SetActive(true);
		LabelNegative.text = text;
		return this;
	}


	public BasicPopup ShowChoice(string title, string text, Action negative, Action positive) {
		// Refused while a popup is active or if either callback is null; the call then returns
		// without showing anything.
		if (_IsActive || negative == null || positive == null) {
			return this;
		}
		Title.text = title;
		InnerText.text = text;
		ButtonNegative.cachedGameObject.SetActive(true);
		Positive = positive;
		Negative = negative;
		SetPopupActive(true);
		return this;
	}

	public BasicPopup SetBtnName(string negative, string positive) {
		TextBtnNegative = negative;
		TextBtnPositive = positive;
		return this;
	}
	public BasicPopup SetBtnName(string positive) {
		TextBtnPositive = positive;
		return this;
	}

	public void SetCloseComplete(TweenCallback onComplete) {
		_OnCloseMethod = onComplete;
	}

	/// <summary>
	/// For any language other than EN, records it as the current language and switches all four
	/// labels to the basic localized font; EN leaves both unchanged.
	/// </summary>
	public BasicPopup UpdateFont(LanguageType type) {
		if (type != LanguageType.EN) {
			StaticManager.LANGUAGE = type;
			Title.trueTypeFont = LocalizeManager.GetFont(LocalizeManager.FontUseType.Basic);
			InnerText.trueTypeFont = LocalizeManager.GetFont(LocalizeManager.FontUseType.Basic);
			LabelPositive.trueTypeFont = LocalizeManager.GetFont(LocalizeManager.FontUseType.Basic);
			LabelNegative.trueTypeFont = LocalizeManager.GetFont(LocalizeManager.FontUseType.Basic);
		}
		return this;
	}

	public void SetPopupActive(bool value) {
		// Killing tweens by the shared id lets a new open or close interrupt one in progress; an
		// interrupted close never runs its completion step or close callback.
		DOTween.Kill(TWEENID);
		//값이 켜지면
		if (value) {
			_IsActive = true;
			ThisSprite.cachedGameObject.SetActive(true);
			ThisCollider.enabled = true;
			DOTween.To(() => ThisSprite.color,
				x => ThisSprite.color = x, Color.white, TweenTime).SetId(TWEENID);
			// Opening moves the popup to y 255 and closing to y 225, so each show slides up 30
			// units while fading in.
			ThisSprite.cachedTransform.DOLocalMoveY(255, TweenTime).SetId(TWEENID);
			//값이 꺼지면
		} else {
			// The object is deactivated, IsActive cleared and the close callback run only when the
			// fade-out finishes, and the alert queue waits for that.
			DOTween.To(() => ThisSprite.color,
				x => ThisSprite.color = x, new Color(1, 1, 1, 0f), TweenTime).OnComplete(() => {
					ThisSprite.cachedGameObject.SetActive(false);
					_IsActive = false;
					OnCloseComplete();
					ThisCollider.enabled = true;
				}).SetId(TWEENID);
			ThisSprite.cachedTransform.DOLocalMoveY(225, TweenTime).SetId(TWEENID);
			// Callbacks and button labels reset at once, so whatever is shown next starts with
			// default button texts and no stale callbacks.
			Positive = null;
			Negative = null;
			TextBtnNegative = string.Empty;
			TextBtnPositive = string.Empty;
			InnerText.color = Color.black;
		}
	}

	private void OnCloseComplete() {
		OnCloseMethod();
		_OnCloseMethod = null;
	}

	public void Close() {
		if(Negative != null) {
			Negative();
		}
		SetPopupActive(false);
	}

	public void OnPositive() {
		if (Positive != null) {
			Positive();
		}
		SetPopupActive(false);
	}

	public void OnNegative() {
		if (Negative != null) {
			Negative();
		}
		SetPopupActive(false);
	}

	/// <summary>
	/// Runs when the object is deactivated, including at the end of each close fade, so the next
	/// plain alert shows no leftover card and an empty body.
	/// </summary>
	void OnDisable()
	{
		CardSprite.cachedGameObject.SetActive(false);
		InnerText.text = string.Empty;
	}

	public BasicPopup SetPositive(Action action) {
		Positive = action;
		return this;
	}
	public BasicPopup SetNegetive(Action action) {
		Negative = action;
		return this;
	}

}
