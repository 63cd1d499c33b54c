// The host example's scene table: the other-games screen (SCOtherGames), the lobby's bars and the
// icons of two of the maker's other games, each with its package and market address as a scene sets
// them on APPInfoIcon.
using UnityEngine;
using static SceneKit;

public static partial class Scenes
{
	static void SCOtherGames()
	{
		GameObject root = BarsOnly<OtherGamesSocketProcess>();
		GameObject games = Obj(root, "PANEL_OtherGames");
		games.AddComponent<AppIconOpener>();
		AppIcon(games, "Icon_Tulokho", "02", "com.Ixrinor.Tulokho");
		AppIcon(games, "Icon_Maubinh", "13", "com.Ixrinor.Maubinh");
	}

	static void AppIcon(GameObject games, string name, string gameCode, string identifier)
	{
		APPInfoIcon icon = Button(games, name, games, "OnAppIcon", name.Substring(5)).AddComponent<APPInfoIcon>();
		icon.gameCode = gameCode;
		icon.identifier = identifier;
		icon.marketURL = "market://details?id=" + identifier;
	}
}
