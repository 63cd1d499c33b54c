/// <summary>
/// Sound groups of GameSound.play: on a channel, a sound replaces the one of its own group and
/// plays alongside the others.
/// </summary>
public enum GAME_SOUND_GROUPIDX
{
	USE_GROUP = 1,
	NO_TIME_GROUP,
	FEVER_GROUP,
	COMBO_GROUP,
	VOICE_GROUP,
}
