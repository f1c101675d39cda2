using System;
using System.Collections.Generic;
using CardTypes;
using UnityEngine;

/// <summary>
/// The game's data: card table by serial number or name, scene loading, the player's current
/// episode/stage selection and work queued for the main thread.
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

	public Dictionary<string, string> CardResourceName = new Dictionary<string, string>();
	public Stack<Action> BackProcessStack = new Stack<Action>();
	public bool IsBackProcessLock;
	public Queue<NodeClearRewardData> QueueNodeClearData = new Queue<NodeClearRewardData>();

	public EpisodeType SelectEpisodeType;
	public int SelectEpisodeID;
	public string SelectStageString;
	public int CurrentNodeValue;
	public bool IsSingleClear;

	public CardData GetCardData(int sn)
	{
		throw new NotImplementedException();
	}

	public CardData GetCardData(string sn)
	{
		throw new NotImplementedException();
	}

	public void AsyncLoadScene(string name, bool isFade = true)
	{
		throw new NotImplementedException();
	}

	public bool CheckUesGemStone(int price)
	{
		throw new NotImplementedException();
	}

	public static void EnqueueMainThreadWork(string sceneName, Action work)
	{
		throw new NotImplementedException();
	}

	public static void LoadWebView(string url)
	{
		throw new NotImplementedException();
	}
}
