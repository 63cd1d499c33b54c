// The host example's scene table: the game scene (GamePlay) with its HUD, the board's panel (CBoard
// makes the blocks there at run time) and the dialogs, wired as GamePlayMgr and the DLG_ scripts
// read them. Paths the scripts look up: PANEL_MAIN_OBJ/P_BACK_IMG, PANEL_MAIN_OBJ/P_BOARD_BUTTON/
// B_PAUSE, PANEL_MAIN_OBJ/P_COMBO, PANEL_BOARD/OBJ_BOARD/P_BOMB, PANEL_BOARD/OBJ_BOARD/P_SCORE,
// EFFECT, and PANEL_MAIN/DLG_RESULT|DLG_RANK|DLG_LEVEL/...
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	/// <summary>
	/// Builds the game scene as one tree under the UIRoot that UIRootWithPanels returns. A System
	/// object carries the sound, avatar-download and game-socket components, and the GamePlayMgr
	/// object's fields are filled with the HUD widgets made here. Under the same root come the
	/// board panel, an empty EFFECT object and the PANEL_MAIN dialogs, which ResultDialog,
	/// RankDialog and LevelDialog build at the paths the scripts look up. GameHidden and GameAnim
	/// change a widget in place and return it, so making, hiding and animating fit in a single
	/// field assignment; widgets that start out of view are disabled through GameHidden.
	/// </summary>
	static void GamePlay()
	{
		GameObject system = Obj(null, "System");
		system.AddComponent<SoundBGM>();
		system.AddComponent<GameSound>();
		system.AddComponent<AvtDownloader>();
		system.AddComponent<GameSocketProcess>();

		GameObject root = UIRootWithPanels();

		// GamePlayMgr's own animation is the cat's balloon flight (SetBombCat).
		GameObject objMgr = Obj(root, "GamePlayMgr");
		// The Animation is added before GamePlayMgr, so it is already on the object when
		// GamePlayMgr is added.
		objMgr.AddComponent<Animation>();
		GamePlayMgr mgr = objMgr.AddComponent<GamePlayMgr>();

		GameObject main = Obj(root, "PANEL_MAIN_OBJ");
		GameObject back = Obj(main, "P_BACK_IMG");
		Sprite(back, "S_BoardFrame", "BoardFrame");
		Sprite(back, "S_TimeFrame", "TimeFrame");
		Sprite(back, "S_ScoreFrame", "ScoreFrame");
		mgr._sprGameBack = Sprite(back, "S_GameBack", "GameBack");
		// The back sprite's TweenColor is added disabled, so it does not run at the start of play.
		mgr._sprGameBack.gameObject.AddComponent<TweenColor>().enabled = false;

		// P_BOARD_BUTTON is made in passing to give the pause button the path
		// PANEL_MAIN_OBJ/P_BOARD_BUTTON/B_PAUSE; its message goes to the GamePlayMgr object's
		// OnPause.
		GameObject pause = Button(Obj(main, "P_BOARD_BUTTON"), "B_PAUSE", objMgr, "OnPause");
		Add<UISlicedSprite>(pause, "Sprite").spriteName = "B_Pause";
		// Button always adds a UIButton, so this lookup finds it.
		mgr._btnPause = pause.GetComponent<UIButton>();

		GameObject combo = Obj(main, "P_COMBO");
		// The combo counter has three digit sprites, hundreds, tens and ones, plus its label, and
		// all start disabled.
		mgr._sprCombo_Label = GameHidden(Sprite(combo, "S_ComboLabel", "ComboLabel"));
		mgr._sprCombo_100 = GameHidden(Sprite(combo, "S_Combo100", "ComboNum0"));
		mgr._sprCombo_10 = GameHidden(Sprite(combo, "S_Combo10", "ComboNum0"));
		mgr._sprCombo_1 = GameHidden(Sprite(combo, "S_Combo1", "ComboNum0"));

		GameObject small = Obj(main, "P_SMALL_COMBO");
		GameAnim(small, "combo");
		mgr._objSmallCombo = small;
		mgr._sprSmallCombo_Label = GameHidden(Sprite(small, "S_SmallComboLabel", "SmallComboLabel"));
		mgr._sprSmallCombo_10 = GameHidden(Sprite(small, "S_SmallCombo10", "SmallComboNum0"));
		mgr._sprSmallCombo_1 = GameHidden(Sprite(small, "S_SmallCombo1", "SmallComboNum0"));

		GameObject time = Obj(main, "P_TIME");
		// The tens and ones sprites start on digit 6 and digit 0.
		mgr._sprPlayTime_10 = Sprite(time, "S_PlayTime10", "PlayTimeNum6");
		mgr._sprPlayTime_1 = Sprite(time, "S_PlayTime1", "PlayTimeNum0");
		// The bar is a UIFilledSprite, which the Sprite helper does not make, so it is added bare
		// and its sprite name is set afterwards.
		mgr._sprPlayTime_Bar = Add<UIFilledSprite>(time, "S_PlayTimeBar");
		mgr._sprPlayTime_Bar.spriteName = "PlayTimeBar";

		GameObject fever = Obj(main, "P_FEVER");
		mgr._sprFever_Up = Sprite(fever, "S_FeverUp", "Fever_0");
		mgr._sprFever_Down = Sprite(fever, "S_FeverDown", "Fever_0");

		GameObject text = Obj(main, "P_TEXT");
		mgr._sprReadyText = GameAnim(Sprite(text, "S_ReadyText"), "AniReadyText");
		mgr._sprGoText = GameAnim(Sprite(text, "S_GoText"), "AniGoText");
		// Of the five text sprites, only the time-over text starts disabled; the others start
		// enabled, each with its own clip.
		mgr._sprTimeOverText = GameHidden(GameAnim(Sprite(text, "S_TimeOverText"), "AniTimeOverText"));
		mgr._sprLastBonusText = GameAnim(Sprite(text, "S_LastBonusText"), "AniLastBonusText");
		mgr._sprLastBonusCat = GameAnim(Sprite(text, "S_LastBonusCat", "LastBonusCat"), "AniLastBonusCat");

		// Only the four group objects go into GamePlayMgr's fields; the sprites and labels inside
		// them are left for lookup by name.
		GameObject info = Obj(main, "P_USERINFO");
		mgr._objCashInfo = Obj(info, "O_CASH");
		Sprite(mgr._objCashInfo, "S_Cash", "I_Cash");
		Label(mgr._objCashInfo, "L_Cash");
		mgr._objCoinInfo = Obj(info, "O_COIN");
		Sprite(mgr._objCoinInfo, "S_Coin", "I_Coin");
		Label(mgr._objCoinInfo, "L_Coin");
		mgr._objExpInfo = Obj(info, "O_EXP");
		Sprite(mgr._objExpInfo, "S_ExpBack", "ExpBack");
		Sprite(mgr._objExpInfo, "S_ExpBar", "ExpBar");
		Label(mgr._objExpInfo, "L_ExpPercent");
		Label(mgr._objExpInfo, "L_Level");

		// OBJ_BOARD is made under a PANEL_BOARD that is made in passing and not kept, to give the
		// path PANEL_BOARD/OBJ_BOARD.
		GameObject board = Obj(Obj(root, "PANEL_BOARD"), "OBJ_BOARD");
		GameObject bomb = Obj(board, "P_BOMB");
		Sprite(bomb, "S_BombBack", "BombBack");
		mgr._sprBomb_Bar = Add<UIFilledSprite>(bomb, "S_BombBar");
		mgr._sprBomb_Bar.spriteName = "BombBar";
		mgr._sprBomb_Cat = GameAnim(Sprite(bomb, "S_BombCat", "I_Cat_0"), "AniCat");
		// P_SCORE, like EFFECT below, is an empty parent kept only for its path.
		Obj(board, "P_SCORE");

		Obj(root, "EFFECT");

		// The dialogs' parent is PANEL_MAIN, which differs from the HUD's PANEL_MAIN_OBJ; scripts
		// reach the dialogs as PANEL_MAIN/DLG_...
		GameObject dialogs = Obj(root, "PANEL_MAIN");
		ResultDialog(dialogs);
		RankDialog(dialogs);
		LevelDialog(dialogs);

		DLG_PAUSE dlgPause = Add<DLG_PAUSE>(dialogs, "DLG_PAUSE");
		GameAnim(dlgPause.gameObject, "AniPause");
		dlgPause._sprWallScreen = Sprite(dlgPause.gameObject, "S_WallScreen", "WallScreen");
		dlgPause._lbContinue = Label(Button(dlgPause.gameObject, "B_CONTINUE", dlgPause.gameObject, "OnContinue"), "Label");
		dlgPause._lbGameout = Label(Button(dlgPause.gameObject, "B_GAMEOUT", dlgPause.gameObject, "OnGameOut"), "Label");
		dlgPause._lbGameRestart = Label(Button(dlgPause.gameObject, "B_RESTART", dlgPause.gameObject, "OnGameReStart"), "Label");

		DLG_LOADING dlgLoading = Add<DLG_LOADING>(dialogs, "DLG_LOADING");
		dlgLoading._sprWallScreen = Sprite(dlgLoading.gameObject, "S_WallScreen", "WallScreen");
		dlgLoading._sprLoading = GameAnim(Sprite(dlgLoading.gameObject, "S_Loading", "Loading"), "AniLoading");

		DLG_MESSAGE dlgMessage = Add<DLG_MESSAGE>(dialogs, "DLG_MESSAGE");
		GameAnim(dlgMessage.gameObject, "AniMessage");
		dlgMessage._sprWallScreen = Sprite(dlgMessage.gameObject, "S_WallScreen", "WallScreen");
		dlgMessage._lbMsg = Label(dlgMessage.gameObject, "L_Msg");
		dlgMessage._lbGameOut = Label(Button(dlgMessage.gameObject, "B_GAMEOUT", dlgMessage.gameObject, "OnGameOut"), "Label");

		DLG_REPORT dlgReport = Add<DLG_REPORT>(dialogs, "DLG_REPORT");
		GameAnim(dlgReport.gameObject, "AniReport");
		dlgReport._sprWallScreen = Sprite(dlgReport.gameObject, "S_WallScreen", "WallScreen");
		dlgReport._lbMsg = Label(dlgReport.gameObject, "L_Msg");
		dlgReport._lbReconnect = Label(Button(dlgReport.gameObject, "B_RECONNECT", dlgReport.gameObject, "OnReconnect"), "Label");
		dlgReport._lbGameOut = Label(Button(dlgReport.gameObject, "B_GAMEOUT", dlgReport.gameObject, "OnGameOut"), "Label");
	}

	static void ResultDialog(GameObject dialogs)
	{
		DLG_RESULT dlg = Add<DLG_RESULT>(dialogs, "DLG_RESULT");
		GameObject go = dlg.gameObject;
		// The result dialog's Animation holds two clips by name, while the others are given a
		// single default clip through GameAnim.
		Animation anim = go.AddComponent<Animation>();
		anim.clipNames.Add("ResultDlg");
		anim.clipNames.Add("ResultEarthquake");
		dlg._sprWallScreen = Sprite(go, "S_WallScreen", "WallScreen");
		dlg._sprCat = GameAnim(Sprite(go, "S_Cat", "ResultCat"), "AniResultCat");
		dlg._objScore = Obj(go, "O_SCORE");
		GameAnim(dlg._objScore, "AniScoreText");
		Sprite(dlg._objScore, "S_Text");
		dlg._objBestScore = Obj(go, "O_BESTSCORE");
		GameAnim(dlg._objBestScore, "AniBestScoreText");
		Sprite(dlg._objBestScore, "S_Text");

		// Score digits, index 0 rightmost: enough for "999.999.999".
		GameObject score = Obj(go, "P_SCORE");
		// Eleven digit sprites, each starting disabled on "ResultNum0".
		dlg._sprScoreNum = new UISprite[11];
		for (int i = 0; i < dlg._sprScoreNum.Length; i++)
		{
			dlg._sprScoreNum[i] = GameHidden(Sprite(score, "S_Num" + i, "ResultNum0"));
			// Digits step 26 units leftward from x 0: index 0 sits at 0, index 3 at -78 and index
			// 10 at -260.
			dlg._sprScoreNum[i].transform.localPosition = new Vector3(-26 * i, 0, 0);
		}

		Obj(go, "P_BONUS");
		dlg._sprExp = Sprite(go, "S_Exp", "I_Exp");
		Obj(go, "P_EXP");
		dlg._sprCoin = Sprite(go, "S_Coin", "I_Coin");
		Obj(go, "P_COIN");
		dlg._sprBestScore = Sprite(go, "S_BestScore", "I_BestScore");
		Obj(go, "P_BESTSCORE");
		dlg._sprLevelBonus = Sprite(go, "S_LevelBonus", "I_LevelBonus");
		dlg._lbGuestInfoText = Label(go, "L_GuestInfo");
		dlg._lbOkButton = Label(Button(go, "B_OK", go, "OnOK"), "Label");
		// An empty array: the result dialog gets no effect objects.
		dlg._objEffect = new GameObject[0];
	}

	static void RankDialog(GameObject dialogs)
	{
		DLG_RANK dlg = Add<DLG_RANK>(dialogs, "DLG_RANK");
		GameObject go = dlg.gameObject;
		GameAnim(go, "AniRank");
		dlg._sprWallScreen = Sprite(go, "S_WallScreen", "WallScreen");
		dlg._sprRankText = Sprite(go, "S_RankText");
		// Both user rows have children with the same names; their different parents, P_USER0 and
		// P_USER1, keep the paths apart.
		GameObject user0 = Obj(go, "P_USER0");
		dlg._texUser0 = Add<UITexture>(user0, "T_Photo");
		dlg._lbUser0_ID = Label(user0, "L_Nick");
		Obj(user0, "P_RANK");
		Obj(user0, "P_SCORE");
		Obj(user0, "P_CHANGE");
		GameObject user1 = Obj(go, "P_USER1");
		dlg._texUser1 = Add<UITexture>(user1, "T_Photo");
		dlg._lbUser1_ID = Label(user1, "L_Nick");
		Obj(user1, "P_RANK");
		Obj(user1, "P_SCORE");
		Obj(user1, "P_CHANGE");
		dlg._lbOkButton = Label(Button(go, "B_OK", go, "OnOK"), "Label");
	}

	static void LevelDialog(GameObject dialogs)
	{
		DLG_LEVEL dlg = Add<DLG_LEVEL>(dialogs, "DLG_LEVEL");
		GameObject go = dlg.gameObject;
		GameAnim(go, "AniLevel");
		dlg._sprWallScreen = Sprite(go, "S_WallScreen", "WallScreen");
		dlg._sprLevelText = Sprite(go, "S_LevelText", "S_Text_LevelUp");
		dlg._sprBackLight = Sprite(go, "S_BackLight", "BackLight");
		dlg._objTwinkleEffect = Obj(go, "O_TWINKLE");
		// The twinkle object carries a ParticleSystem for the dialog to hold through
		// _objTwinkleEffect.
		dlg._objTwinkleEffect.AddComponent<ParticleSystem>();
		dlg._lbLevel = Label(go, "L_Level");
		dlg._sprMax = Sprite(go, "S_Max", "I_Max");
		dlg._sprBonusScore = Sprite(go, "S_BonusScore", "I_BonusScore");
		Obj(go, "P_BONUS");
		Obj(go, "P_COIN");
		dlg._lbOkButton = Label(Button(go, "B_OK", go, "OnOK"), "Label");
	}

	/// <summary>
	/// This disables the widget's component only; its GameObject stays active, so the object can
	/// still be found by path.
	/// </summary>
	static T GameHidden<T>(T widget) where T : UIWidget
	{
		widget.enabled = false;
		return widget;
	}

	// An Animation whose default clip is the given one (clips are names in the engine stand-in).
	static GameObject GameAnim(GameObject go, string clip)
	{
		go.AddComponent<Animation>().clipName = clip;
		return go;
	}

	/// <summary>
	/// This overload returns the sprite rather than its GameObject, so a call can sit inside a
	/// UISprite field assignment.
	/// </summary>
	static UISprite GameAnim(UISprite sprite, string clip)
	{
		GameAnim(sprite.gameObject, clip);
		return sprite;
	}
}
