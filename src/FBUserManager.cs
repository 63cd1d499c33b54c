using System.Collections.Generic;

/// <summary>
/// The signed-in Facebook user's profile (myInfo) and friends, as the Facebook managers read them
/// from the Graph results.
/// </summary>
public class FBUserManager
{
	public static FBUserManager Instance = new FBUserManager();

	public static FBUserInfo myInfo = new FBUserInfo();

	List<FBUserInfo> friends = new List<FBUserInfo>();

	public void ResetMyInfo()
	{
		myInfo = new FBUserInfo();
	}

	/// <summary>
	/// True once my profile has been read, that is its id is known.
	/// </summary>
	public bool isVisiableMyInfo()
	{
		return myInfo.id.Length > 0;
	}

	/// <summary>
	/// The n-th friend of a friends result (from 1), added in that order. The picture address is
	/// not kept: the rows that show a friend fetch its picture themselves.
	/// </summary>
	public void AddFriend(int n, string id, string name, string url)
	{
		FBUserInfo info = new FBUserInfo();
		info.id = id;
		info.name = name;
		friends.Add(info);
	}

	public void ResetFriends()
	{
		friends.Clear();
	}

	public int GetFriendCount()
	{
		return friends.Count;
	}

	/// <summary>
	/// The friend at this index (from 0), in the order added.
	/// </summary>
	public FBUserInfo GetFriend(int index)
	{
		return friends[index];
	}

	/// <summary>
	/// The first friend with this name, or null.
	/// </summary>
	public FBUserInfo Find(string name)
	{
		foreach (FBUserInfo info in friends)
		{
			if (info.name.Equals(name))
				return info;
		}
		return null;
	}
}
