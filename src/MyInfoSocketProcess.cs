using UnityEngine;

/// <summary>
/// The game-socket work of the SCMyInfo scene.
/// </summary>
public class MyInfoSocketProcess : MonoBehaviour
{
	public static MyInfoSocketProcess Instance = null;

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
