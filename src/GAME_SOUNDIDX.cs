/// <summary>
/// The game scene's sounds (GameSound). NS_ names are music and effects, VS_ names voices.
/// GameSound puts the game music on SOUND_BGM, the fever music on SOUND_MIDDLE_BGM, the two
/// low-time loops on SOUND_MIDDLE_BGM2, the voices on SOUND_VOICE and the rest on SOUND_EFFECT.
/// </summary>
public enum GAME_SOUNDIDX
{
	NS_GAME_BGM = 0,
	NS_FEVER_BGM,
	NS_NO_TIME,
	NS_REAL_NO_TIME,
	NS_COMBO_0,
	NS_COMBO_1,
	NS_COMBO_2,
	NS_COMBO_3,
	NS_COMBO_4,
	NS_COMBO_5,
	NS_COMBO_6,
	NS_COMBO_7,
	NS_COMBO_8,
	NS_COMBO_9,
	NS_COMBO_10,
	NS_SHOW_RESULT_DLG,
	NS_BEST_RESULT_DLG,
	NS_CHANGE_RANK,
	NS_LEVEL_UP,
	VS_READY_GO,
	VS_FEVER_START,
	VS_BONUS_TIME,
	VS_TIME_OVER,
	VS_LAST_BONUS,
	VS_INTERJECTION_0,
	VS_INTERJECTION_1,
	VS_INTERJECTION_2,
	VS_OH_YES,
	VS_BEST_SCORE,
}
