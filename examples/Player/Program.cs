// The host example: does what the Unity player does for this game and no more. It builds the scene
// being loaded (Scenes.cs), runs frames, and takes typed commands on standard input.
//
//   dotnet run --project examples/Player [-- options]
//     --scene NAME            the first scene (default SCLogin)
//     --platform NAME         a RuntimePlatform name: WindowsPlayer (default) or Android
//     --server WEB:SOCK       use a server stand-in running on 127.0.0.1 with these ports; by default one is started in-process
//     --maintenance "text"    the in-process server answers "under maintenance" with this text
//     --outdated              the in-process server answers "outdated" to the version check
//     --screen WxH            the screen size (default 960x640)
//     --country CODE          the country code the in-process server answers (default ID, the home country)
//     --fb-user ID            the Facebook stand-in signs in as this user id (default: sign-in fails)
//     --fb-pick ID,ID...      the ids the Facebook friend picker answers with (default: none, as if cancelled)
//     --fb-name NAME          the signed-in Facebook user's name
//     --fb-friends ID:NAME,...  the signed-in Facebook user's friends
//     --contacts "#N:name#P:number|..."  the Android device's contacts, as GetContactDatas hands them back
//     --push-id ID            the registration id the Android device hands back (default: registration fails)
//     --installed PKG,PKG...  the packages installed on the Android device (default: none)
//     --picture PATH          the picture file the Android device's album and camera hand back
//     --cut-time SECONDS      the usage time left that home's cut-time panel is handed (negative: over)
//
// Commands: show | click PATH | type PATH TEXT | key KEYCODE | wait SECONDS | quit
//           a PATH is as show prints it: children that share a name are numbered, Grid/Item(Clone)[2]
//           show PATH             one object's layout: local position, a panel's clip range, a tween's from and to
//           lobby NAME [ARG...]   one of gPTBuffer's lobby requests, or S_REQ_FREEEMONEY, over the game socket, with
//                                 typed arguments ("text with spaces" in quotes; a record's fields as name=value)
//           device METHOD [ARG]   the Android device, or the page open in its web view, calls back the
//                                 bridge object JavaCallTest (e.g. device CallFromJS MESSAGE)
//           bridge METHOD [ARG]   what screens not in the tree ask of the bridge (RegPushMsg true|false,
//                                 OpenOtherApp CODE, JavaSMS / JavaEMAIL / JavaCALL TEXT)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using GameServerStub;

public static class Program
{
	public static int Main(string[] args)
	{
		string scene = "SCLogin";
		string server = null;
		GameServer gameServer = null;
		string maintenance = null;
		bool outdated = false;
		string country = null;
		Device device = new Device();
		for (int i = 0; i < args.Length; i++)
		{
			string value = i + 1 < args.Length ? args[i + 1] : string.Empty;
			switch (args[i])
			{
			case "--scene": scene = value; i++; break;
			case "--platform": Engine.Platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), value); i++; break;
			case "--server": server = value; i++; break;
			case "--maintenance": maintenance = value; i++; break;
			case "--outdated": outdated = true; break;
			case "--country": country = value; i++; break;
			case "--fb-user": FB.StandInUserId = value; i++; break;
			case "--fb-pick": FB.StandInPicked.AddRange(value.Split(',')); i++; break;
			case "--fb-name": FB.StandInUserName = value; i++; break;
			case "--fb-friends":
				foreach (string friend in value.Split(','))
				{
					string[] part = friend.Split(new char[] { ':' }, 2);
					FB.StandInFriends.Add(new KeyValuePair<string, string>(part[0], part.Length > 1 ? part[1] : string.Empty));
				}
				i++;
				break;
			case "--contacts": device.Contacts.AddRange(value.Split('|')); i++; break;
			case "--push-id": device.PushId = value; i++; break;
			case "--installed": device.InstalledApps.AddRange(value.Split(',')); i++; break;
			case "--picture": device.Picture = System.IO.Path.GetFullPath(value); i++; break;
			case "--cut-time": Scenes.CutTime = int.Parse(value); i++; break;
			case "--screen":
				string[] size = value.Split('x');
				Engine.ScreenWidth = int.Parse(size[0]);
				Engine.ScreenHeight = int.Parse(size[1]);
				i++;
				break;
			default:
				Console.Error.WriteLine("unknown option " + args[i]);
				return 2;
			}
		}

		device.Install();

		if (server != null)
		{
			string[] part = server.Split(':');
			Engine.WebPort = int.Parse(part[0]);
			Engine.SocketPort = int.Parse(part[1]);
		}
		else
		{
			gameServer = new GameServer();
			if (maintenance != null)
			{
				gameServer.ServerState = 1;
				gameServer.ServerMessage = maintenance;
			}
			if (outdated)
				gameServer.VersionAnswer = "N";
			if (country != null)
				gameServer.CountryCode = country;
			gameServer.Start();
			device.SmsCenter = gameServer.ReceiveSms;
			Engine.WebPort = gameServer.WebPort;
			Engine.SocketPort = gameServer.SocketPort;
		}

		Scenes.Register();
		Engine.LoadFirstScene(scene);
		Engine.Run(1f);

		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (!Command(line.Trim()))
				break;
		}

		if (gameServer != null)
			gameServer.Stop();
		return 0;
	}

	// One typed command; false ends the program.
	static bool Command(string line)
	{
		if (line.Length == 0)
			return true;
		string[] word = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		GameObject target = word.Length > 1 ? Find(word[1]) : null;
		switch (word[0])
		{
		case "show":
			if (word.Length == 1)
				Show();
			else if (target == null)
				Console.WriteLine("no active " + word[1]);
			else
				ShowLayout(target);
			return true;
		case "click":
			if (target == null || !NGUIHost.Click(target))
				Console.WriteLine("no active button " + (word.Length > 1 ? word[1] : string.Empty));
			break;
		case "type":
			if (target == null)
				Console.WriteLine("no active input " + (word.Length > 1 ? word[1] : string.Empty));
			else
				NGUIHost.Type(target, word.Length > 2 ? word[2] : string.Empty);
			break;
		case "key":
			KeyCode key;
			if (word.Length > 1 && Enum.TryParse(word[1], out key))
				Engine.PressKey(key);
			else
				Console.WriteLine("keys the game reads: " + string.Join(", ", Enum.GetNames(typeof(KeyCode))));
			break;
		case "wait":
			Engine.Run(float.Parse(word[1], System.Globalization.CultureInfo.InvariantCulture));
			return !Engine.QuitRequested;
		case "device":
		case "bridge":
			GameObject bridge = GameObject.Find("JavaCallTest");
			if (bridge == null || word.Length < 2)
				Console.WriteLine("no JavaCallTest in this scene, or no method");
			else if (word[0] == "device")
				bridge.SendMessage(word[1], word.Length > 2 ? word[2] : string.Empty);
			else
				bridge.SendMessage(word[1], word.Length < 3 ? null : word[2] == "true" || word[2] == "false" ? (object)bool.Parse(word[2]) : word[2]);
			break;
		case "lobby":
			Lobby(word.Length > 1 ? word[1] : string.Empty, word.Length > 2 ? word[2] : string.Empty);
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("commands: show [PATH] | click PATH | type PATH TEXT | key KEYCODE | wait SECONDS | device METHOD [ARG] | bridge METHOD [ARG] | lobby NAME [ARG...] | quit");
			return true;
		}
		Engine.Run(0.5f);
		return !Engine.QuitRequested;
	}

	// The active UI: each visible label's text, sprite's name, input's text and button, by path.
	static void Show()
	{
		Console.WriteLine("[scene " + Application.loadedLevelName + "]");
		foreach (GameObject go in Engine.AllGameObjects)
		{
			if (!go.activeInHierarchy)
				continue;
			string path = PathOf(go);
			UIInput input = go.GetComponent<UIInput>();
			UILabel label = go.GetComponent<UILabel>();
			UISprite sprite = go.GetComponent<UISprite>();
			UITexture texture = go.GetComponent<UITexture>();
			if (input != null)
				Console.WriteLine(path + "  <input> " + input.text);
			else if (go.GetComponent<UIButtonMessage>() != null)
				Console.WriteLine(path + "  <button>" + (go.GetComponent<UIButton>() != null && !go.GetComponent<UIButton>().isEnabled ? " (disabled)" : string.Empty));
			else if (label != null && label.enabled && (go.transform.parent == null || go.transform.parent.GetComponent<UIInput>() == null))
				Console.WriteLine(path + "  \"" + label.text + "\"");
			else if (sprite != null && sprite.enabled)
				Console.WriteLine(path + "  [" + sprite.spriteName + "]");
			else if (texture != null && texture.enabled)
				Console.WriteLine(path + "  {" + (texture.mainTexture != null ? texture.mainTexture.name : string.Empty) + "}");
		}
	}

	// One object's layout, where cModifyResolution leaves it.
	static void ShowLayout(GameObject go)
	{
		Vector3 at = go.transform.localPosition;
		string line = PathOf(go) + "  at " + Numbers(at.x, at.y, at.z);
		UIPanel panel = go.GetComponent<UIPanel>();
		if (panel != null)
			line += "  clip " + Numbers(panel.clipRange.x, panel.clipRange.y, panel.clipRange.z, panel.clipRange.w);
		TweenPosition tween = go.GetComponent<TweenPosition>();
		if (tween != null)
			line += "  tween " + Numbers(tween.from.x, tween.from.y, tween.from.z) + " -> " + Numbers(tween.to.x, tween.to.y, tween.to.z);
		Console.WriteLine(line);
	}

	static string Numbers(params float[] v)
	{
		return "(" + string.Join(", ", Array.ConvertAll(v, f => f.ToString("0.##", CultureInfo.InvariantCulture))) + ")";
	}

	// The lobby requests that the screens not in the tree send.
	static readonly string[] LobbyRequests = { "req_Login", "req_Ping", "req_Channel_List", "req_Channel_Entry", "req_MakeRoom",
		"req_JoinRoom", "req_RoomOut", "req_ItemList", "SendSync", "req_UserInfo", "req_InviteOpen", "req_ChatMsg", "send_Config", "S_REQ_FREEEMONEY" };

	// Calls the gPTBuffer helper of that name with the arguments typed as its parameters (a record
	// parameter, stMAKEROOM or stMYINFO, takes the name=value arguments as its fields), or sends the
	// request class of that name with its fields so set.
	static void Lobby(string name, string rest)
	{
		List<string> args = new List<string>();
		foreach (Match m in Regex.Matches(rest, "\"([^\"]*)\"|(\\S+)"))
			args.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
		if (Array.IndexOf(LobbyRequests, name) < 0)
		{
			Console.WriteLine("lobby requests: " + string.Join(", ", LobbyRequests));
			return;
		}
		try
		{
			MethodInfo helper = typeof(gPTBuffer).GetMethod(name, BindingFlags.Public | BindingFlags.Static);
			if (helper == null)
			{
				object request = Record(typeof(gPTBuffer).Assembly.GetType(name), args);
				request.GetType().GetMethod("send").Invoke(request, null);
				return;
			}
			ParameterInfo[] p = helper.GetParameters();
			object[] values = new object[p.Length];
			for (int i = 0; i < p.Length; i++)
			{
				Type t = p[i].ParameterType;
				values[i] = t.IsPrimitive || t == typeof(string) ? Convert.ChangeType(args[i], t, CultureInfo.InvariantCulture) : Record(t, args);
			}
			helper.Invoke(null, values);
		}
		catch (Exception e)
		{
			Console.WriteLine("lobby " + name + ": " + (e.InnerException ?? e).Message);
		}
	}

	// A new record of the type with the name=value arguments as its fields.
	static object Record(Type type, List<string> args)
	{
		object record = Activator.CreateInstance(type);
		foreach (string arg in args)
		{
			string[] part = arg.Split(new char[] { '=' }, 2);
			FieldInfo f = type.GetField(part[0]);
			if (f == null || part.Length < 2)
				throw new ArgumentException(type.Name + " has no field " + part[0] + ", or no value for it");
			f.SetValue(record, Convert.ChangeType(part[1], f.FieldType, CultureInfo.InvariantCulture));
		}
		return record;
	}

	// An active object by its path as `show` prints it, else as GameObject.Find takes it.
	static GameObject Find(string path)
	{
		foreach (GameObject go in Engine.AllGameObjects)
			if (go.activeInHierarchy && PathOf(go) == path)
				return go;
		return GameObject.Find(path);
	}

	// "root/child/grandchild", where children that share a name are told apart by their place among
	// them, from 1: "Grid/Item(Clone)[2]".
	static string PathOf(GameObject go)
	{
		string path = go.name;
		Transform parent = go.transform.parent;
		if (parent != null)
		{
			int place = 0, count = 0;
			for (int i = 0; i < parent.childCount; i++)
			{
				if (parent.GetChild(i).name != go.name)
					continue;
				count++;
				if (parent.GetChild(i) == go.transform)
					place = count;
			}
			if (count > 1)
				path += "[" + place + "]";
			path = PathOf(parent.gameObject) + "/" + path;
		}
		return path;
	}
}
