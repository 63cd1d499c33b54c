using UnityEngine;

/// <summary>
/// The game-socket work of the SCMainHome scene.
/// </summary>
public class MainHomeSocketProcess : MonoBehaviour
{
	public static MainHomeSocketProcess Instance = null;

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
