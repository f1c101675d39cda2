using System;
using UnityEngine;

/// <summary>
/// The deck selection.
/// </summary>
public class DeckSelector : MonoBehaviour
{
	public static DeckSelector Inst;

	void Awake()
	{
		Inst = this;
	}

	public void Init() { throw new NotImplementedException(); }
}
