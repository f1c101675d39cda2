using System;
using UnityEngine;

/// <summary>
/// A tutorial slide show: its children are the slides, one shown at a time; a click or OnNext
/// shows the next, and OnComplete runs after the last.
/// </summary>
public class TutorialSlide : MonoBehaviour
{
	public Action OnComplete;
	int Page = -1;

	public Collider ThisCollider { get { return GetComponent<Collider>(); } }

	void OnMouseUp()
	{
		OnNext();
	}

	public void OnNext()
	{
		Page = TutoPages.Show(transform, Page + 1);
		if (Page >= transform.childCount && OnComplete != null)
			OnComplete();
	}
}

/// <summary>Pages shown one at a time: the children of a tutorial object.</summary>
public static class TutoPages
{
	/// <summary>Shows child page (only), hides all past the last; answers page.</summary>
	public static int Show(Transform pages, int page)
	{
		for (int i = 0; i < pages.childCount; i++)
			pages.GetChild(i).gameObject.SetActive(i == page);
		return page;
	}
}
