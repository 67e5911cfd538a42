/*
 * Tests MainForm startup, saving its bounds to settings.xml, and automatic tweeting of songs
 * announced through a window-message notification. Test parallelization is switched off for the
 * assembly because every test shares static settings, log state and files.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Belvetra.りすにんぐついったー;
using Xunit;
using static Belvetra.Tests.TestUtil;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belvetra.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void 起動するとアイコンが付き閉じると位置が保存される()
		{
			File.Delete("settings.xml");
			using (var form = new MainForm())
			{
				form.Show();
				Assert.NotNull(form.notifyIcon1.Icon);
				Assert.Equal(16, form.Icon.Width);
				form.Bounds = new Rectangle(70, 80, 364, 156);
				form.Close();
			}

			// The element name "bouds" is matched exactly as settings.xml writes it.
			var bouds = XDocument.Load("settings.xml").Root.Element("bouds");
			Assert.Equal("70", bouds.Element("X").Value);
			Assert.Equal("80", bouds.Element("Y").Value);
		}

		[Fact]
		public void 自動ツイートがオンなら通知の曲を間隔の後にツイートしオフならしない()
		{
			SignIn();
			SettingsXml.Instance.get_mode = GetMode.LiveMessenger;
			// A one-unit interval keeps the wait for the automatic tweet well inside WaitUntil's
			// five seconds.
			SettingsXml.Instance.interval = 1;
			foreach (bool auto in new[] { true, false })
			{
				SettingsXml.Instance.auto = auto;
				using (var form = new MainForm())
				{
					form.Show();
					var last = LogSettingsManager.Log.LastOrDefault();
					// Reads the private listener field by reflection so the test sends a
					// notification only after the listener is running.
					var listener = (IMusicDataListener)typeof(MainForm)
						.GetField("listener", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					Assert.True(WaitUntil(() => listener.Enable));

					// The "1" after "Music" marks the song as playing; the placeholders are
					// followed by title, artist and album.
					Send(@"\0Music\01\0{0} - {1}\0自動\0歌手\0アルバム\0");
					Assert.True(WaitUntil(() => Find<Label>(form, "labelMusic").Text == "自動 / 歌手 / アルバム"));
					// With auto on, a new log must appear; with auto off, WaitUntil times out and
					// returns false, which matches auto.
					Assert.Equal(auto, WaitUntil(() => LogSettingsManager.Log.LastOrDefault() != last));
					form.Close();
				}
				if (auto)
				{
					var log = LogSettingsManager.Log.Last();
					Assert.True(log.Success && log.Auto);
					Assert.Equal("listening: 自動 / 歌手 #TwitMusic", log.Tweet);
				}
			}
		}
	}
}
