/*
 * Curved missile that flies along a Catmull-Rom path bending out sideways, then shows a hit
 * object. Play stores the side, positions and damage, then returns the delay before the hit. Init
 * resets the position, sets orientation and bend direction by side, and sizes particles by damage.
 * EditorPlay replays the effect from the stored positions.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;

public class LongAttack : EffectBase
{
	const float M_SIZE_S = 0.7f;
	const float M_SIZE_L = 1f;
	const float BURST_SIZE_S = 1f;
	const float BURST_SIZE_L = 1.2f;
	const float BOOM_SIZE_S = 0.25f;
	const float BOOM_SIZE_L = 0.5f;
	/// <summary>
	/// Damage of 8 or more selects the large particle sizes.
	/// </summary>
	const int L_VALUE = 8;

	public float OutLineValue = 1.2f;

	/// <summary>
	/// Fraction of the way from the start y to the end y at which the path's middle control point
	/// sits.
	/// </summary>
	[Range(0f, 1f)]
	public float TurnPoint = 0.163f;
	public float Duration = 0.65f;
	public float HitDuration = 0.5f;
	/// <summary>
	/// Seconds before the path ends at which Hit appears; with the defaults the hit shows at 0.65 -
	/// 0.212 = 0.438 seconds.
	/// </summary>
	[Range(0f, 1f)]
	public float HitTime = 0.212f;

	public GameObject Hit;
	public GameObject EffectObject;

	public ParticleSystem BottomMissile;
	public ParticleSystem TopMissile;
	public ParticleSystem StartBurst;
	public ParticleSystem StartBoom;

	bool ThisField;
	Vector3 StartPos;
	Vector3 MiddlePos;
	Vector3 EndPos;
	public DG.Tweening.Ease EaseType;

	public int Damage;

	public float Play(bool thisField, Vector3 startPos, Vector3 endPos, int value) {
		ThisField = thisField;
		startPos.z -= 1f;
		endPos.z -= 1f;
		StartPos = startPos;
		EndPos = endPos;
		Damage = value;

		Play(true);

		// Returns the delay from the start until Hit is activated.
		return Duration - HitTime;
	}

	protected override IEnumerator EffectPlay() {
		EffectObject.SetActive(true);

		// The start is read from the transform's current position. With start (0,0), end (0,10),
		// OutLineValue 1.2 and TurnPoint 0.163, the middle point is (-1.2, 1.63).
		StartPos = cachedTransform.position;
		MiddlePos = StartPos;
		MiddlePos.x -= OutLineValue;
		MiddlePos.y = Mathf.Lerp(StartPos.y, EndPos.y, TurnPoint);

		cachedTransform.DOPath(new Vector3[] { MiddlePos, EndPos }, Duration, PathType.CatmullRom, PathMode.Ignore)
										.SetEase(EaseType);

		yield return new WaitForSeconds(Duration - HitTime);

		Hit.SetActive(true);

		yield return new WaitForSeconds(HitDuration);

		EffectObject.SetActive(false);
	}

	public override void Init()
	{
		base.Init();
		Hit.SetActive(false);
		// Leftover path tweens are killed without completing, so they cannot move the transform
		// away from the reset position.
		cachedTransform.DOKill(false);
		cachedTransform.position = StartPos;

		if (ThisField)
		{
			cachedTransform.rotation = Quaternion.Euler(Vector3.zero);
			// Own-field missiles keep a positive offset, so the curve bows toward negative x; the
			// other side negates it and is rotated 180 degrees, so its curve bows toward positive
			// x.
			if (OutLineValue < 0f)
			{
				OutLineValue = -OutLineValue;
			}
			BottomMissile.gameObject.SetActive(true);
			TopMissile.gameObject.SetActive(false);
			SetSize(BottomMissile);
		}
		else
		{
			cachedTransform.rotation = Quaternion.Euler(Vector3.forward * 180f);
			if (OutLineValue > 0f)
			{
				OutLineValue = -OutLineValue;
			}
			BottomMissile.gameObject.SetActive(false);
			TopMissile.gameObject.SetActive(true);
			SetSize(TopMissile);
		}
	}

	void SetSize(ParticleSystem missile) {
		if (Damage >= L_VALUE) {
			missile.startSize = M_SIZE_L;
			StartBurst.startSize = BURST_SIZE_L;
			StartBoom.startSize = BOOM_SIZE_L;
		} else {
			missile.startSize = M_SIZE_S;
			StartBurst.startSize = BURST_SIZE_S;
			StartBoom.startSize = BOOM_SIZE_S;

		}
	}

	public void SetEndPos()
	{
		EndPos = cachedTransform.position;
	}

	public void SetStartPos()
	{
		StartPos = cachedTransform.position;
	}

	public void EditorPlay(bool field, int dmg)
    {
		ThisField = field;
		Damage = dmg;
		Play(ThisField, StartPos, EndPos, Damage);
		// Play keeps the positions one lower on z; the next run starts from the stored ones again.
		StartPos.z += 1f;
		EndPos.z += 1f;
	}
}
