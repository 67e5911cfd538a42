using System;

namespace Belvetra.りすにんぐついったー
{
	/// <summary>
	/// 再生中の曲が変わったときに渡す情報
	/// </summary>
	public class ListeningMusicChangedEventArgs : EventArgs
	{
		public ListeningMusicChangedEventArgs(string title, string artist, string album)
		{
			Title = title;
			Artist = artist;
			Album = album;
		}

		/// <summary>
		/// 曲名
		/// </summary>
		public string Title { get; private set; }

		/// <summary>
		/// アーティスト
		/// </summary>
		public string Artist { get; private set; }

		/// <summary>
		/// アルバム
		/// </summary>
		public string Album { get; private set; }
	}
}
