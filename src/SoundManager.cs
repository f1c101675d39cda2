using UnityEngine;

/// <summary>
/// Background music and effect sounds by name (clips from Resources "Sound/Bgm/NAME" and
/// "Sound/Eff/NAME"), played on a sound object kept across scene loads.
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

	AudioSource _CurBgmPlayer;
	AudioSource _EffPlayer;

	public AudioSource CurBgmPlayer
	{
		get
		{
			if (_CurBgmPlayer == null)
				MakePlayers();
			return _CurBgmPlayer;
		}
	}

	AudioSource EffPlayer
	{
		get
		{
			if (_EffPlayer == null)
				MakePlayers();
			return _EffPlayer;
		}
	}

	void MakePlayers()
	{
		var go = new GameObject("SoundManager");
		Object.DontDestroyOnLoad(go);
		_CurBgmPlayer = go.AddComponent<AudioSource>();
		_CurBgmPlayer.loop = true;
		_EffPlayer = go.AddComponent<AudioSource>();
	}

	public void PlayBgm(string name)
	{
		CurBgmPlayer.clip = Resources.Load<AudioClip>("Sound/Bgm/" + name);
		CurBgmPlayer.Play();
	}

	public void PlayEff(string name)
	{
		EffPlayer.PlayOneShot(Resources.Load<AudioClip>("Sound/Eff/" + name));
	}
}
