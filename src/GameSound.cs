using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game scene's sounds (GAME_SOUNDIDX) on the channels of SOUND_TYPE. Sounds are names here:
/// each play, stop, pause and restart is logged. A looping sound (the music) is kept until it is
/// stopped, so isPlaying answers for it; a one-shot is only logged. A delay counts seconds of game
/// time (Time.time).
/// Stop and Pause act on the whole channel, the index naming the sound the caller expects there;
/// play replaces the sound of the same group on its channel, playGround whatever is on SOUND_BGM.
/// Channel 0 is the music: mute(0, b) sets it, mute(b) the others. Nothing is heard, so the volume
/// is not kept.
/// </summary>
public class GameSound : MonoBehaviour
{
	public static GameSound Instance;

	private class Track
	{
		public SOUND_TYPE		eChannel;
		public GAME_SOUNDIDX	eSound;
		public int				nGroup;
		public float			fStart;		// Time.time the sound is heard from
		public bool				bPaused;
	}

	private List<Track>	_listTrack	= new List<Track>();
	private bool[]		_bMute		= new bool[6];

	void Awake()
	{
		Instance = this;
	}

	public void volume(int nChannel, float fVolume)
	{
	}

	public void volume(float fVolume)
	{
	}

	public void mute(int nChannel, bool bMute)
	{
		_bMute[nChannel] = bMute;
	}

	public void mute(bool bMute)
	{
		for (int i = 1; i < _bMute.Length; i++)
			_bMute[i] = bMute;
	}

	public void play(GAME_SOUNDIDX eSound, float fDelay, bool bLoop, int nGroup)
	{
		Play(ChannelOf(eSound), eSound, fDelay, bLoop, nGroup);
	}

	/// <summary>
	/// The game music, on SOUND_BGM.
	/// </summary>
	public void playGround(GAME_SOUNDIDX eSound, float fDelay, bool bLoop)
	{
		_listTrack.RemoveAll(t => t.eChannel == SOUND_TYPE.SOUND_BGM);
		Play(SOUND_TYPE.SOUND_BGM, eSound, fDelay, bLoop, 0);
	}

	public void Stop(SOUND_TYPE eChannel, GAME_SOUNDIDX eSound)
	{
		if (_listTrack.RemoveAll(t => t.eChannel == eChannel) > 0)
			Debug.Log("[GameSound] stop " + eChannel + " (" + eSound + ")");
	}

	public void Pause(SOUND_TYPE eChannel, GAME_SOUNDIDX eSound)
	{
		foreach (Track t in _listTrack)
		{
			if (t.eChannel == eChannel && !t.bPaused)
			{
				t.bPaused = true;
				t.fStart -= Time.time;		// kept as the delay still to run
				Debug.Log("[GameSound] pause " + eChannel + " " + t.eSound);
			}
		}
	}

	/// <summary>
	/// Resumes the sound on the channel if it is there paused; otherwise starts it there anew.
	/// </summary>
	public void ReStart(SOUND_TYPE eChannel, GAME_SOUNDIDX eSound, bool bLoop)
	{
		foreach (Track t in _listTrack)
		{
			if (t.eChannel == eChannel && t.eSound == eSound && t.bPaused)
			{
				t.bPaused = false;
				t.fStart += Time.time;
				Debug.Log("[GameSound] resume " + eChannel + " " + eSound);
				return;
			}
		}
		_listTrack.RemoveAll(t => t.eChannel == eChannel);
		Play(eChannel, eSound, 0, bLoop, 0);
	}

	public bool isPlaying(SOUND_TYPE eChannel, GAME_SOUNDIDX eSound)
	{
		foreach (Track t in _listTrack)
		{
			if (t.eChannel == eChannel && t.eSound == eSound && !t.bPaused && t.fStart <= Time.time)
				return true;
		}
		return false;
	}

	private void Play(SOUND_TYPE eChannel, GAME_SOUNDIDX eSound, float fDelay, bool bLoop, int nGroup)
	{
		_listTrack.RemoveAll(t => t.eChannel == eChannel && t.nGroup == nGroup);
		Debug.Log("[GameSound] play " + eSound + " on " + eChannel + (fDelay > 0 ? " after " + fDelay + " s" : string.Empty) + (bLoop ? " loop" : string.Empty) + (_bMute[(int)eChannel] ? " (muted)" : string.Empty));
		if (!bLoop)
			return;

		Track track = new Track();
		track.eChannel = eChannel;
		track.eSound = eSound;
		track.nGroup = nGroup;
		track.fStart = Time.time + fDelay;
		_listTrack.Add(track);
	}

	private static SOUND_TYPE ChannelOf(GAME_SOUNDIDX eSound)
	{
		switch (eSound)
		{
		case GAME_SOUNDIDX.NS_GAME_BGM:
			return SOUND_TYPE.SOUND_BGM;
		case GAME_SOUNDIDX.NS_FEVER_BGM:
			return SOUND_TYPE.SOUND_MIDDLE_BGM;
		case GAME_SOUNDIDX.NS_NO_TIME:
		case GAME_SOUNDIDX.NS_REAL_NO_TIME:
			return SOUND_TYPE.SOUND_MIDDLE_BGM2;
		}
		return eSound.ToString().StartsWith("VS_") ? SOUND_TYPE.SOUND_VOICE : SOUND_TYPE.SOUND_EFFECT;
	}
}
