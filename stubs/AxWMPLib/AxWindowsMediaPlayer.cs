// Stand-in for the Windows Media Player ActiveX control (AxWMPLib), a device that can't be had
// here. Only the members PlayForm calls. Setting URL fetches the address (so a wrong one fails),
// the duration follows the byte count at 128 kbit/s, currentPosition follows the clock, and
// PlayStateChange reports 3 (playing) and 8 (ended) from a timer on the UI thread. No sound is made.
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class WMPMedia
    {
        public double duration { get; internal set; }
    }

    public class WMPControls
    {
        readonly AxWindowsMediaPlayer player;

        internal WMPControls(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public double currentPosition
        {
            get { return player.Position; }
        }

        public void play()
        {
            player.Play();
        }

        public void stop()
        {
            player.Stop();
        }
    }

    public class AxWindowsMediaPlayer : Control
    {
        const double BytesPerSecond = 16000;
        readonly Timer clock = new Timer();
        string url;
        bool loaded, playing;
        int pendingState;
        DateTime started;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new WMPControls(this);
            currentMedia = new WMPMedia();
            clock.Interval = 100;
            clock.Tick += Tick;
            clock.Start();
        }

        public WMPControls Ctlcontrols { get; private set; }

        public WMPMedia currentMedia { get; private set; }

        /// <summary>Setting it loads the media and starts it, as the control's autoStart does.</summary>
        public string URL
        {
            get { return url; }
            set
            {
                Stop();
                url = value;
                currentMedia = new WMPMedia();
                loaded = false;
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(value);
                    request.Proxy = null;
                    request.Timeout = 10000;
                    long count = 0;
                    using (WebResponse response = request.GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    {
                        byte[] buffer = new byte[65536];
                        int n;
                        while ((n = stream.Read(buffer, 0, buffer.Length)) > 0) count += n;
                    }
                    currentMedia.duration = count / BytesPerSecond;
                    loaded = true;
                    Play();
                }
                catch (Exception)
                {
                    pendingState = 10;
                }
            }
        }

        internal double Position
        {
            get { return playing ? Math.Min(currentMedia.duration, (DateTime.Now - started).TotalSeconds) : 0; }
        }

        internal void Play()
        {
            if (loaded && !playing)
            {
                started = DateTime.Now;
                playing = true;
                pendingState = 3;
            }
        }

        internal void Stop()
        {
            playing = false;
        }

        void Tick(object sender, EventArgs e)
        {
            if (playing && Position >= currentMedia.duration)
            {
                playing = false;
                pendingState = 8;
            }
            int state = pendingState;
            pendingState = 0;
            if (state != 0 && PlayStateChange != null)
            {
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent(state));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) clock.Dispose();
            base.Dispose(disposing);
        }
    }
}
