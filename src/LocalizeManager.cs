using System;
using UnityEngine;

/// <summary>
/// Localised texts by key for the current language (StaticManager.LANGUAGE), and the fonts.
/// </summary>
public static class LocalizeManager
{
	public enum FontUseType
	{
		Basic
	}

	public static void Setting(string a, string b, LanguageType type)
	{
		throw new NotImplementedException();
	}

	public static string GetData(string key)
	{
		throw new NotImplementedException();
	}

	public static Font GetFont(FontUseType type)
	{
		throw new NotImplementedException();
	}
}
