using UnityEngine;

/// <summary>
/// The game-socket work of the SCOtherGames scene.
/// </summary>
public class OtherGamesSocketProcess : MonoBehaviour
{
	public static OtherGamesSocketProcess Instance = null;

	void Awake()
	{
		Instance = this;
	}

	public void ResetConnection()
	{
		if (GameSocket.isActive)
			GameSocket.End();
	}
}
