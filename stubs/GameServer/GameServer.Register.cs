// Plain stand-in for the game's web and socket servers, written for this project: the register address
// (REQ_REGISTER?userid=&userpw=&email=&gcode=). The reply body is the result code PANRegister shows:
// 0 the account is kept (its nick is its ID), 108 a field missing, 101 a bad ID, 103 a bad password,
// 105 a bad e-mail, 100 a taken ID, 104 an e-mail already registered, 107 sign-up closed.
// A sign-up SMS, as the carrier hands it on (ReceiveSms), signs up the same way.
using System;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;

namespace GameServerStub
{
	public partial class GameServer
	{
		/// <summary>False: every sign-up is refused with 107 (sign-up closed).</summary>
		public bool SignupOpen = true;

		string Join(NameValueCollection q)
		{
			string id = (q["userid"] ?? string.Empty).ToLower();
			string pw = q["userpw"] ?? string.Empty;
			string email = q["email"] ?? string.Empty;
			return Page(JoinCode(id, pw, email).ToString());
		}

		/// <summary>
		/// A text sent by the phone's SMS app: when it has the form of the sign-up template handed out
		/// (SMSSignupTemplate, each U, P and E a field), the account is signed up from its fields as
		/// by the register address, so a taken ID is refused; any other text is only logged.
		/// </summary>
		public void ReceiveSms(string text)
		{
			StringBuilder pattern = new StringBuilder("^");
			foreach (char c in SMSSignupTemplate.Replace("&lt;", "<").Replace("&gt;", ">"))
			{
				if (c == 'U' || c == 'P' || c == 'E')
					pattern.Append("(?<").Append(c).Append(@">\S+)");
				else if (c != '<' && c != '>')
					pattern.Append(Regex.Escape(c.ToString()));
			}
			Match m = Regex.Match(text, pattern.Append('$').ToString());
			string result = m.Success ? "sign-up result " + JoinCode(m.Groups["U"].Value.ToLower(), m.Groups["P"].Value, m.Groups["E"].Value) : "not a sign-up";
			Console.WriteLine("GameServer: SMS \"" + text + "\" -> " + result);
		}

		int JoinCode(string id, string pw, string email)
		{
			if (!SignupOpen)
				return 107;
			if (id.Length == 0 || pw.Length == 0 || email.Length == 0)
				return 108;
			if (!Regex.IsMatch(id, "^[a-z0-9]{6,}$"))
				return 101;
			if (!Regex.IsMatch(pw, "^[A-Za-z0-9]{6,}$"))
				return 103;
			if (!Regex.IsMatch(email, @"^[A-Za-z0-9_.\-]+@[A-Za-z0-9_\-]+(\.[A-Za-z0-9_\-]+)+$"))
				return 105;
			lock (Lock)
			{
				if (Accounts.ContainsKey(id))
					return 100;
				foreach (Account a in Accounts.Values)
					if (a.Email.ToLower() == email.ToLower())
						return 104;
				AddAccount(id, pw, id).Email = email;
			}
			return 0;
		}
	}
}
