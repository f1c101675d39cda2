using System;
using UnityEngine;

/// <summary>
/// A deck row of the versus screen.
/// </summary>
public class VSDeckItem : MonoBehaviour
{
	public void SetDeckData(DeckData data) { throw new NotImplementedException(); }
}
