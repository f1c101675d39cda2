/*
 * Runs a chat panel that keeps a separate message container for each partner name shown in
 * ChatTitle. SetChatUser switches the visible container and animates it in. OnChat adds the input
 * text as a talk box, alternating between own and partner sides through ChatSample. Boxes stack
 * downward by tracking a running y position per container. After each change, the scroll view is
 * nudged one frame later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class UIChat : MonoBehaviour
{

    #region 싱글톤
    static UIChat _Inst;
    public static UIChat Inst
    {
        get
        {
            if (_Inst == null)
            {
                // Searches the scene on first access; if no UIChat exists, the result stays null
                // and the search repeats on the next access.
                _Inst = (UIChat)FindObjectOfType(typeof(UIChat));
            }
            return _Inst;
        }
    }
    #endregion

    public UILabel ChatTitle;

    public UISprite StateIcon;

    public UIInput ChatInput;

    public UIWidget ChatView;

    BoxCollider _ChatViewCollider;
    public BoxCollider ChatViewCollider
    {
        get
        {
            if (_ChatViewCollider == null)
            {
                _ChatViewCollider = ChatView.GetComponent<BoxCollider>();
            }
            return _ChatViewCollider;
        }
    }

    public UIScrollView ChatScrollView;

    const string PrefabPath = "Prefabs/Chat/{0}";
    const string MyPrefabName = "MyTalkSet";
    const string OtherPrefabName = "OtherTalkSet";

    /// <summary>
    /// Loaded from Resources on first use, for example "Prefabs/Chat/MyTalkSet", then reused.
    /// </summary>
    GameObject _MyTalkBox;
    GameObject MyTalkBox
    {
        get
        {
            if (_MyTalkBox == null)
            {
                _MyTalkBox = Resources.Load(string.Format(PrefabPath, MyPrefabName)) as GameObject;
            }
            return _MyTalkBox;
        }
    }
    GameObject _OtherTalkBox;
    GameObject OtherTalkBox
    {
        get
        {
            if (_OtherTalkBox == null)
            {
                _OtherTalkBox = Resources.Load(string.Format(PrefabPath, OtherPrefabName)) as GameObject;
            }
            return _OtherTalkBox;
        }
    }

    /// <summary>
    /// Own boxes sit at the right x, partner boxes at the left x; HInterval is the vertical gap
    /// added after each box.
    /// </summary>
    float RightChatPos = 334f, LeftChatPos = -345f;
    float HInterval = 10f;

    float ChatScrollViewInitPosY = -14.5f;

    public bool ChatSample;

    Dictionary<string, ChatContainer> ChatObjects = new Dictionary<string, ChatContainer>();

    BaseTalkBox TempMyTalkBox;
    OtherTalkBox TempOtherTalkBox;
    #region 채팅 컨테이너
    /// <summary>
    /// One conversation: the widget that parents its talk boxes, their list, CurPosY where the next
    /// box goes (starting at 0 and decreasing), and TotalHeight as the sum of box heights plus
    /// gaps.
    /// </summary>
    private class ChatContainer
    {
        public UIWidget Parent;
        public List<BaseTalkBox> TalkList;
        public float CurPosY;
        public float TotalHeight;

        public ChatContainer(UIWidget parent, List<BaseTalkBox> list)
        {
            Parent = parent;
            TalkList = list;
        }
    }

    const string ContainerObjectPath = "Prefabs/Chat/ChatItemGrid";
    /// <summary>
    /// Keyed by the current ChatTitle text. The first read for a new title instantiates
    /// ChatItemGrid under the scroll view and stores it, so even a read can create objects.
    /// </summary>
    ChatContainer CurContainer
    {
        get
        {
            if (ChatObjects.ContainsKey(ChatTitle.text))
                return ChatObjects[ChatTitle.text];
            else
            {
                ChatObjects.Add(ChatTitle.text, new ChatContainer(NGUITools.AddChild(ChatScrollView.gameObject, Resources.Load(UIChat.ContainerObjectPath) as GameObject).GetComponent<UIWidget>(), new List<BaseTalkBox>()));
                return ChatObjects[ChatTitle.text];
            }
        }
    }
    #endregion
    public void SetChatUser(string name)
    {
        if (!ChatTitle.text.Equals(name))
        {
            // CurContainer follows the title, so the old one must be hidden before the title
            // changes; the empty check avoids creating a container for an empty title.
            if (!string.IsNullOrEmpty(ChatTitle.text))
            {
                CurContainer.Parent.cachedGameObject.SetActive(false);
            }
            ChatTitle.text = name;
            CurContainer.Parent.cachedGameObject.SetActive(true);
            // From(true) is relative: the container starts 30 units lower and rises into place
            // while fading in from alpha 0, both after a 0.3 s delay.
            CurContainer.Parent.cachedTransform.DOLocalMoveY(-30, 0.3f).From(true).SetDelay(0.3f);
            DOTween.To(() => CurContainer.Parent.alpha, x => CurContainer.Parent.alpha = x, 0, 0.3f).From().SetDelay(0.3f);
        }

        StartCoroutine(ScrollUpdate(-10));

    }


    public void OnChat()
    {
        // The side flips on every call, even when empty input makes AddChat return early.
        AddChat(ChatSample);

        ChatSample = !ChatSample;
    }

    void AddChat(bool value)
    {
        if (string.IsNullOrEmpty(ChatInput.value))
            return;

        if (value)
        {
            TempMyTalkBox = NGUITools.AddChild(CurContainer.Parent.cachedGameObject, MyTalkBox).GetComponent<BaseTalkBox>();
            TempMyTalkBox.SetText(ChatInput.value);
            TempMyTalkBox.Pivot.DOLocalMove(new Vector3(RightChatPos, CurContainer.CurPosY), 0f);
            // Subtracts the pivot's local y plus the box height plus the gap; with y read as 0 and
            // height 40, CurPosY drops from 0 to -50 and TotalHeight grows by 50.
            CurContainer.CurPosY -= TempMyTalkBox.Pivot.localPosition.y + TempMyTalkBox.GetHeight() + HInterval;
            CurContainer.TotalHeight += TempMyTalkBox.GetHeight() + HInterval;
            CurContainer.TalkList.Add(TempMyTalkBox);
        }
        else
        {
            TempOtherTalkBox = NGUITools.AddChild(CurContainer.Parent.cachedGameObject, OtherTalkBox).GetComponent<OtherTalkBox>();
            // Partner boxes show the current ChatTitle as the speaker's name.
            TempOtherTalkBox.SetText(ChatTitle.text, ChatInput.value);
            TempOtherTalkBox.Pivot.DOLocalMove(new Vector3(LeftChatPos, CurContainer.CurPosY), 0f);
            CurContainer.CurPosY -= TempOtherTalkBox.Pivot.localPosition.y + TempOtherTalkBox.GetHeight() + HInterval;
            CurContainer.TotalHeight += TempOtherTalkBox.GetHeight() + HInterval;
            CurContainer.TalkList.Add(TempOtherTalkBox);
        }
        StartCoroutine(ScrollUpdate(-20));

        ChatInput.value = string.Empty;
    }

    IEnumerator ScrollUpdate(float delta)
    {
        // Waits one frame so the scroll runs after this frame's added or activated widgets.
        yield return null;
        ChatScrollView.Scroll(delta);
    }



}
