using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameHost;

// The Facebook profile and phone-book screen (SCProfile) against the Facebook and device stand-ins.
public class FacebookMainTests
{
	const string Main = "UIRoot/FacebookMain";

	// Opens the screen on Android signed in to Facebook as Mia with two friends, once her friends are
	// listed.
	static void OpenSignedIn(GameHost host)
	{
		Engine.Platform = RuntimePlatform.Android;
		FB.StandInUserId = "fb100";
		FB.StandInUserName = "Mia";
		FB.StandInFriends.Clear();
		FB.StandInFriends.Add(new KeyValuePair<string, string>("fb201", "Ann"));
		FB.StandInFriends.Add(new KeyValuePair<string, string>("fb202", "Bob"));
		FB.Posts.Clear();
		FB.SentRequests.Clear();
		host.Start("SCProfile");
		// Two rows means both friends added above are listed.
		host.Until(() => Rows("Grid_Friends").Length == 2, "the friend list");
	}

	// Each row of a list as "NAME|TEL".
	static string[] Rows(string grid)
	{
		// Each UIButton under the grid is one row; its NAME and TEL children hold the two labels.
		// For a Facebook friend, TEL shows "id : " plus the id.
		return Find(Main + "/" + grid).GetComponentsInChildren<UIButton>()
			.Select(b => b.transform.FindChild("NAME").GetComponent<UILabel>().text + "|" + b.transform.FindChild("TEL").GetComponent<UILabel>().text)
			.ToArray();
	}

	[Fact]
	public void SignInShowsMyNamePictureAndFriends()
	{
		using (GameHost host = new GameHost())
		{
			OpenSignedIn(host);
			// The picture arrives after the friend list, so it gets its own wait.
			host.Until(() => Find(Main + "/Texture_MyPhoto").GetComponent<UITexture>().mainTexture != null, "my picture");

			Assert.Equal("Mia", Text(Main + "/Label_MyName"));
			Assert.Equal("fb100", FBUserManager.myInfo.id);
			Assert.Equal("https://graph.facebook.com/fb100/picture", Find(Main + "/Texture_MyPhoto").GetComponent<UITexture>().mainTexture.name);
			Assert.Equal(new[] { "Ann|id : fb201", "Bob|id : fb202" }, Rows("Grid_Friends"));
		}
	}

	[Fact]
	public void PostAndInviteToThePickedFriendReachFacebook()
	{
		using (GameHost host = new GameHost())
		{
			OpenSignedIn(host);
			Click(Main + "/Button_Post");
			// Posting with an empty message shows a prompt and reaches no wall.
			Assert.Equal("input message..", Text(Main + "/Label_Debug"));
			Assert.Empty(FB.Posts);

			Type(Main + "/Input_PostMsg", "Hello wall");
			Click(Main + "/Button_Post");
			Assert.Equal(new[] { "Hello wall" }, FB.Posts);
			Assert.Equal("postMessageHandler : OK", Text(Main + "/Label_Debug"));

			// Rows follow the order of the friends, so index 1 is Bob (fb202).
			GameObject bob = Find(Main + "/Grid_Friends").GetComponentsInChildren<UIButton>()[1].gameObject;
			Assert.True(NGUIHost.Click(bob));
			Type(Main + "/Input_InviteMsg", "Play with me");
			Click(Main + "/Button_Invite");
			Assert.Equal("Play with me", FB.SentRequests.Single().Key);
			Assert.Equal(new[] { "fb202" }, FB.SentRequests.Single().Value);
		}
	}

	[Fact]
	public void OnAndroidThePhoneBookListsTheDeviceContacts()
	{
		using (GameHost host = new GameHost())
		{
			Engine.Platform = RuntimePlatform.Android;
			Device device = new Device();
			// A contact string "#N:Kim Lee#P:0811-2222" should show as the row "Kim
			// Lee|0811-2222".
			device.Contacts.AddRange(new[] { "#N:Kim Lee#P:0811-2222", "#N:Budi#P:0822-3333" });
			device.Install();
			host.Start("SCProfile");
			host.Until(() => Rows("Grid_PhoneBook").Length == 2, "the phone book");

			Assert.Equal(new[] { "Kim Lee|0811-2222", "Budi|0822-3333" }, Rows("Grid_PhoneBook"));
		}
	}
}
