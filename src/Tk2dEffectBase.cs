/*
 * SetEffect stores a pool key, places the object 0.5 lower in z and runs Play, which subclasses
 * override. When Play finishes, EndPlay returns the object to EffectStorage's pool under that key.
 */
using UnityEngine;
using System.Collections;

public class Tk2dEffectBase : MonoBehaviour {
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

    private string Key;

    public virtual void SetEffect(string key, Vector3 pos)
    {
        Key = key;

        Vector3 Pos = pos;
        Pos.z -= 0.5f;
        cachedTransform.position = Pos;

        StartCoroutine(PlayBridge());
    }

    IEnumerator PlayBridge()
    {
        yield return StartCoroutine(Play());

        EndPlay();
    }

    protected virtual void EndPlay()
    {
        EffectStorage.Inst.SetEffectPool(Key, this.gameObject);
    }

    protected virtual IEnumerator Play()
    {
        yield return null;        
    }

    [ContextMenu("Play")]
    public void DebugingPlay()
    {
        // Runs Play alone, without EndPlay, so the object is not pooled afterwards.
        StartCoroutine(Play());
    }
}
