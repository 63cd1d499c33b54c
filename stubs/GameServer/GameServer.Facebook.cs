// Plain stand-in for the game's web server, written for this project: Facebook's profile-picture
// addresses (graph.facebook.com/ID/picture), which the address setting maps here like every other web
// address. Every id gets the same small picture.
using System;
using System.Net;

namespace GameServerStub
{
	public partial class GameServer
	{
		/// <summary>The picture every Facebook user has here: a 1 x 1 PNG.</summary>
		public static readonly byte[] FacebookPicture = Convert.FromBase64String(
			"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");

		/// <summary>Answers "ID/picture" with FacebookPicture; false for every other path.</summary>
		bool AnswerFacebookPicture(HttpListenerContext ctx, string path)
		{
			string[] part = path.Split('/');
			if (part.Length != 2 || part[1] != "picture")
				return false;
			Console.WriteLine("GameServer: web " + ctx.Request.Url.PathAndQuery + " -> " + FacebookPicture.Length + " bytes");
			Respond(ctx, 200, "image/png", FacebookPicture);
			return true;
		}
	}
}
