using System;
using System.Windows.Forms;

namespace Belvetra.りすにんぐついったー
{
	/// <summary>
	/// 再生中の曲を取得する方法
	/// </summary>
	public enum GetMode
	{
		/// <summary>
		/// Windows Live Messenger (歌詞メタデータ)
		/// </summary>
		LiveMessenger,

		/// <summary>
		/// iTunes
		/// </summary>
		iTunes
	}

	/// <summary>
	/// Implementations are disposable, so the owner must call Dispose when switching between
	/// GetMode sources.
	/// </summary>
	internal interface IMusicDataListener : IDisposable
	{
		event EventHandler<ListeningMusicChangedEventArgs> ListeningMusicChanged;

		void Start();

		void Stop();

		bool Enable { get; set; }
	}
}
