/*
 * Adapts MsnCommandListener to IMusicDataListener by forwarding only Music commands, turning their
 * data fields into ListeningMusicChangedEventArgs. Start, Stop and Enable pass straight through to
 * the wrapped listener, and Dispose stops it first if it is still enabled.
 */
using System;

namespace Belvetra.りすにんぐついったー
{
	/// <summary>
	/// Windows Live Messenger 宛ての通知 (Music) から再生中の曲を取得する
	/// </summary>
	internal class MsnMusicListener : IMusicDataListener
	{
		public event EventHandler<ListeningMusicChangedEventArgs> ListeningMusicChanged;

		private MsnCommandListener listener = new MsnCommandListener();

		public MsnMusicListener()
		{
			listener.ReceiveMsnCommand += listener_ReceiveMsnCommand;
		}

		private void listener_ReceiveMsnCommand(MsnCommandListener.ReceiveMsnCommandEventArgs e)
		{
			if (e.Category != MsnCommandListener.ReceiveMsnCommandEventArgs.CommandCategory.Music)
				return;

			// Datas[0..2] = 曲名, アーティスト, アルバム (無効のときや足りないものは空)
			string[] datas = e.Enable ? e.Datas : new string[0];
			// Missing fields read as empty; when Enable is false all three are empty, which
			// MainForm treats as no song.
			Func<int, string> data = i => i < datas.Length ? datas[i] : "";
			if (ListeningMusicChanged != null)
				ListeningMusicChanged(this, new ListeningMusicChangedEventArgs(data(0), data(1), data(2)));
		}

		public bool Enable
		{
			get { return listener.Enable; }
			set { listener.Enable = value; }
		}

		public void Start()
		{
			listener.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		public void Dispose()
		{
			if (listener.Enable)
				listener.Stop();
			listener.Dispose();
		}
	}
}
