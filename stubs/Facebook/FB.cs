// Stand-in for the Facebook SDK for Unity (the old FB / FBResult / FBSettings API), written for this
// project; not the Facebook API and not the vendor's code. It signs in as the user that a setting
// names and answers requests from data that the run supplies: nothing leaves the machine.
using System.Collections.Generic;
using System.Text;

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public FBResult(string text, string error)
	{
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

public static class FBSettings
{
	public static bool FrictionlessRequests { get; set; }
}

public static class FB
{
	// ---- The run's data (set by the host or a test) ----

	/// <summary>The Facebook user id that Login signs in as; empty: login fails.</summary>
	public static string StandInUserId = string.Empty;
	public static string StandInUserName = string.Empty;
	/// <summary>The friends the friend picker offers, and the ids the user picks in it.</summary>
	public static List<KeyValuePair<string, string>> StandInFriends = new List<KeyValuePair<string, string>>();
	public static List<string> StandInPicked = new List<string>();

	/// <summary>Every request sent: (message, recipients).</summary>
	public static readonly List<KeyValuePair<string, string[]>> SentRequests = new List<KeyValuePair<string, string[]>>();

	static string s_UserId = string.Empty;
	static int s_RequestNo;

	public static bool IsLoggedIn { get { return s_UserId.Length > 0; } }
	public static string UserId { get { return s_UserId; } }

	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		if (StandInUserId.Length == 0)
		{
			Answer(callback, new FBResult("{\"is_logged_in\":false}", "Login cancelled"));
			return;
		}
		s_UserId = StandInUserId;
		Answer(callback, new FBResult("{\"is_logged_in\":true,\"user_id\":\"" + s_UserId + "\"}", null));
	}

	public static void Logout()
	{
		s_UserId = string.Empty;
	}

	/// <summary>
	/// With no recipients this is the friend picker: the run's picked ids come back in "to". With
	/// recipients the request goes to them. The answer is {"request":"N","to":["id",...]}.
	/// </summary>
	public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null,
	                              int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
	{
		if (!IsLoggedIn)
		{
			Answer(callback, new FBResult(string.Empty, "Not logged in"));
			return;
		}
		string[] receivers = to;
		if (receivers == null)
		{
			List<string> picked = new List<string>();
			foreach (string id in StandInPicked)
				if (maxRecipients == null || maxRecipients.Value <= 0 || picked.Count < maxRecipients.Value)
					picked.Add(id);
			receivers = picked.ToArray();
		}
		if (receivers.Length == 0)
		{
			Answer(callback, new FBResult("{\"cancelled\":true}", null));
			return;
		}
		SentRequests.Add(new KeyValuePair<string, string[]>(message, receivers));
		StringBuilder sb = new StringBuilder("{\"request\":\"" + (++s_RequestNo) + "\",\"to\":[");
		for (int i = 0; i < receivers.Length; i++)
			sb.Append(i > 0 ? "," : string.Empty).Append('"').Append(receivers[i]).Append('"');
		sb.Append("]}");
		Answer(callback, new FBResult(sb.ToString(), null));
	}

	static void Answer(FacebookDelegate callback, FBResult result)
	{
		if (callback != null)
			callback(result);
	}
}
