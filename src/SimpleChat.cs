/*
 * Shows short chat bubbles during a battle. SendChat and SendChatByText put the player's text in
 * the bottom bubble and send it through GM, while RecieveChat puts incoming text in the top
 * bubble. Both paths clip the text to 32 characters and run the same bubble animation under a
 * tween ID for each bubble, so a new message kills the previous one's tweens and restarts from the
 * saved start position. Inst points to the most recently awakened instance, and AllDisable hides
 * both bubbles when the battle ends.
 */
using UnityEngine;
using DG.Tweening;

public class SimpleChat : MonoBehaviour
{
    private const int ChatLength = 32;

    /// <summary>
    /// All of a bubble's tweens share one ID, so a single DOTween.Kill stops its fade-in, slide and
    /// delayed close together.
    /// </summary>
    private const string TWEENID_CHAT_BOTTOM = "TweenID_Chat_1";
    private const string TWEENID_CHAT_TOP = "TweenID_Chat_2";

    private static SimpleChat _Inst;
    public static SimpleChat Inst
    {
        get
        {
            return _Inst;
        }
    }

    private UIInput _ThisInput;
    public UIInput ThisInput
    {
        get
        {
            if (_ThisInput == null)
            {
                _ThisInput = GetComponent<UIInput>();
            }
            return _ThisInput;
        }
    }

    private bool IsChatPossable;

    public UISprite TopChatBox;
    public UILabel LabelTopChat;
    /// <summary>
    /// Resting position captured in Awake; every new message snaps the bubble back here before it
    /// slides.
    /// </summary>
    private Vector2 TopStartPos;

    public UISprite BottomChatBox;
    public UILabel LabelBottomChat;
    private Vector2 BottomStartPos;

    /// <summary>
    /// Seconds a bubble stays up after sliding in, before it slides back and fades out.
    /// </summary>
    private const float DELAY_CLOSE_SPEED = 3.5f;

    void Awake()
    {
        _Inst = this;

        IsChatPossable = Application.loadedLevelName.Equals("Battle");

        LabelTopChat.text = string.Empty;
        TopStartPos = TopChatBox.cachedTransform.localPosition;
        TopChatBox.alpha = 0;

        LabelBottomChat.text = string.Empty;
        BottomStartPos = BottomChatBox.cachedTransform.localPosition;
        BottomChatBox.alpha = 0;
    }

    public void SendChat()
    {
        SendChatByText(ThisInput.value);

        // The input is cleared after sending, even when the text was empty and nothing was sent.
        ThisInput.value = string.Empty;
    }

    public void SendChatByText(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        DOTween.Kill(TWEENID_CHAT_BOTTOM);
        // A 40-character message keeps its first 32 characters, and that clipped text is also what
        // gets sent, since SendSOUComm reads the label.
        if (text.Length > ChatLength)
        {
            LabelBottomChat.text = text.Substring(0, ChatLength);
        }
        else
        {
            LabelBottomChat.text = text;
        }

        StaticManager.DONguiFade<UISprite>(BottomChatBox, 1, 0.3f).SetId(TWEENID_CHAT_BOTTOM);
        BottomChatBox.cachedTransform.localPosition = BottomStartPos;
        // Slides 30 units up in 0.3s; on completion the close tweens wait 3.5s, then return to the
        // start y and fade out in 0.15s.
        BottomChatBox.cachedTransform.DOLocalMoveY(30, 0.3f).SetRelative().SetId(TWEENID_CHAT_BOTTOM)
            .OnComplete(delegate {
            BottomChatBox.cachedTransform.DOLocalMoveY(BottomStartPos.y, 0.15f).SetDelay(DELAY_CLOSE_SPEED).SetId(TWEENID_CHAT_BOTTOM);
            StaticManager.DONguiFade<UISprite>(BottomChatBox, 0, 0.15f).SetDelay(DELAY_CLOSE_SPEED).SetId(TWEENID_CHAT_BOTTOM);
        });

        GM.Inst.SendSOUComm(GM.SendCommType.SimpleChat, LabelBottomChat.text);
    }

    public void RecieveChat(string chat)
    {
        if (string.IsNullOrEmpty(chat))
        {
            return;
        }
        
        DOTween.Kill(TWEENID_CHAT_TOP);
        if (chat.Length > ChatLength)
        {
            LabelTopChat.text = chat.Substring(0, ChatLength);
        }
        else
        {
            LabelTopChat.text = chat;
        }
        
        StaticManager.DONguiFade<UISprite>(TopChatBox, 1, 0.3f).SetId(TWEENID_CHAT_TOP);
        TopChatBox.cachedTransform.localPosition = TopStartPos;
        // Same as the bottom bubble but sliding down, and nothing is sent.
        TopChatBox.cachedTransform.DOLocalMoveY(-30, 0.3f).SetRelative().SetId(TWEENID_CHAT_TOP)
            .OnComplete(delegate {
            TopChatBox.cachedTransform.DOLocalMoveY(TopStartPos.y, 0.15f).SetDelay(DELAY_CLOSE_SPEED).SetId(TWEENID_CHAT_TOP);
            StaticManager.DONguiFade<UISprite>(TopChatBox, 0, 0.15f).SetDelay(DELAY_CLOSE_SPEED).SetId(TWEENID_CHAT_TOP);
        });
    }

    public void AllDisable()
    {
        BottomChatBox.cachedGameObject.SetActive(false);
        TopChatBox.cachedGameObject.SetActive(false);
    }
}
