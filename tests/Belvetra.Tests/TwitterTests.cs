using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Belvetra.りすにんぐついったー;
using Xunit;
using static Belvetra.Tests.TestUtil;

namespace Belvetra.Tests
{
	public class TwitterTests
	{
		static readonly string AccessTokenUrl = TwitterConnectionOAuth.ApiRoot + "oauth/access_token";

		[Fact]
		public void 認証してツイートすると代役が受けたIDでログに残る()
		{
			SignIn();
			Assert.Equal(User, Program.twitterConnection.AuthUsername);
			var settings = XDocument.Load("settings.xml").Root;
			// Sign-in must have saved the new access token to settings.xml.
			Assert.Equal(Program.twitterConnection.AccessToken, settings.Element("accessToken").Value);

			// 再起動: 保存したトークンで接続し直す
			Connect();
			var log = TweetFromForm(new ListeningMusicChangedEventArgs("さくら (独唱)!*'", "歌手", "アルバム"));

			Assert.True(log.Success);
			Assert.True(log.DeleteBtn);
			Assert.False(log.Auto);
			Assert.Equal("listening: さくら (独唱)!*' / 歌手 #TwitMusic", log.Tweet);
			Assert.Contains("stored " + log.TweetID + " alice: " + log.Tweet,
				File.ReadAllLines(Environment.GetEnvironmentVariable("TWITTER_STUB_OUT")));
		}

		[Fact]
		public void 間違ったパスワードや空のユーザー名では認証できない()
		{
			var twitter = Connect();
			Assert.False(twitter.Authenticate(AccessTokenUrl, User, "wrong"));
			// Empty and null usernames return false in Authenticate before any request is made.
			Assert.False(twitter.Authenticate(AccessTokenUrl, "", Password));
			Assert.False(twitter.Authenticate(AccessTokenUrl, null, Password));
		}

		[Fact]
		public void ツイートに失敗すると失敗としてログに残る()
		{
			var music = new ListeningMusicChangedEventArgs("曲", "歌手", "アルバム");
			// Empty tokens make SendSigned leave out oauth_token, so this tweet goes out unsigned
			// by any user and must be logged as a failure with no delete button.
			Connect().Initialize("YOUR_CONSUMER_KEY", "YOUR_CONSUMER_SECRET", "", "", "");
			var unsigned = TweetFromForm(music);
			Assert.False(unsigned.Success);
			Assert.False(unsigned.DeleteBtn);

			SignIn();
			// A template of "{3}" is expected to make the tweet fail as well; the default template
			// is restored afterwards.
			SettingsXml.Instance.template = "{3}";
			try
			{
				Assert.False(TweetFromForm(music).Success);
			}
			finally
			{
				SettingsXml.Instance.template = "listening: {0} / {1} #TwitMusic";
			}
		}

		[Fact]
		public void キーワードが合う条件付きテンプレートが優先される()
		{
			SettingsXml.Instance.conditional_templates.Add(new ConditionItem { keyword = "アニメ", template = "{2} の {0}" });
			try
			{
				// The keyword "アニメ" appears in the album "アニメ曲集", so "{2} の {0}" gives "アニメ曲集 の
				// 主題歌"; the second song has no match and falls back to the default template.
				Assert.Equal("アニメ曲集 の 主題歌", MainForm.MakeTweet(new ListeningMusicChangedEventArgs("主題歌", "歌手", "アニメ曲集")));
				Assert.Equal("listening: 曲 / 歌手 #TwitMusic", MainForm.MakeTweet(new ListeningMusicChangedEventArgs("曲", "歌手", "アルバム")));
			}
			finally
			{
				SettingsXml.Instance.conditional_templates.Clear();
			}
		}
	}
}
