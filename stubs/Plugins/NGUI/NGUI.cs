// Stand-in for NGUI 3.x (global namespace), written from the game's callers: widgets, panels,
// grids, scroll views, toggles, inputs, buttons, event delegates, NGUITools.AddChild and
// TweenAlpha. Widgets keep their state (text, sprite, colour, alpha, size, depth) and draw nothing.
// NGUI's enums are in src/AnimationOrTween.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>A script's method to run: a delegate, or a target and a method name as the inspector wires it (kept by Instantiate).</summary>
[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    [NonSerialized] Callback mCallback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { mCallback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

    public MonoBehaviour target { get { return mTarget; } set { mTarget = value; } }
    public string methodName { get { return mMethodName; } set { mMethodName = value; } }

    /// <summary>Runs the target; false when there is none (an unwired or destroyed target).</summary>
    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
        var m = mTarget.GetType().GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
        if (m == null) { Debug.LogError("Could not find method '" + mMethodName + "' on " + mTarget.GetType()); return false; }
        var routine = m.Invoke(mTarget, null) as IEnumerator;
        if (routine != null) mTarget.StartCoroutine(routine);
        return true;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (var d in list.ToArray()) if (d != null) d.Execute();
    }
}

public static class NGUITools
{
    /// <summary>A copy of the prefab under the parent, at its local origin, unrotated and unscaled.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = UnityEngine.Object.Instantiate(prefab, parent.transform);
        var t = go.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        return go;
    }
}

public abstract class UIRect : MonoBehaviour
{
    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }
    public abstract float alpha { get; set; }

    /// <summary>The alpha seen: this one's times that of the nearest rect above (a panel fades its widgets).</summary>
    public float finalAlpha
    {
        get
        {
            for (var t = transform.parent; t != null; t = t.parent)
            {
                var above = t.GetComponent<UIRect>();
                if (above != null) return alpha * above.finalAlpha;
            }
            return alpha;
        }
    }
}

public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;
    public int depth;
    public Vector2 clipOffset;
    public Vector4 baseClipRegion;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
}

public class UIWidget : UIRect
{
    [SerializeField] Color mColor = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = Mathf.Clamp01(value); } }
}

public abstract class UIBasicSprite : UIWidget { }

public class UISprite : UIBasicSprite
{
    [SerializeField] string mSpriteName = "";
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UI2DSprite : UIBasicSprite
{
    [SerializeField] Sprite mSprite;
    public Sprite sprite2D { get { return mSprite; } set { mSprite = value; } }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    [SerializeField] Font mFont;
    public string text { get { return mText; } set { mText = value ?? ""; } }
    public Font trueTypeFont { get { return mFont; } set { mFont = value; } }
}

public class UIWidgetContainer : MonoBehaviour
{
    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }
}

/// <summary>Lays its active children out one cell apart, in child order, along a row or down a column.</summary>
public class UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    void Start() { Reposition(); }

    public virtual void Reposition()
    {
        int i = 0;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf) continue;
            var p = child.localPosition;
            child.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(i * cellWidth, 0f, p.z) : new Vector3(0f, -i * cellHeight, p.z);
            i++;
        }
    }
}

/// <summary>Moves its content under its panel's fixed clip region. No spring or momentum moves it here.</summary>
public class UIScrollView : MonoBehaviour
{
    /// <summary>Stops a spring moving the content; none runs in this stand-in.</summary>
    public void DisableSpring() { }

    /// <summary>A wheel scroll: a negative delta shows what lies below (the content moves up by -delta).</summary>
    public void Scroll(float delta)
    {
        transform.localPosition += new Vector3(0f, -delta, 0f);
        var panel = GetComponent<UIPanel>();
        if (panel != null) panel.clipOffset = new Vector2(panel.clipOffset.x, panel.clipOffset.y + delta);
    }
}

public class UIDragScrollView : MonoBehaviour { }

/// <summary>A check box or, with a group, one of a set of tabs: a click flips it (or selects the tab).</summary>
public class UIToggle : UIWidgetContainer
{
    [SerializeField] bool mValue;
    public int group;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    public bool value { get { return mValue; } set { Set(value); } }

    public void Set(bool state)
    {
        if (mValue == state) return;
        mValue = state;
        if (state && group != 0)
            foreach (var other in FindObjectsOfType<UIToggle>())
                if (other != this && other.group == group) other.Set(false);
        EventDelegate.Execute(onChange);
    }

    void OnClick() { if (enabled) value = group == 0 ? !value : true; }
}

public class UIInput : MonoBehaviour
{
    [SerializeField] string mValue = "";
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null) value = "";
            if (mValue == value) return;
            mValue = value;
            EventDelegate.Execute(onChange);
        }
    }

    /// <summary>The Enter key: runs the submit delegates.</summary>
    public void Submit() { EventDelegate.Execute(onSubmit); }
}

public class UIButtonColor : UIWidgetContainer { }

public class UIButton : UIButtonColor
{
    [SerializeField] string mNormalSprite;
    public string pressedSprite;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>The sprite shown at rest, put on the button's own sprite.</summary>
    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            var sprite = GetComponent<UISprite>();
            if (sprite != null) sprite.spriteName = value;
        }
    }

    void OnClick() { if (enabled) EventDelegate.Execute(onClick); }
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    protected float factor;

    protected abstract void OnUpdate(float t);

    void Update()
    {
        factor = duration > 0f ? Mathf.Clamp01(factor + Time.deltaTime / duration) : 1f;
        OnUpdate(factor);
        if (factor >= 1f) enabled = false;
    }
}

/// <summary>Fades the object's widget or panel on the game clock.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;
    float mAlpha = 1f;

    public float value
    {
        get { var r = GetComponent<UIRect>(); return r != null ? r.alpha : mAlpha; }
        set { var r = GetComponent<UIRect>(); if (r != null) r.alpha = value; else mAlpha = value; }
    }

    protected override void OnUpdate(float t) { value = Mathf.Lerp(from, to, t); }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        var tw = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
        tw.from = tw.value;
        tw.to = alpha;
        tw.duration = duration;
        tw.factor = 0f;
        tw.enabled = true;
        if (duration <= 0f) { tw.value = alpha; tw.enabled = false; }
        return tw;
    }
}
