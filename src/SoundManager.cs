using System;
using UnityEngine;

/// <summary>
/// Background music and effect sounds by name.
/// </summary>
public class SoundManager
{
	static SoundManager _Inst;
	public static SoundManager Inst
	{
		get
		{
			if (_Inst == null)
				_Inst = new SoundManager();
			return _Inst;
		}
	}

	public AudioSource CurBgmPlayer;

	public void PlayBgm(string name)
	{
		throw new NotImplementedException();
	}

	public void PlayEff(string name)
	{
		throw new NotImplementedException();
	}
}
