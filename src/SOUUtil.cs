using System;
using UnityEngine;

/// <summary>
/// Math helpers for effects.
/// </summary>
public class SOUUtil
{
	public static Vector3 GetEffectZPos(Vector3 pos)
	{
		throw new NotImplementedException();
	}

	public static Quaternion GetLookRotation(Vector3 from, Vector3 to)
	{
		throw new NotImplementedException();
	}
}
