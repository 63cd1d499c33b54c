using UnityEngine;

/// <summary>
/// Settings kept in PlayerPrefs under the CONFIGIDX member's name. A setting never saved reads as
/// its default: sound, voice, music and effects on, full volume (the scale is 0 to 1000), the
/// game's default language, and every other flag 0.
/// </summary>
public class Config
{
	public static int getInt(CONFIGIDX idx)
	{
		return PlayerPrefs.GetInt(idx.ToString(), getDefault(idx));
	}

	static int getDefault(CONFIGIDX idx)
	{
		switch(idx)
		{
		case CONFIGIDX.SOUND:
		case CONFIGIDX.VOICE:
		case CONFIGIDX.SOUND_BGM:
		case CONFIGIDX.SOUND_EFFECT:
			return 1;
		case CONFIGIDX.OPTION_VOLUME:
			return 1000;
		case CONFIGIDX.LANGUAGE:
			return (int)LANGUAGE.INDONESIA;
		}

		return 0;
	}
}
