/*
 * Named talk box whose height is half the profile sprite's height plus the talk box's height.
 */
using UnityEngine;

public class OtherTalkBox : BaseTalkBox {
  public UISprite ProfileSprite;
	public UILabel LabelTitle;

	public void SetText(string name, string text) {
		LabelTitle.text = name;
		SetText(text);
	}

	public override float GetHeight() {
		return ProfileSprite.height/2 + TalkBox.height;
	}
}
