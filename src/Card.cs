using UnityEngine;

/// <summary>
/// A card on the battle board or in a hand: the common base of UnitCard and MagicCard.
/// </summary>
public class Card : MonoBehaviour
{
	CardData _ThisData;
	/// <summary>The card shown; giving a card a new one sets the card up afresh from it.</summary>
	public CardData ThisData
	{
		get { return _ThisData; }
		set
		{
			_ThisData = value;
			OnSetData();
		}
	}
	// true: the bottom (player's) side
	public bool ThisField;
	public int ThisIndex;
	public bool IsHand;
	public bool IsToken;
	// The card's back, shown while the other player may not see the card.
	public GameObject CardCover;
	public UISprite SpriteImg;
	public GameObject thisSp;
	// Lit while the card can be played (SetHighlight(value, true); lit, it can be touched) or is picked (SetHighlight(value, false)).
	public GameObject TargetHighlight;
	public GameObject SelectHighlight;

	public GameObject cachedGameObject { get { return gameObject; } }
	public Transform CachedTransform { get { return transform; } }
	public Collider thisCollider { get { return GetComponent<Collider>(); } }

	protected virtual void OnSetData() { }

	bool isBind;
	public bool IsBindProcessActive { get { return isBind; } }

	public void SetThisSp(bool value)
	{
		if (thisSp != null)
			thisSp.SetActive(value);
	}

	/// <summary>Bound with the unit its card names (bindsn) while that one is on the same side.</summary>
	public void OnBindProcess()
	{
		isBind = FieldManager.Inst.CheckBindActive(this);
	}

	public void OnCancelBind()
	{
		isBind = false;
	}

	public void SetHighlight(bool value, bool isTarget)
	{
		GameObject light = isTarget ? TargetHighlight : SelectHighlight;
		if (light != null)
			light.SetActive(value);
		if (value && isTarget && thisCollider != null)
			thisCollider.enabled = true;
	}
}
