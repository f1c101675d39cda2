/*
 * Base for coroutine-driven effects. A subclass supplies EffectPlay, and Play runs it inside
 * PlayByCoroutine. When it finishes, OnComplete receives the game object, so a handler can destroy
 * it or return it to EffectStorage's pool under a tag. Init stops a running play before a replay.
 */
using UnityEngine;
using System.Collections;
using System;

public abstract class EffectBase : MonoBehaviour {
    private Transform _cachedTransform;
    public Transform cachedTransform
    {
        get
        {
            if (_cachedTransform == null)
            {
                _cachedTransform = this.transform;
            }
            return _cachedTransform;
        }
    }

    private GameObject _cachedGameObject;
    public GameObject cachedGameObject
    {
        get {
            if (_cachedGameObject == null)
            {
                _cachedGameObject = this.gameObject;
            }
            return _cachedGameObject;
        }
    }

    public Action<GameObject> OnComplete;

    protected Coroutine CurrentCoroutine;
    public Coroutine CurCoroutine {
        get {
            return CurrentCoroutine;
        }
    }

    public void SetCompleteByDestroy()
    {
        OnComplete = (go) =>
        {
            Destroy(go);
        };
    }

    public void SetCompleteByPool(string tag)
    {
        OnComplete = (go) =>
        {
            EffectStorage.Inst.SetEffectPool(tag, go);
        };
    }

    #region Play
    public void Play()
    {
        CurrentCoroutine = StartCoroutine(PlayByCoroutine());
    }

    public void Play(bool isInit)
    {
        // Stopping first keeps two EffectPlay runs from driving the same object at once.
        if(isInit)
            Init();

        Play();
    }

    public IEnumerator PlayByCoroutine()
    {
        // Play overwrites this handle with the wrapper's; Init stops both.
        CurrentCoroutine = StartCoroutine(EffectPlay());
        yield return CurrentCoroutine;

        if(OnComplete != null)
        {
            OnComplete(cachedGameObject);
        }
    }

    protected abstract IEnumerator EffectPlay();
    #endregion

    public virtual void Init()
    {
        if (CurrentCoroutine != null)
        {
            // CurrentCoroutine is never set back to null, so after the first Play every Init stops
            // all coroutines on this component. A stopped run never reaches OnComplete.
            StopAllCoroutines();
        }
    }
}
