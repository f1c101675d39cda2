using System.Collections;
using UnityEngine;

/// <summary>
/// The tutorial's text pages: each shows its text and ends by itself (IsAutoEnd) or on a tap.
/// </summary>
public class TutorialPage : MonoBehaviour
{
	public UILabel LabelText;
	public int PageNum;
	public bool IsAutoEnd = true;
	// Seconds a page that ends by itself is shown.
	public float AutoTime = 2f;

	public IEnumerator CoNextPage(string text)
	{
		PageNum++;
		LabelText.text = text;
		if (IsAutoEnd)
			yield return new WaitForSeconds(AutoTime);
		else
		{
			yield return null;
			while (!Input.GetMouseButtonUp(0) && !(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
				yield return null;
		}
		LabelText.text = string.Empty;
	}
}
