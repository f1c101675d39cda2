/// <summary>
/// Kinds of items in the post box (the server's item types).
/// </summary>
public enum GiftType
{
	Card = 1,
	NormalAlphabet = 2,
	SkinAlphabet = 3,
	GiftBox = 4,
	Skin = 5,
	Asset = 6,
	Champion = 7
}
