using System;
using UnityEngine;

/// <summary>
/// The enlarged card shown while a card's details are looked at.
/// </summary>
public class InfoCard : MonoBehaviour
{
	public static InfoCard Inst;
	public Vector3 CardReturnPos;

	void Awake()
	{
		Inst = this;
	}

	public void ShowInfo(CardData data, bool thisField, int index) { throw new NotImplementedException(); }
	public void DisableInfo() { throw new NotImplementedException(); }
}
