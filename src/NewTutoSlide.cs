using System.Collections;
using UnityEngine;

/// <summary>
/// A tutorial slide show (its children are the pages): the first plays by itself, the rest are
/// shown one by one.
/// </summary>
public class NewTutoSlide : MonoBehaviour
{
	// Seconds the page that plays by itself is shown.
	public float AutoTime = 2f;
	int Page = -1;

	public Collider cachedCollider { get { return GetComponent<Collider>(); } }

	public IEnumerator AutoPlay()
	{
		MenualPlay();
		yield return new WaitForSeconds(AutoTime);
		SetCurPageActive(false);
	}

	public void MenualPlay()
	{
		Page = TutoPages.Show(transform, Page + 1);
	}

	public void SetCurPageActive(bool value)
	{
		if (Page >= 0 && Page < transform.childCount)
			transform.GetChild(Page).gameObject.SetActive(value);
	}
}
