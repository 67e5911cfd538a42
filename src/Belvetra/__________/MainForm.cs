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

		public MainForm()
		{
			InitializeComponent();

			this.Icon = notifyIcon1.Icon = Properties.Resources.mainIco;
			this.Bounds = SettingsXml.Instance.bouds;
			textBoxTemplate.Text = SettingsXml.Instance.template;
			LogSettingsManager.Load();
		}

		/// <summary>
		/// 曲が変わった (別スレッドから呼ばれるのでUIスレッドで処理する)
		/// </summary>
		internal void listener_ListeningMusicChanged(object sender, ListeningMusicChangedEventArgs e)
		{
			BeginInvoke((MethodInvoker)delegate
			{
				music = e;
				labelMusic.Text = string.Join(" / ", new[] { e.Title, e.Artist, e.Album }.Where(s => s != ""));
			});
		}

		/// <summary>
		/// ツイートする文 (キーワードが合う条件付きテンプレート、なければ通常のテンプレート)
		/// </summary>
		internal static string MakeTweet(ListeningMusicChangedEventArgs m)
		{
			string template = SettingsXml.Instance.template;
			foreach (ConditionItem item in SettingsXml.Instance.conditional_templates)
			{
				if (m.Title.Contains(item.keyword) || m.Artist.Contains(item.keyword) || m.Album.Contains(item.keyword))
				{
					template = item.template;
					break;
				}
			}
			return string.Format(template, m.Title, m.Artist, m.Album);
		}

		/// <summary>
		/// 再生中の曲をツイートしてログに残す (失敗はバルーンチップで知らせる)
		/// </summary>
		private void Tweet(bool auto)
		{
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
					log.TweetID = XElement.Parse(content).Element("id").Value;
					log.Success = true;
				}
				error = status.ToString();
			}
			catch (Exception e)
			{
				error = e.Message;
			}

			log.DeleteBtn = log.Success;
			LogSettingsManager.AddLog(log);
			if (!log.Success)
				notifyIcon1.ShowBalloonTip(0, "ツイートに失敗しました", error, ToolTipIcon.Error);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SettingsXml.Instance.bouds = this.Bounds;
			SettingsXml.Save();
			LogSettingsManager.Save();
			notifyIcon1.Visible = false;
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

		private void buttonTweet_Click(object sender, EventArgs e)
		{
			Tweet(false);
		}

		private void buttonAuth_Click(object sender, EventArgs e)
		{
			using (var form = new AuthForm())
				form.ShowDialog(this);
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			Program.ShowWiki("使い方");
		}
	}
}
