using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game scene's text table, L_TEXT_GAME_&lt;LANGUAGE&gt; from Resources, in the same format as
/// LTEXTMSG's: one "KEY&lt;tab&gt;text" line per GAME_TEXT_IDX value, in enum order. It loads on
/// the first get and again when gPTBuffer.curLanguage has changed since.
/// </summary>
public class GAMETEXT
{
	static List<string>	ltext		= new List<string>();
	static string		szLoaded	= string.Empty;

	public static string get(GAME_TEXT_IDX textidx)
	{
		string szFile = "L_TEXT_GAME_" + gPTBuffer.curLanguage;
		if (szLoaded != szFile)
		{
			ltext.Clear();
			TextAsset data = Resources.Load(szFile, typeof(TextAsset)) as TextAsset;
			if (data != null)
			{
				szLoaded = szFile;
				char[] strec = { '\r', '\n' };
				foreach (string one_line in data.text.Split(strec, System.StringSplitOptions.RemoveEmptyEntries))
				{
					string[] oneword = one_line.Split(new char[] { '\t' }, 2);
					if (oneword.Length > 1 && oneword[1].Trim() != string.Empty)
						ltext.Add(oneword[1].Trim());
				}
			}
		}

		int _index = (int)textidx;
		if (ltext.Count <= _index)
			return null;

		return ltext[_index];
	}
}
