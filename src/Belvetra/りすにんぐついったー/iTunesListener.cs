/*
 * Polls the iTunes COM application once a second and raises ListeningMusicChanged when the current
 * track's title, artist or album differ from the last values raised. The constructor creates the
 * COM object and hooks the timer, but polling starts only after Start or Enable = true. A
 * COMException during a poll shows a tray balloon instead of propagating. Dispose disposes the
 * timer and releases the iTunes COM object.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.InteropServices;
namespace Belvetra.りすにんぐついったー
{
	public class iTunesListener:IMusicDataListener, IDisposable
	{

	    public event EventHandler<ListeningMusicChangedEventArgs> ListeningMusicChanged;
	    public dynamic iTunes;
	    System.Timers.Timer LoopTimer = new System.Timers.Timer(1000.0);

        ListeningMusicChangedEventArgs old;

		public iTunesListener()
		{
		    // Passing true makes GetTypeFromProgID throw when the ProgID is not registered, so
		    // construction fails instead of leaving iTunes null.
		    iTunes = Activator.CreateInstance(Type.GetTypeFromProgID("iTunes.Application", true));
            LoopTimer.Elapsed += timer_Elapsed;
            
		}

        // Elapsed runs on the thread pool and does not wait for the previous tick, so ticks take
        // turns on old.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Declared outside the try so finally can release the track even when reading its
            // fields throws.
            dynamic track = null;
            try
            {
                track = iTunes.CurrentTrack;
                // With nothing playing the song is blank, so blanks are raised once, like any change.
                string title = "", artist = "", album = "";
                if (track != null)
                {
                    title = track.Name;
                    artist = track.Artist;
                    album = track.Album;
                }

                // old is null before the first raise, so the first successful poll always raises.
                if (old == null || (old.Title != title) || (old.Artist != artist) || (old.Album != album))
                {
                    var m = new ListeningMusicChangedEventArgs(title, artist, album);
                    OnListeningMusicChanged(m);
                    old = m;
                }
            }
            catch (COMException)
            {
                // Checking visibility keeps a run of failing once-a-second polls from re-showing
                // the balloon on every tick.
                if (!Program.m_form.BalloonTipVisible)
                    Program.m_form.notifyIcon1.ShowBalloonTip(
                        0,
                        "",
                        "iTunesとの通信に失敗しました。でも気にしないで♪",
                        ToolTipIcon.None
                    );
            }
            finally
            {
                // Releasing each poll's track object stops every tick from holding its own
                // reference into iTunes.
                if (track != null)
                    Marshal.FinalReleaseComObject(track);
            }
        }

	    protected void OnListeningMusicChanged(ListeningMusicChangedEventArgs e)
        {
            if (ListeningMusicChanged != null)
                ListeningMusicChanged(this, e);
        }

	    public bool Enable
	    {
	        get { return LoopTimer.Enabled; }
	        set { LoopTimer.Enabled = value; }
	    }

	    public void Start()
	    {
	        LoopTimer.Start();
	    }

	    public void Stop()
	    {
	        LoopTimer.Stop();
	    }

	    public void Dispose()
	    {
	        LoopTimer.Dispose();

	        if (iTunes != null)
	            Marshal.FinalReleaseComObject(iTunes);
	    }
	}
}
