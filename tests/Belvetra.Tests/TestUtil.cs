using System.Windows.Forms;
using Belvetra.りすにんぐついったー;

namespace Belvetra.Tests
{
	static class TestUtil
	{
		public const string User = "alice", Password = "secret";

		/// <summary>
		/// Program.Main と同じように Twitter との接続を用意する (test.sh が起動した代役へ)
		/// </summary>
		public static TwitterConnectionOAuth Connect()
		{
			HttpConnection.InitializeConnection(20, HttpConnection.ProxyType.IE, "", 0, "", "");
			Program.twitterConnection = new TwitterConnectionOAuth();
			Program.twitterConnection.Initialize("YOUR_CONSUMER_KEY", "YOUR_CONSUMER_SECRET",
				SettingsXml.Instance.accessToken, SettingsXml.Instance.accessTokenSecret, "");
			return Program.twitterConnection;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}
	}
}
