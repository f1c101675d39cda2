using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Localised texts by key in the current language (StaticManager.LANGUAGE), from the tables
/// shipped beside the program (Data/Localize.txt, Data/Localize_UI.txt), and the fonts.
/// </summary>
public static class LocalizeManager
{
	public enum FontUseType
	{
		Basic
	}

	static string[] Tables = { "Localize", "Localize_UI" };
	static Dictionary<string, string> Texts;
	static LanguageType TextLanguage;

	/// <summary>Loads the texts of the two tables in the language.</summary>
	public static void Setting(string table, string uiTable, LanguageType type)
	{
		var texts = new Dictionary<string, string>();
		Tables = new[] { table, uiTable };
		foreach (string name in Tables)
			foreach (Dictionary<string, string> row in DataManager.ReadTable(name))
				texts[row["key"]] = row[type.ToString()];
		Texts = texts;
		TextLanguage = type;
	}

	/// <summary>The key's text in the current language; a key the tables lack answers itself.</summary>
	public static string GetData(string key)
	{
		if (Texts == null || TextLanguage != StaticManager.LANGUAGE)
			Setting(Tables[0], Tables[1], StaticManager.LANGUAGE);
		string text;
		return Texts.TryGetValue(key, out text) ? text : key;
	}

	public static Font GetFont(FontUseType type)
	{
		return Resources.Load<Font>(string.Format("Font/{0}_{1}", StaticManager.LANGUAGE, type));
	}
}
