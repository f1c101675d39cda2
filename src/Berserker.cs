/*
 * Pooled one-shot effect that shows its child object for 1.2 seconds at a given position. Outside
 * edit mode, completion hands the object back to the effect pool under EffKey, and Init hides the
 * child.
 */
using UnityEngine;
using System.Collections;

public class Berserker : EffectBase {
	public const string EffKey = "Berserker";
	public GameObject Effect;
	public bool IsEdit;

	void Awake() {
		if (!IsEdit) {
			OnComplete = (go) => {
				EffectStorage.Inst.SetEffectPool(EffKey, go);
			};
		}
	}

	public void Play(Vector3 pos) {
		pos.z -= 1f;
		cachedTransform.position = pos;
		Play();
	}

	protected override IEnumerator EffectPlay() {
		Effect.SetActive(true);

		yield return new WaitForSeconds(1.2f);

		Effect.SetActive(false);
	}

	public override void Init() {
		base.Init();
		Effect.SetActive(false);
	}
}
