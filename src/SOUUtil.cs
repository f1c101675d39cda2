using System;
using UnityEngine;

/// <summary>
/// Math helpers for effects.
/// </summary>
public class SOUUtil
{
	/// <summary>The position one unit nearer the camera, so an effect shows in front of the card there.</summary>
	public static Vector3 GetEffectZPos(Vector3 pos)
	{
		pos.z -= 1f;
		return pos;
	}

	/// <summary>The rotation about z that turns an effect drawn pointing up to point from one position to the other.</summary>
	public static Quaternion GetLookRotation(Vector3 from, Vector3 to)
	{
		Vector3 dir = to - from;
		return Quaternion.Euler(0f, 0f, (float)Math.Atan2(dir.y, dir.x) * Mathf.Rad2Deg - 90f);
	}
}
