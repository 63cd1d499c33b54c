using UnityEngine;

/// <summary>
/// The game-socket work of the SCStore scene.
/// </summary>
public class StoreSocketProcess : MonoBehaviour
{
	public static StoreSocketProcess Instance = null;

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
