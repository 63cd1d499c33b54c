// Plain stand-in for the game's web and socket servers, written for this project: one account as the
// stand-in keeps it in memory (never saved). Not the maker's server code.
using System;
using System.Collections.Generic;

namespace GameServerStub
{
	public class Account
	{
		public string ID;
		public string Password;
		public string Nick;
		public string Email = string.Empty;
		public int Sex;                 // 0 male, 1 female, as the records count it
		public string Photo = string.Empty;
		public string PendingPhoto = string.Empty;   // the last uploaded photo's stored name (GameServer.MyInfo.cs)
		public int PhotoWaitState;      // stINFO_PHOTOINFO.nWAITSTATE: 0 none, 2 waiting for approval, 3 approved, 4 rejected
		public string PushDeviceId = string.Empty;   // the device registered for push messages (4079); empty: none

		public long GameMoney;          // gold (stINFO_MINIPROFILE.nGAMEMONEY), sent as H/L halves split at 10^8
		public long Coins;              // coins (stINFO_MINIPROFILE.nCOIN), the same way
		public int Hearts = 5;          // plays left (stINFO_NOTICEINFO.nCURGAMECNT), at most GameServer.MaxHearts but for gifted ones
		public DateTime HeartChargeStart = DateTime.Now;   // when the heart being charged began (GameServer.ChargeHearts)
		public long LevelPoints;        // the level follows from these (GameServer.LevelOf)
		public long BestScore;          // this week's best, what the ranking sorts by

		// Options, as stINFO_USEROPTION carries them (0 "on", 1 "off" for the two flags).
		public int RecMsg;
		public int RecInviteFriend;
		public string StatusMsg = string.Empty;
		public int AutoSyncAddress;
		public int IsConfirmPhoneNum;
		public int IsIntegOnGameID;
		public int IsSyncAddress;

		public List<string> Friends = new List<string>();    // other accounts' IDs
		public List<Gift> Gifts = new List<Gift>();          // the gift box, newest last
		public Dictionary<string, DateTime> HeartSent = new Dictionary<string, DateTime>();  // friend ID → when the last heart went to them (4085)
		public List<string> InvitedFacebookIds = new List<string>();  // Facebook friends invited (the invite reward address)
		public int ReportedInviteCount;  // the invite count the game last reported (4096)

		public Account(string id, string password, string nick)
		{
			ID = id;
			Password = password;
			Nick = nick;
		}
	}

	/// <summary>
	/// One gift in an account's gift box; GameServer writes it as a stINFO_GIFTBOXMSG.
	/// </summary>
	public class Gift
	{
		public int Index;               // unique per server (stINFO_GIFTBOXMSG.nLMSGIDX)
		public string FromID;
		public string FromNick;
		public int FromSex;
		public string FromPhoto = string.Empty;
		public string Message;
		public int Amount;
	}
}
