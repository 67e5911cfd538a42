/*
 * Checks that MsnMusicListener raises ListeningMusicChanged for "Music" notifications, gives empty
 * fields when the playing flag is 0, and starts again after Stop. Events arrive on another thread
 * and are collected in a BlockingCollection.
 */
using System.Collections.Concurrent;
using Belvetra.りすにんぐついったー;
using Xunit;
using static Belvetra.Tests.TestUtil;

namespace Belvetra.Tests
{
	public class MsnMusicListenerTests
	{
		[Fact]
		public void 通知の曲が届き無効なら空になり止めてもまた始められる()
		{
			var received = new BlockingCollection<ListeningMusicChangedEventArgs>();
			ListeningMusicChangedEventArgs music;
			using (var listener = new MsnMusicListener())
			{
				listener.ListeningMusicChanged += (sender, e) => received.Add(e);
				// Two passes check that Start works again after Stop on the same instance.
				for (int i = 0; i < 2; i++)
				{
					listener.Start();
					Assert.True(WaitUntil(() => listener.Enable));

					// The "Games" notification goes first, so the next item taken must be the
					// music one; if it raised an event, the asserts below would fail.
					Send(@"\0Games\01\0{0}\0ゲーム\0");
					Send(@"\0Music\01\0{0} - {1}\0曲名\0歌手\0アルバム\0");
					Assert.True(received.TryTake(out music, 5000));
					Assert.Equal(new[] { "曲名", "歌手", "アルバム" }, new[] { music.Title, music.Artist, music.Album });

					// Flag 0 means stopped, so the event must carry empty title, artist and album.
					Send(@"\0Music\00\0{0} - {1}\0曲名\0歌手\0アルバム\0");
					Assert.True(received.TryTake(out music, 5000));
					Assert.Equal(new[] { "", "", "" }, new[] { music.Title, music.Artist, music.Album });

					listener.Stop();
					Assert.True(WaitUntil(() => !listener.Enable));
				}
			}
		}
	}
}
