using UnityEngine;

/// <summary>
/// The icon of one of the maker's other games: its game code, the market address to open when it
/// is not installed, and the package that starts it (JavaCallTest.OpenOtherApp).
/// </summary>
public class APPInfoIcon : MonoBehaviour
{
	public string gameCode = string.Empty;
	public string marketURL = string.Empty;
	public string identifier = string.Empty;
}
