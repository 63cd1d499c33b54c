using UnityEngine;
using System.Collections;
using System.Text;
using LitJson;

/// <summary>
/// Writes a Facebook result (its JSON as LitJson reads it) to the label ulMsg, a "key: value" line
/// each, and hands each pair to FacebookAddressManager, which picks my profile and my friends out of
/// them. Before a nested table's pairs its name is handed on, and after them the name of the table
/// around it ("" at the top).
/// </summary>
public static class mgrResultLoggerToUILabel
{
	public static UILabel ulMsg;

	public static void logObject(object o)
	{
		StringBuilder sb = new StringBuilder();
		log(sb, string.Empty, string.Empty, o as JsonData);
		Debug.Log(sb.ToString());
		if (ulMsg != null)
			ulMsg.text = sb.ToString();
	}

	static void log(StringBuilder sb, string owner, string key, JsonData o)
	{
		if (o != null && o.IsObject)
		{
			FacebookAddressManager.Instance.CallBackFromResultLoggerHashtable(key);
			foreach (DictionaryEntry e in (IDictionary)o)
				log(sb, key, (string)e.Key, (JsonData)e.Value);
			FacebookAddressManager.Instance.CallBackFromResultLoggerHashtable(owner);
		}
		else if (o != null && o.IsArray)
		{
			for (int i = 0; i < o.Count; i++)
				log(sb, owner, key, o[i]);
		}
		else
		{
			sb.Append(key).Append(": ").Append(o).Append('\n');
			FacebookAddressManager.Instance.CallBackFromResultLogger(key, o == null ? string.Empty : o.ToString());
		}
	}
}
