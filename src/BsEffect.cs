/*
 * Plays a sprite animation and sound whenever the object is enabled. When the animation completes,
 * End hides it at zero scale for 0.3 s, passes it to EffectManager.Inst.ReturnEffect if that
 * instance exists, deactivates it and clears its rotation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BsEffect : MonoBehaviour {
	public EffectSet thisEffectData;

	tk2dSpriteAnimator thisAnim;
	AudioSource thisAudio;

	Transform _thisTransform;
	public Transform thisTransform {
		get{
			return _thisTransform;
		}
	}

	string _thisKey;
	public string thisKey {
		set{
			_thisKey = value;
		}
		get{
			return _thisKey;
		}
	}

	void Awake() {
		thisAnim = GetComponent<tk2dSpriteAnimator>();
		thisAudio = GetComponent<AudioSource>();

		_thisTransform = this.transform;
	}

	void Start() {
		thisAnim.AnimationCompleted = OnComplete;
	}

	void OnEnable() {
		thisTransform.localScale = Vector3.one;		

		if( thisAnim != null ) {			
			thisAnim.Play();
		}

		if( thisAudio != null ) {
			thisAudio.Play();
		}
	}

	void OnDisable() {
		thisTransform.localScale = Vector3.one;
	}

	void OnComplete(tk2dSpriteAnimator t1, tk2dSpriteAnimationClip t2) {
		StartCoroutine( End());
	}

	IEnumerator End() {
		
		// Zero scale hides the effect during the 0.3 s before it is handed back. OnEnable and
		// OnDisable set scale one again for the next use.
		thisTransform.localScale = Vector3.zero; yield return new WaitForSeconds(0.3f);
		
        if (EffectManager.Inst != null)
            EffectManager.Inst.ReturnEffect(this);

        gameObject.SetActive(false);
        thisTransform.rotation = Quaternion.Euler(0f, 0f, 0f);
	}
}
