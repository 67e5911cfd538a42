/*
 * Takes the now-playing song from an IMusicDataListener (iTunes or Messenger), shows it, and posts
 * a formatted tweet either on a button press or after the song has stayed the same for the set
 * interval. Settings load in the constructor, but the listener starts only in Load through the
 * combo box's SelectedIndexChanged, because BeginInvoke needs the window handle. Every tweet
 * attempt is added to LogSettingsManager and refreshes an open LogForm, and a failure shows a
 * balloon tip. On closing, the log form closes first; then settings and log are saved and the
 * listener is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Belvetra.りすにんぐついったー
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// バルーンチップを表示中かどうか
		/// </summary>
		public bool BalloonTipVisible;

		/// <summary>
		/// 再生中の曲
		/// </summary>
		private ListeningMusicChangedEventArgs music = new ListeningMusicChangedEventArgs("", "", "");

		/// <summary>
		/// 曲の取得元 (無いときは null)
		/// </summary>
		private IMusicDataListener listener;

		/// <summary>
		/// 開いているログ (無いときは null)
		/// </summary>
		private LogForm logForm;

		public MainForm()
		{
			InitializeComponent();

			this.Icon = notifyIcon1.Icon = Properties.Resources.mainIco;
			this.Bounds = SettingsXml.Instance.bouds;
			textBoxTemplate.Text = SettingsXml.Instance.template;
			checkBoxAuto.Checked = SettingsXml.Instance.auto;
			numericUpDownInterval.Value = SettingsXml.Instance.interval;
			LogSettingsManager.Load();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// 取得元はハンドルができてから始める (イベントを Invoke するため)
			comboBoxMode.SelectedIndex = (int)SettingsXml.Instance.get_mode;
		}

		/// <summary>
		/// 前の取得元を破棄し、設定の取得元を始める
		/// </summary>
		private void StartListener()
		{
			// Disposing the old listener first leaves only one source raising events; if
			// construction fails, listener stays null and no songs arrive until the mode changes
			// again.
			if (listener != null)
				listener.Dispose();
			listener = null;

			try
			{
				if (SettingsXml.Instance.get_mode == GetMode.iTunes)
					listener = new iTunesListener();
				else
					listener = new MsnMusicListener();
			}
			catch (Exception e)
			{
				MessageBox.Show("曲の取得元を開始できませんでした。\n" + e.Message, "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			listener.ListeningMusicChanged += listener_ListeningMusicChanged;
			listener.Start();
		}

		/// <summary>
		/// 曲が変わった (別スレッドから呼ばれるのでUIスレッドで処理する)
		/// </summary>
		internal void listener_ListeningMusicChanged(object sender, ListeningMusicChangedEventArgs e)
		{
			// BeginInvoke queues the work on the UI thread without blocking the listener's thread.
			BeginInvoke((MethodInvoker)delegate
			{
				music = e;
				// Empty fields are skipped: title "A", artist "" and album "C" show "A / C".
				labelMusic.Text = string.Join(" / ", new[] { e.Title, e.Artist, e.Album }.Where(s => s != ""));

				// 自動ツイートは曲が変わってから間隔が過ぎたときにする
				timerAuto.Stop();
				// An all-empty song only cancels the pending tweet; the interval is in seconds, so
				// 60 becomes 60000 ms.
				if (SettingsXml.Instance.auto && e.Title + e.Artist + e.Album != "")
				{
					timerAuto.Interval = (int)SettingsXml.Instance.interval * 1000;
					timerAuto.Start();
				}
			});
		}

		/// <summary>
		/// ツイートする文 (キーワードが合う条件付きテンプレート、なければ通常のテンプレート)
		/// </summary>
		internal static string MakeTweet(ListeningMusicChangedEventArgs m)
		{
			string template = SettingsXml.Instance.template;
			// In list order, the first keyword found in the title, artist or album wins; matching
			// is case-sensitive, and an empty keyword matches every song.
			foreach (ConditionItem item in SettingsXml.Instance.conditional_templates)
			{
				if (m.Title.Contains(item.keyword) || m.Artist.Contains(item.keyword) || m.Album.Contains(item.keyword))
				{
					template = item.template;
					break;
				}
			}
			// {0}, {1} and {2} become title, artist and album: "{0} - {1}" with "Song" and "Band"
			// gives "Song - Band".
			return string.Format(template, m.Title, m.Artist, m.Album);
		}

		/// <summary>
		/// 再生中の曲をツイートしてログに残す (失敗はバルーンチップで知らせる)
		/// </summary>
		private void Tweet(bool auto)
		{
			// The entry is built before posting, so a failed attempt is still logged with its time
			// and mode.
			var log = new LogItem { Date = DateTime.Now, Auto = auto };
			string error;
			try
			{
				log.Tweet = MakeTweet(music);
				string content = "";
				HttpStatusCode status = Program.twitterConnection.GetContent("POST",
					new Uri(TwitterConnectionOAuth.ApiRoot + "1/statuses/update.xml"),
					new Dictionary<string, string> { { "status", log.Tweet } }, ref content, null);
				if (status == HttpStatusCode.OK)
				{
					// The id from the XML reply is kept so that LogForm can later delete this
					// tweet.
					log.TweetID = XElement.Parse(content).Element("id").Value;
					log.Success = true;
				}
				// For a non-OK reply, the status name, such as Unauthorized, becomes the balloon
				// text.
				error = status.ToString();
			}
			catch (Exception e)
			{
				error = e.Message;
			}

			log.DeleteBtn = log.Success;
			LogSettingsManager.AddLog(log);
			if (logForm != null && !logForm.IsDisposed)
				logForm.ShowLog();
			if (!log.Success)
				notifyIcon1.ShowBalloonTip(0, "ツイートに失敗しました", error, ToolTipIcon.Error);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 開いているログは先に閉じて配置を書き戻させる
			if (logForm != null && !logForm.IsDisposed)
				logForm.Close();
			SettingsXml.Instance.bouds = this.Bounds;
			SettingsXml.Save();
			LogSettingsManager.Save();
			notifyIcon1.Visible = false;
			if (listener != null)
				listener.Dispose();
		}

		private void notifyIcon1_BalloonTipShown(object sender, EventArgs e)
		{
			BalloonTipVisible = true;
		}

		private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
		{
			BalloonTipVisible = false;
		}

		private void textBoxTemplate_TextChanged(object sender, EventArgs e)
		{
			SettingsXml.Instance.template = textBoxTemplate.Text;
		}

		private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			SettingsXml.Instance.get_mode = (GetMode)comboBoxMode.SelectedIndex;
			StartListener();
		}

		private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
		{
			SettingsXml.Instance.auto = checkBoxAuto.Checked;
			// Turning auto off cancels a pending tweet; turning it on waits for the next song
			// change to start the timer.
			if (!checkBoxAuto.Checked)
				timerAuto.Stop();
		}

		private void numericUpDownInterval_ValueChanged(object sender, EventArgs e)
		{
			// The new interval takes effect at the next song change, when the timer is set up
			// again.
			SettingsXml.Instance.interval = (uint)numericUpDownInterval.Value;
		}

		private void timerAuto_Tick(object sender, EventArgs e)
		{
			// Stopping first means each song change leads to at most one automatic tweet.
			timerAuto.Stop();
			Tweet(true);
		}

		private void buttonTweet_Click(object sender, EventArgs e)
		{
			Tweet(false);
		}

		private void buttonAuth_Click(object sender, EventArgs e)
		{
			using (var form = new AuthForm())
				form.ShowDialog(this);
		}

		private void buttonLog_Click(object sender, EventArgs e)
		{
			if (logForm == null || logForm.IsDisposed)
				logForm = new LogForm();
			logForm.Show(this);
			logForm.Activate();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			Program.ShowWiki("使い方");
		}
	}
}
