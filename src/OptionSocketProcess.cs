using UnityEngine;

/// <summary>
/// The game-socket work of the SCOption scene.
/// </summary>
public class OptionSocketProcess : MonoBehaviour
{
	public static OptionSocketProcess Instance = null;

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
