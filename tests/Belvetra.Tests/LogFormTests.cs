using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belvetra.りすにんぐついったー;
using Xunit;
using static Belvetra.Tests.TestUtil;

namespace Belvetra.Tests
{
	public class LogFormTests
	{
		[Fact]
		public void ログ画面で削除すると代役から消え削除ボタンが無効になる()
		{
			SignIn();
			var log = TweetFromForm(new ListeningMusicChangedEventArgs("削除する曲", "歌手", "アルバム"));
			using (var form = new LogForm())
			{
				form.Show();
				var list = Find<ListView>(form, "listView1");
				// TweetFromForm appended the new log last, so the last row is the tweet just sent.
				list.Items[list.Items.Count - 1].Selected = true;
				var delete = Find<Button>(form, "buttonDelete");
				Assert.True(delete.Enabled);
				delete.PerformClick();
				Assert.False(delete.Enabled);
				form.Close();
			}
			Assert.False(log.DeleteBtn);
			Assert.Contains("deleted " + log.TweetID + " alice", File.ReadAllLines(Environment.GetEnvironmentVariable("TWITTER_STUB_OUT")));
		}

		[Fact]
		public void 最大件数を超えると古いログから消える()
		{
			// With a limit of two, adding "1", "2" and "3" must drop "1" and keep the newest two.
			LogSettingsManager.MaxCount = 2;
			LogSettingsManager.ShowMessage = false;
			try
			{
				foreach (string tweet in new[] { "1", "2", "3" })
					LogSettingsManager.AddLog(new LogItem { Tweet = tweet });
				Assert.Equal(new[] { "2", "3" }, LogSettingsManager.Log.Select(l => l.Tweet));
			}
			finally
			{
				// Restored because MaxCount is static and other tests in the run would see it.
				LogSettingsManager.MaxCount = 50;
			}
		}

		[Fact]
		public void 閉じると配置がlogs_xmlに保存され次に開くと同じになる()
		{
			// Removing the file makes Load start from defaults, so the later checks can only pass
			// if Close wrote a fresh logs.xml.
			File.Delete("logs.xml");
			LogSettingsManager.Load();
			LogSettingsManager.AddLog(new LogItem { Tweet = "保存" });
			using (var form = new LogForm())
			{
				form.Show();
				form.Bounds = new Rectangle(60, 70, 400, 350);
				Find<ListView>(form, "listView1").Columns[3].Width = 150;
				var split = Find<SplitContainer>(form, "splitContainer1");
				// Panel2's height equals Height minus SplitterDistance minus SplitterWidth, so
				// this leaves Panel2 100 pixels high, which is checked after reopening.
				split.SplitterDistance = split.Height - split.SplitterWidth - 100;
				form.Close();
			}

			var lines = File.ReadAllLines("logs.xml");
			Assert.StartsWith("<?xml version", lines[0]);
			Assert.StartsWith("<?xml-stylesheet ", lines[1]);

			// Reloads from disk, so the asserts below read the saved file and not the in-memory
			// values.
			LogSettingsManager.Load();
			Assert.Equal(new Rectangle(60, 70, 400, 350), LogSettingsManager.Bounds);
			Assert.Equal("保存", LogSettingsManager.Log.Last().Tweet);
			using (var form = new LogForm())
			{
				form.Show();
				Assert.Equal(150, Find<ListView>(form, "listView1").Columns[3].Width);
				Assert.Equal(100, Find<SplitContainer>(form, "splitContainer1").Panel2.Height);
				form.Close();
			}
		}
	}
}
