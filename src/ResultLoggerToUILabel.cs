using UnityEngine;
using System;
using System.Collections;
using System.Text;
using LitJson;

/// <summary>
/// Writes a Facebook result (its JSON as LitJson reads it) to the label ulMsg, a "key: value" line
/// each, and hands each pair to FacebookMain, which picks my profile and my friends out of them.
/// Before a nested table's pairs its name is handed on, and after them the name of the table
/// around it ("" at the top).
/// </summary>
public static class ResultLoggerToUILabel
{
	public static UILabel ulMsg;

	public static void logObject(object o)
	{
		logObject(o, ulMsg, FacebookMain.Instance.CallBackFromResultLoggerHashtable, FacebookMain.Instance.CallBackFromResultLogger);
	}

	/// <summary>The walk itself, writing to label and handing on to onTable and onValue (mgrResultLoggerToUILabel's are FacebookAddressManager's).</summary>
	public static void logObject(object o, UILabel label, Action<string> onTable, Action<string, string> onValue)
	{
		StringBuilder sb = new StringBuilder();
		log(sb, string.Empty, string.Empty, o as JsonData, onTable, onValue);
		Debug.Log(sb.ToString());
		if (label != null)
			label.text = sb.ToString();
	}

	static void log(StringBuilder sb, string owner, string key, JsonData o, Action<string> onTable, Action<string, string> onValue)
	{
		if (o != null && o.IsObject)
		{
			onTable(key);
			foreach (DictionaryEntry e in (IDictionary)o)
				log(sb, key, (string)e.Key, (JsonData)e.Value, onTable, onValue);
			onTable(owner);
		}
		else if (o != null && o.IsArray)
		{
			for (int i = 0; i < o.Count; i++)
				log(sb, owner, key, o[i], onTable, onValue);
		}
		else
		{
			sb.Append(key).Append(": ").Append(o).Append('\n');
			onValue(key, o == null ? string.Empty : o.ToString());
		}
	}
}
