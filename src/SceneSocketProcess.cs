using UnityEngine;

/// <summary>
/// The game-socket work that the SCNews, SCOtherGames and SCStore scenes share, each under its own
/// class (NewsSocketProcess, OtherGamesSocketProcess, StoreSocketProcess) with its own Instance.
/// </summary>
public class SceneSocketProcess<T> : MonoBehaviour where T : SceneSocketProcess<T>
{
	public static T Instance = null;

	void Awake()
	{
		Instance = (T)this;
	}

	public void ResetConnection()
	{
		if (GameSocket.isActive)
			GameSocket.End();
	}

	/// <summary>
	/// The bottom bar's "My info": asks for my page (4016); its reply loads SCMyInfo.
	/// </summary>
	public void PP_MyPageReq()
	{
		MyInfoSocketProcess.SendMyPageReq();
	}

	/// <summary>
	/// The scene's replies.
	/// </summary>
	void Update()
	{
		int nID;
		ByteBuffer[] bBuffer;
		while (GameSocket.ReadPacket(out nID, out bBuffer))
		{
			if (nID == 4016 || nID == -4016)
			{
				MyInfoSocketProcess.TakeMyPageReply(nID, bBuffer);
			}
		}
	}
}
