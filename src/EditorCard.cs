using DG.Tweening;
using UnityEngine;

/// <summary>
/// A card view of the deck editor, the inventory and the card choosers: shows a card by number.
/// </summary>
public class EditorCard : MonoBehaviour
{
	public CardData ThisData;
	public ShardData ThisShardData;
	public tk2dSprite SpImg;

	public Transform cachedTransform { get { return transform; } }

	/// <summary>Shows the card of the number (its art is the sprite named after it).</summary>
	public void ChangeCard(int sn)
	{
		ThisData = DataManager.Inst.GetCardData(sn).ToCopy();
		SpImg.SetSprite(sn.ToString());
	}

	/// <summary>Shows the player's shard: its card, counts kept in ThisShardData.</summary>
	public virtual void ChangeCard(ShardData data)
	{
		ThisShardData = data;
		ChangeCard(data.Sn);
	}

	/// <summary>Fades the card's art to the alpha over time seconds.</summary>
	public void SetAlpha(float value, float time)
	{
		SpImg.DOFade(value, time);
	}
}
