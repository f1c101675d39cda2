using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CardTypes;
using UnityEngine;
using UnityEngine.Headless;

/// <summary>
/// The game's data: the card table by serial number, scene loading, the player's current
/// episode/stage selection and work handed to the main thread.
/// </summary>
public class DataManager
{
	static DataManager _Inst;
	public static DataManager Inst
	{
		get
		{
			if (_Inst == null)
				_Inst = new DataManager();
			return _Inst;
		}
	}

	// The shipped card table (Data/Cards.txt beside the program) by serial number.
	Dictionary<int, CardData> CardTable = new Dictionary<int, CardData>();
	// "skinid_N" -> the serial number of the card the skin is drawn for.
	public Dictionary<string, string> CardResourceName = new Dictionary<string, string>();
	public Stack<Action> BackProcessStack = new Stack<Action>();
	public bool IsBackProcessLock;
	public Queue<NodeClearRewardData> QueueNodeClearData = new Queue<NodeClearRewardData>();

	public EpisodeType SelectEpisodeType;
	public int SelectEpisodeID;
	public string SelectStageString;
	public int CurrentNodeValue;
	public bool IsSingleClear;

	DataManager()
	{
		foreach (Dictionary<string, string> row in ReadTable("Cards"))
		{
			CardData data = new CardData();
			foreach (KeyValuePair<string, string> cell in row)
			{
				if (cell.Key == "skins")
				{
					foreach (string id in cell.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
						CardResourceName["skinid_" + id] = row["sn"];
					continue;
				}
				var field = typeof(CardData).GetField(cell.Key);
				field.SetValue(data, ParseCell(field.FieldType, cell.Value));
			}
			CardTable[data.sn] = data;
		}
	}

	/// <summary>A cell of a table: a number, an enum value by name, numbers (or AbilityType names)
	/// separated by commas, or text.</summary>
	static object ParseCell(Type type, string text)
	{
		if (type == typeof(int))
			return int.Parse(text, CultureInfo.InvariantCulture);
		if (type.IsEnum)
			return Enum.Parse(type, text);
		if (type == typeof(int[]))
			return Array.ConvertAll(text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries),
				s => (int)Enum.Parse(typeof(AbilityType), s));
		return text;
	}

	/// <summary>
	/// Reads a data table shipped beside the program (Data/NAME.txt): tab-separated lines under a
	/// header line of column names; empty lines and lines starting with '#' are skipped.
	/// </summary>
	public static List<Dictionary<string, string>> ReadTable(string name)
	{
		var rows = new List<Dictionary<string, string>>();
		string[] header = null;
		foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name + ".txt")))
		{
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			string[] cells = line.Split('\t');
			if (header == null)
			{
				header = cells;
				continue;
			}
			var row = new Dictionary<string, string>();
			for (int i = 0; i < header.Length; i++)
				row[header[i]] = i < cells.Length ? cells[i] : "";
			rows.Add(row);
		}
		return rows;
	}

	/// <summary>The table's card (null for a number it lacks); callers copy it (ToCopy) before changing it.</summary>
	public CardData GetCardData(int sn)
	{
		CardData data;
		CardTable.TryGetValue(sn, out data);
		return data;
	}

	public CardData GetCardData(string sn)
	{
		return GetCardData(int.Parse(sn, CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// Loads the scene in the background and tells the server the player's state there (online in
	/// the menu, in a battle). isFade asks for the loading fade, which only draws: the scene loads
	/// the same either way.
	/// </summary>
	public void AsyncLoadScene(string name, bool isFade = true)
	{
		SOUWebService.Inst.SetPlayStateByLevelName(name);
		Application.LoadLevelAsync(name);
	}

	/// <summary>Whether the player has the gems for the price.</summary>
	public bool CheckUesGemStone(int price)
	{
		return SOUWebService.Inst.MyData.GemStone >= price;
	}

	/// <summary>
	/// Runs work from a background thread on the main thread. Work for a named scene touches that
	/// scene's objects, so it waits until that scene is loaded; work for an empty name runs in any
	/// scene.
	/// </summary>
	public static void EnqueueMainThreadWork(string sceneName, Action work)
	{
		Engine.Post(() => {
			if (string.IsNullOrEmpty(sceneName) || Application.loadedLevelName == sceneName)
				work();
			else
				EnqueueMainThreadWork(sceneName, work);
		});
	}

	public static void LoadWebView(string url)
	{
		Application.OpenURL(url);
	}
}
