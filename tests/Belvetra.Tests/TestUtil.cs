using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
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
			// Timeout 20, IE proxy settings, and no explicit proxy host, port or credentials.
			HttpConnection.InitializeConnection(20, HttpConnection.ProxyType.IE, "", 0, "", "");
			Program.twitterConnection = new TwitterConnectionOAuth();
			// The tokens come from SettingsXml, so after a SignIn this reconnects with the saved
			// token, and the username starts empty.
			Program.twitterConnection.Initialize("YOUR_CONSUMER_KEY", "YOUR_CONSUMER_SECRET",
				SettingsXml.Instance.accessToken, SettingsXml.Instance.accessTokenSecret, "");
			return Program.twitterConnection;
		}

		/// <summary>
		/// 認証ダイアログでサインインする
		/// </summary>
		public static void SignIn()
		{
			Connect();
			using (var auth = new AuthForm())
			{
				auth.Show();
				Find<TextBox>(auth, "textBoxUser").Text = User;
				Find<TextBox>(auth, "textBoxPassword").Text = Password;
				Find<Button>(auth, "buttonOK").PerformClick();
			}
		}

		/// <summary>
		/// 曲を表示してツイートボタンを押し、ログの最後を返す
		/// </summary>
		public static LogItem TweetFromForm(ListeningMusicChangedEventArgs music)
		{
			using (var form = new MainForm())
			{
				form.Show();
				// Calls the handler directly instead of going through the listener; DoEvents lets
				// the form process the update before the button is pressed.
				form.listener_ListeningMusicChanged(null, music);
				Application.DoEvents();
				Find<Button>(form, "buttonTweet").PerformClick();
				form.Close();
			}
			return LogSettingsManager.Log.Last();
		}

		/// <summary>
		/// プレーヤーの代わりに stubs/user32/send.py で通知を送る
		/// </summary>
		public static void Send(string text)
		{
			string send = Path.Combine(Environment.GetEnvironmentVariable("STUBS"), "user32", "send.py");
			// The first argument is the target window class, the second the notification text; the
			// helper waits for the script to exit so the message has been sent before it returns.
			using (var process = Process.Start(new ProcessStartInfo("python3", "\"" + send + "\" MsnMsgrUIManager \"" + text + "\"") { UseShellExecute = false }))
				process.WaitForExit();
		}

		/// <summary>
		/// メッセージを処理しながら条件を待つ (5秒まで)
		/// </summary>
		public static bool WaitUntil(Func<bool> condition)
		{
			// Up to 100 rounds of 50 ms, about five seconds, while still processing messages so UI
			// and timer events run.
			for (int i = 0; i < 100 && !condition(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			// Checked once more so a condition that becomes true during the last sleep still
			// counts.
			return condition();
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches child controls recursively and takes the first match; with no match,
			// indexing [0] throws.
			return (T)parent.Controls.Find(name, true)[0];
		}
	}
}
