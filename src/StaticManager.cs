using System;
using DG.Tweening;
using TMPro;
using UnityEngine;

/// <summary>
/// Game-wide settings and helpers: language, online-battle flag, sprite look-ups and fades.
/// </summary>
public static class StaticManager
{
	public static LanguageType LANGUAGE = LanguageType.KR;
	public static bool IsOnlineBattle;
	public const string LINK_MAINTENANCE = "";

	public static Sprite GetNguiMiniCard(string sn)
	{
		throw new NotImplementedException();
	}

	public static Sprite GetProfileIcon(string id)
	{
		throw new NotImplementedException();
	}

	public static void DOTMProColor(TextMeshPro text, Color color, float duration)
	{
		throw new NotImplementedException();
	}

	public static Tweener DONguiFade<T>(this T target, float endValue, float duration) where T : UIRect
	{
		throw new NotImplementedException();
	}
}
