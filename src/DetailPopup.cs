using System;
using UnityEngine;

/// <summary>
/// A card's detail popup: create and destroy shards.
/// </summary>
public class DetailPopup : MonoBehaviour
{
	public static DetailPopup Inst;

	void Awake()
	{
		Inst = this;
	}

	public void OnOpen(ShardActionData data, InvenCard card) { throw new NotImplementedException(); }
	public void SucessCreate() { throw new NotImplementedException(); }
	public void SucessDestroy() { throw new NotImplementedException(); }
}
