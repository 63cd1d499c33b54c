using UnityEngine;

/// <summary>
/// The game-socket work of the SCFriends scene.
/// </summary>
public class FriendsSocketProcess : MonoBehaviour
{
	public static FriendsSocketProcess Instance = null;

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
