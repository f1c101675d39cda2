/*
 * Shows a hit marker. OnEffect sets the text, turns the shard particles to face one of two
 * directions and plays them. EndEffect restores the background and colours recorded in Awake and
 * pushes the effect onto the return queue, if one was given.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class HitEffect : MonoBehaviour {
    public Transform HitBg;
    public tk2dSprite HitBgSprite;

    public tk2dTextMesh Text;
    public ParticleSystem ShardEffect;

    private Transform _ShardTransform;
    public Transform ShardTransform
    {
        get
        {
            if (_ShardTransform == null)
            {
                _ShardTransform = ShardEffect.transform;
            }

            return _ShardTransform;
        }
    }

    private Vector3 DefaultPosition;
    private Queue<HitEffect> ReturnQueue;

    private Transform _thisTransform;
    public Transform thisTransform
    {
        get
        {
            if (_thisTransform == null)
            {
                _thisTransform = this.transform;
            }

            return _thisTransform;
        }
    }

    public Color DefaultTextColor;

    void Awake()
    {
        // Starts hidden at zero scale. The position and text colour recorded here are what
        // EndEffect restores.
        HitBg.localScale = Vector3.zero;
        DefaultPosition = HitBg.localPosition;
        DefaultTextColor = Text.color;
    }

    public int TestValue = 0;

    [ContextMenu("start")]
    void EffectStart()
    {
        OnEffect(TestValue.ToString(), null, true);
    }

    public void OnEffect(string value, Queue<HitEffect> returnQueue, bool direction)
    {
        ReturnQueue = returnQueue;
        if (direction)
        {			
			ShardTransform.rotation = Quaternion.Euler(Vector3.zero);
        }
        else
        {
			// false rotates the shards 180 degrees around z, which mirrors their direction; true
			// sets rotation back to zero.
			ShardTransform.rotation = Quaternion.Euler(Vector3.forward * 180f);
        }

        Text.CommitText(value);
        ShardEffect.Play();
    }

    void EndEffect()
    {
        HitBg.localPosition = DefaultPosition;
        // Vector4.one converts to opaque white.
        HitBgSprite.color = Vector4.one;
        Text.color = DefaultTextColor;
        HitBg.localScale = Vector3.zero;

        if (ReturnQueue != null)
        {
            ReturnQueue.Enqueue(this);
        }
    }
}
