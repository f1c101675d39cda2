using DG.Tweening;
using TMPro;
using UnityEngine;

/// <summary>
/// Game-wide settings and helpers: language, online-battle flag, sprite look-ups and fades.
/// </summary>
public static class StaticManager
{
	public const string LINK_MAINTENANCE = "http://maintenance.example/notice";
	public static bool IsOnlineBattle;

	/// <summary>The player's language, kept in PlayerPrefs so a change outlives the restart that follows it.</summary>
	public static LanguageType LANGUAGE
	{
		get { return (LanguageType)PlayerPrefs.GetInt("LANGUAGE", (int)LanguageType.KR); }
		set { PlayerPrefs.SetInt("LANGUAGE", (int)value); }
	}

	public static Sprite GetNguiMiniCard(string sn)
	{
		return AssetBundleManager.Inst.GetAsset<Sprite>("minicard.unity3d", sn);
	}

	public static Sprite GetProfileIcon(string id)
	{
		return AssetBundleManager.Inst.GetAsset<Sprite>("profileicon.unity3d", id);
	}

	public static void DOTMProColor(TextMeshPro text, Color color, float duration)
	{
		DOTween.To(() => text.color, c => text.color = c, color, duration).SetTarget(text);
	}

	/// <summary>Fades an NGUI widget or panel to the alpha; the tween's target is the widget.</summary>
	public static Tweener DONguiFade<T>(this T target, float endValue, float duration) where T : UIRect
	{
		return DOTween.To(() => target.alpha, a => target.alpha = a, endValue, duration).SetTarget(target);
	}
}
