using System.IO;
using UnityEngine;

/// <summary>
/// Assets of the game's asset bundles by bundle and asset name: "name.unity3d", "asset" is the
/// resource "name/asset" (prefabs the start registers; art is a blank placeholder).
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

	public T GetAsset<T>(string bundle, string name) where T : Object
	{
		return Resources.Load<T>(Path.GetFileNameWithoutExtension(bundle) + "/" + name);
	}
}
