using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The tutorial's text pages.
/// </summary>
public class TutorialPage : MonoBehaviour
{
	public int PageNum;
	public bool IsAutoEnd;

	public IEnumerator CoNextPage(string text) { throw new NotImplementedException(); }
}
