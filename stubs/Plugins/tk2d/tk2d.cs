// Stand-in for 2D Toolkit (tk2d), with only the members the game calls: sprites and text meshes
// hold their state (sprite name, colour, text) and draw nothing; the sprite animator plays clips by
// name on the engine's clock and raises AnimationCompleted when one ends. The clips' art is missing,
// so every clip is a blank placeholder of a fixed length. cachedGameObject, cachedTransform,
// CommitText and SetAniActive are additions the game made to its copy of the plug-in.
using System;
using UnityEngine;

public abstract class tk2dBaseSprite : MonoBehaviour
{
    [SerializeField] Color _color = Color.white;
    [SerializeField] string _spriteName = "";

    public Color color { get { return _color; } set { _color = value; } }
    public string spriteName { get { return _spriteName; } }

    /// <summary>Shows the named sprite of its collection, whose art is missing: every name is a blank sprite.</summary>
    public bool SetSprite(string name)
    {
        _spriteName = name;
        return true;
    }
}

public class tk2dSprite : tk2dBaseSprite
{
    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }
}

public class tk2dTextMesh : MonoBehaviour
{
    [SerializeField] Color _color = Color.white;
    [SerializeField] string _text = "";

    public Color color { get { return _color; } set { _color = value; } }
    public string text { get { return _text; } }
    public Transform cachedTransform { get { return transform; } }

    /// <summary>Sets the text and builds the mesh at once.</summary>
    public void CommitText(string value) { _text = value; }
}

public class tk2dSpriteAnimationClip
{
    /// <summary>Seconds a clip without its art runs.</summary>
    public const float PlaceholderLength = 1f;

    public string name;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    tk2dSpriteAnimationClip current;
    float clipTime;
    bool playing;

    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }

    /// <summary>Plays the default clip from its first frame.</summary>
    public void Play() { Play(""); }
    public void Play(string name)
    {
        current = new tk2dSpriteAnimationClip { name = name };
        clipTime = 0;
        playing = true;
    }
    public void Stop() { playing = false; }

    /// <summary>Shows the object and plays the default clip (or the named one, or at the given scale), or hides it.</summary>
    public void SetAniActive(bool active) { SetAniActive(active, ""); }
    public void SetAniActive(bool active, Vector3 scale)
    {
        if (active) cachedTransform.localScale = scale;
        SetAniActive(active, "");
    }
    public void SetAniActive(bool active, string clipName)
    {
        cachedGameObject.SetActive(active);
        if (active) Play(clipName); else Stop();
    }

    void Update()
    {
        if (!playing) return;
        clipTime += Time.deltaTime;
        if (clipTime < tk2dSpriteAnimationClip.PlaceholderLength - 1e-5f) return;
        playing = false;
        if (AnimationCompleted != null) AnimationCompleted(this, current);
    }
}
