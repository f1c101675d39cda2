using System;
using UnityEngine;

/// <summary>
/// Loads assets out of the game's asset bundles by bundle and asset name.
/// </summary>
public class AssetBundleManager
{
	static AssetBundleManager _Inst;
	public static AssetBundleManager Inst
	{
		get
		{
			if (_Inst == null)
				_Inst = new AssetBundleManager();
			return _Inst;
		}
	}

	public T GetAsset<T>(string bundle, string name) where T : UnityEngine.Object
	{
		throw new NotImplementedException();
	}
}
