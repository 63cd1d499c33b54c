using UnityEngine;
using System.Collections;
using System.Text;

/// <summary>
/// Writes a Facebook result (tables and lists of values, as the SDK reads its JSON) to the label
/// ulMsg, a "key: value" line each, and hands each pair to FacebookAddressManager, which picks my
/// profile and my friends out of them. Before a nested table's pairs its name is handed on, and
/// after them the name of the table around it ("" at the top).
/// </summary>
public static class mgrResultLoggerToUILabel
{
	public static UILabel ulMsg;

	public static void logObject(object o)
	{
		StringBuilder sb = new StringBuilder();
		log(sb, string.Empty, string.Empty, o);
		Debug.Log(sb.ToString());
		if (ulMsg != null)
			ulMsg.text = sb.ToString();
	}

	static void log(StringBuilder sb, string owner, string key, object o)
	{
		if (o is IDictionary)
		{
			FacebookAddressManager.Instance.CallBackFromResultLoggerHashtable(key);
			foreach (DictionaryEntry e in (IDictionary)o)
				log(sb, key, e.Key.ToString(), e.Value);
			FacebookAddressManager.Instance.CallBackFromResultLoggerHashtable(owner);
		}
		else if (o is IList)
		{
			foreach (object item in (IList)o)
				log(sb, owner, key, item);
		}
		else
		{
			sb.Append(key).Append(": ").Append(o).Append('\n');
			FacebookAddressManager.Instance.CallBackFromResultLogger(key, o == null ? string.Empty : o.ToString());
		}
	}
}
