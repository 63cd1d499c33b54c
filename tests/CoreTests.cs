/*
 * Tests the static helpers on gPTBuffer: the input checks, the money and signed-number formatting,
 * and joining a high and a low part into one long. It also tests loading the LTEXTMSG and LTEXTUI
 * text tables from the resources folder for each language. The table tests change shared static
 * state (the current language, the resources path, and each table's list and init flag). They
 * restore it in a finally block and then call Reset, so later tests load the normal tables again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class CoreTests
{
	/// <summary>
	/// Each row gives a check kind, a value and the expected verdict; most pairs differ by one
	/// detail: one character fewer, a "!" for a digit, a hyphen, or an e-mail without a dotted
	/// ending.
	/// </summary>
	[Theory]
	[InlineData(INFOCHECK.ID, "abc123", true)]
	[InlineData(INFOCHECK.ID, "abc12", false)]
	[InlineData(INFOCHECK.PWD, "sec ret7", false)]
	[InlineData(INFOCHECK.NICKNAME, "Ann2", true)]
	[InlineData(INFOCHECK.NICKNAME, "Ann!", false)]
	[InlineData(INFOCHECK.PHONE, "0812345", true)]
	[InlineData(INFOCHECK.PHONE, "0812-345", false)]
	[InlineData(INFOCHECK.EMAIL, "ann@mail.com", true)]
	[InlineData(INFOCHECK.EMAIL, "ann@mail", false)]
	[InlineData(INFOCHECK.CMND, "012345678", true)]
	public void InfoCheck_AcceptsGoodAndRejectsBadValuePerKind(INFOCHECK kind, string value, bool expected)
	{
		Assert.Equal(expected, gPTBuffer.InfoCheck(kind, value));
	}

	[Fact]
	public void GetMoneyString_PutsADotEveryThreeDigits()
	{
		Assert.Equal("0", gPTBuffer.GetMoneyString(0));
		Assert.Equal("999", gPTBuffer.GetMoneyString(999));
		Assert.Equal("1.000", gPTBuffer.GetMoneyString(1000));
		// Dots group the digits from the right, three at a time: 1234567 splits into 1, 234 and
		// 567.
		Assert.Equal("1.234.567", gPTBuffer.GetMoneyString(1234567));
	}

	[Fact]
	public void Int2Char_WritesDigitsWithDotsAndSign()
	{
		Assert.Equal("0", gPTBuffer.int_2_char(0, false, false));
		Assert.Equal("1.234.567", gPTBuffer.int_2_char(1234567, false, false));
		// With the third argument true, the sign is always written: -1000 becomes "-1.000" and 50
		// becomes "+50".
		Assert.Equal("-1.000", gPTBuffer.int_2_char(-1000, false, true));
		Assert.Equal("+50", gPTBuffer.int_2_char(50, false, true));
	}

	[Fact]
	public void Int64_JoinsHighHundredMillionsAndLowPart()
	{
		// The first part counts hundreds of millions: 3 * 100000000 + 25 = 300000025, and 12 *
		// 100000000 + 34567890 = 1234567890.
		Assert.Equal(300000025L, gPTBuffer.__INT64(3, 25));
		Assert.Equal(1234567890L, gPTBuffer.__INT64(12, 34567890));
	}

	[Fact]
	public void TextTables_EveryLanguageLoadsALinePerIndex()
	{
		// The highest LTEXTMSGIDX value is found, so the table must hold one line for every index
		// from zero up to it.
		LTEXTMSGIDX lastMsg = LTEXTMSGIDX.SENT_INVITE_MESSAGE;
		foreach (LTEXTMSGIDX idx in Enum.GetValues(typeof(LTEXTMSGIDX)))
			if (idx > lastMsg) lastMsg = idx;

		LANGUAGE saved = gPTBuffer.curLanguage;
		try
		{
			foreach (LANGUAGE lang in Enum.GetValues(typeof(LANGUAGE)))
			{
				gPTBuffer.curLanguage = lang;
				LTEXTMSG.Reset();
				LTEXTUI.Reset();

				Assert.Equal((int)lastMsg + 1, LTEXTMSG.ltext.Count);
				Assert.False(string.IsNullOrEmpty(LTEXTMSG.get(lastMsg)));
				// LTEXTUIIDX.T_MAX equals the line count, so T_MAX - 1 is the last entry, and it
				// must not be empty.
				Assert.Equal((int)LTEXTUIIDX.T_MAX, LTEXTUI.ltext.Count);
				Assert.False(string.IsNullOrEmpty(LTEXTUI.get(LTEXTUIIDX.T_MAX - 1)));
			}
		}
		finally
		{
			gPTBuffer.curLanguage = saved;
			LTEXTMSG.Reset();
			LTEXTUI.Reset();
		}
	}

	// A line with nothing after its key, or with no separator, holds no text and is skipped; a
	// table that is not there gives no text.
	[Fact]
	public void TextTables_SkipLinesWithoutTextAndAMissingTableGivesNull()
	{
		string saved = Engine.ResourcesPath;
		Engine.ResourcesPath = Directory.CreateTempSubdirectory().FullName;
		try
		{
			// By the expected result, "A\tone" gives "one", "B\t" and "C" are skipped, and "two,2"
			// gives "2", so a comma also works as the separator.
			File.WriteAllText(Path.Combine(Engine.ResourcesPath, "L_TEXT_MSG_" + gPTBuffer.curLanguage + ".txt"), "A\tone\nB\t\nC\ntwo,2\n");
			File.WriteAllText(Path.Combine(Engine.ResourcesPath, "L_TEXT_UI_" + gPTBuffer.curLanguage + ".txt"), "A,\nB\tthree\n");
			LTEXTMSG.Reset();
			LTEXTUI.Reset();
			Assert.Equal(new[] { "one", "2" }, LTEXTMSG.ltext.ToArray());
			Assert.Equal(new[] { "three" }, LTEXTUI.ltext.ToArray());

			Directory.Delete(Engine.ResourcesPath, true);
			// The tables and their init flags are cleared without calling Reset, so the next get
			// loads from the deleted folder and finds no table.
			LTEXTMSG.ltext = LTEXTUI.ltext = null;
			LTEXTMSG.bInit = LTEXTUI.bInit = false;
			Assert.Null(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			Assert.Null(LTEXTUI.get(LTEXTUIIDX.COMMON_T_HEART));
		}
		finally
		{
			// The real resources path goes back before Reset, or the tables would reload from the
			// deleted folder.
			Engine.ResourcesPath = saved;
			LTEXTMSG.Reset();
			LTEXTUI.Reset();
		}
	}
}
