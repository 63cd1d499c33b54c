// Stand-in for the Facebook SDK for Unity (the old FB / FBResult / FBSettings API), written for this
// project; not the Facebook API and not the vendor's code. It signs in as the user that a setting
// names and answers requests from data that the run supplies: nothing leaves the machine.
using System.Collections.Generic;
using System.Text;

public delegate void FacebookDelegate(FBResult result);
public delegate void InitDelegate();

namespace Facebook
{
	public enum HttpMethod { GET, POST }
}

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

	/// <summary>The Facebook user id that Login signs in as (empty: login fails), and the user's name.</summary>
	public static string StandInUserId = string.Empty;
	public static string StandInUserName = string.Empty;
	/// <summary>The user's friends (id, name), and the ids the user picks in the friend picker.</summary>
	public static List<KeyValuePair<string, string>> StandInFriends = new List<KeyValuePair<string, string>>();
	public static List<string> StandInPicked = new List<string>();

	/// <summary>Every request sent: (message, recipients).</summary>
	public static readonly List<KeyValuePair<string, string[]>> SentRequests = new List<KeyValuePair<string, string[]>>();
	/// <summary>Every message posted to the signed-in user's wall.</summary>
	public static readonly List<string> Posts = new List<string>();

	static string s_UserId = string.Empty;
	static int s_RequestNo;

	public static bool IsLoggedIn { get { return s_UserId.Length > 0; } }
	public static string UserId { get { return s_UserId; } }

	/// <summary>Nothing needs setting up here: answers at once.</summary>
	public static void Init(InitDelegate onInitComplete, string appId)
	{
		if (onInitComplete != null)
			onInitComplete();
	}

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
		System.Console.WriteLine("[Facebook] request to " + string.Join(",", receivers) + ": " + message);
		StringBuilder sb = new StringBuilder("{\"request\":\"" + (++s_RequestNo) + "\",\"to\":[");
		for (int i = 0; i < receivers.Length; i++)
			sb.Append(i > 0 ? "," : string.Empty).Append('"').Append(receivers[i]).Append('"');
		sb.Append("]}");
		Answer(callback, new FBResult(sb.ToString(), null));
	}

	/// <summary>
	/// The Graph API for what the game asks, as the signed-in user: "/me" answers {"id","name"},
	/// "/me/friends" answers {"data":[{"id","name"},...]} from StandInFriends, and a POST to "/me/feed"
	/// keeps formData["message"] in Posts and answers {"id":"USERID_N"}. Anything else is an error.
	/// </summary>
	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
	{
		string text = null;
		if (!IsLoggedIn)
		{
			Answer(callback, new FBResult(string.Empty, "Not logged in"));
			return;
		}
		if (query == "/me" && method == Facebook.HttpMethod.GET)
			text = "{\"id\":" + Quote(s_UserId) + ",\"name\":" + Quote(StandInUserName) + "}";
		else if (query == "/me/friends" && method == Facebook.HttpMethod.GET)
		{
			StringBuilder sb = new StringBuilder("{\"data\":[");
			for (int i = 0; i < StandInFriends.Count; i++)
				sb.Append(i > 0 ? "," : string.Empty).Append("{\"id\":").Append(Quote(StandInFriends[i].Key)).Append(",\"name\":").Append(Quote(StandInFriends[i].Value)).Append('}');
			text = sb.Append("]}").ToString();
		}
		else if (query == "/me/feed" && method == Facebook.HttpMethod.POST && formData != null && formData.ContainsKey("message"))
		{
			Posts.Add(formData["message"]);
			System.Console.WriteLine("[Facebook] post to the wall of " + s_UserId + ": " + formData["message"]);
			text = "{\"id\":" + Quote(s_UserId + "_" + Posts.Count) + "}";
		}
		Answer(callback, text != null ? new FBResult(text, null) : new FBResult(string.Empty, "Unsupported request " + query));
	}

	static string Quote(string s)
	{
		return System.Web.HttpUtility.JavaScriptStringEncode(s, true);
	}

	static void Answer(FacebookDelegate callback, FBResult result)
	{
		if (callback != null)
			callback(result);
	}
}
