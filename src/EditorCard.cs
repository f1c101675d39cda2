using System;
using UnityEngine;

/// <summary>
/// A card view of the deck editor and the inventory.
/// </summary>
public class EditorCard : MonoBehaviour
{
	public CardData ThisData;
	public ShardData ThisShardData;
	public tk2dSprite SpImg;

	public Transform cachedTransform { get { return transform; } }

	public void ChangeCard(int sn) { throw new NotImplementedException(); }
	public virtual void ChangeCard(ShardData data) { throw new NotImplementedException(); }
	public void SetAlpha(float value, float time) { throw new NotImplementedException(); }
}
