using UnityEngine;

/// <summary>
/// The game-socket work of the SCNews scene.
/// </summary>
public class NewsSocketProcess : MonoBehaviour
{
	public static NewsSocketProcess Instance = null;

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
