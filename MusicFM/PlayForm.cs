using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Menuconfig;
using SerializerDeserialize;
using MusicFM.ClassFolder;
using MusicFM.ControlFolder;
using MusicFM.ListFolder;
using MusicFM.LyricsFolder;
using MusicFM.PlayFolder;
using MusicFM.TheinterfaceFolder;

namespace MusicFM
{
    /// <summary>
    /// 主窗口: the header, the channel lists over the player area, and playback.
    /// </summary>
    public class PlayForm : Form
    {
        /// <summary>
        /// 当前播放的歌曲
        /// </summary>
        public static bauduzClass currentPlay;

        /// <summary>
        /// Matches [mm:ss] and [mm:ss.xx] tags. Minutes may exceed 59.
        /// </summary>
        private static readonly Regex lrcTime = new Regex(@"\[(?'m'\d+):(?'s'\d+(\.\d+)?)\]");
        private XmlOp xmlOp = new XmlOp();
        private ShareMem myShareMem = new ShareMem();
        private PlayInterface provider;
        /// <summary>
        /// Non-null only while favourites are playing; provider is null then. favouriteIndex is the
        /// position of the favourite playing.
        /// </summary>
        private List<bauduzClass> favourites;
        private int favouriteIndex;
        /// <summary>
        /// Sorted by time. lrc.LrcWidths holds each line's pixel width at the same index.
        /// </summary>
        private List<KeyValuePair<double, string>> lrcLines = new List<KeyValuePair<double, string>>();
        internal LrcClass lrc = new LrcClass();

        public PlayForm()
        {
            InitializeComponent();
            this.topControlNew1.SetSkin += this.channelControl1.SetSkin;
        }

        /// <summary>
        /// "-s" is the start at boot (SetBoot through StartupItems, which joins its arguments with
        /// commas): the window starts minimized.
        /// </summary>
        public PlayForm(string[] args) : this()
        {
            // Joining and then splitting on commas finds "-s" both as its own argument and inside
            // one like "x,-s".
            if (Array.IndexOf(string.Join(",", args).Split(','), "-s") >= 0)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadChannels();
            foreach (bauduzClass song in xmlOp.GetCollection().Values)
            {
                channelControl1.AddCollection("收藏列表", new ItemClass { ID = -1, ItemText = song.Song.Title, Url = song.Song.Title });
            }
            // A second instance reads this handle and sends its messages to it.
            myShareMem.Init("MusicFMdata", 128);
            // The handle is written as decimal UTF-16 text: at most 20 characters, 40 bytes, well
            // inside the 128 reserved.
            myShareMem.Write(Encoding.Unicode.GetBytes(this.Handle.ToString()));
            topControlNew1.SetSkin(1);
            topControlNew1.SetTopState(1);
        }

        /// <summary>
        /// 频道列表: Channels.xml beside the program, a button per provider with its groups.
        /// </summary>
        private void LoadChannels()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities in Channels.xml are not fetched.
            doc.XmlResolver = null;
            doc.Load(System.IO.Path.Combine(Application.StartupPath, "Channels.xml"));
            foreach (XmlElement button in doc.SelectNodes("channels/button"))
            {
                string name = button.GetAttribute("name");
                channelControl1.UPButton(name, button.GetAttribute("text"));
                foreach (XmlElement group in button.SelectNodes("group"))
                {
                    TopItemClass top = new TopItemClass { ItemText = group.GetAttribute("text") };
                    foreach (XmlElement channel in group.SelectNodes("channel"))
                    {
                        // A missing or non-numeric id throws, and the exception leaves OnLoad.
                        top.Add(new ItemClass { ID = Convert.ToInt32(channel.GetAttribute("id")), ItemText = channel.GetAttribute("name"), Url = channel.GetAttribute("url") });
                    }
                    channelControl1.Add(name, top);
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Win32.WM_COPYDATA)
            {
                Win32.COPYDATASTRUCT cds = (Win32.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(Win32.COPYDATASTRUCT));
                // "-t" is the only copied string that shows the window.
                if (cds.lpData == "-t")
                {
                    ShowWindow();
                }
            }
            else if (m.Msg == 0x590)
            {
                ShowWindow();
            }
            // Base handling still runs for every message, including the ones handled above.
            base.WndProc(ref m);
        }

        private void ShowWindow()
        {
            this.Show();
            // A minimized window is restored before it is activated, or Activate would leave it
            // minimized.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
            this.BringToFront();
        }

        #region 标题栏
        private void topControlNew1_TopMouseClick(object sender, MouseEventArgs e)
        {
            this.TopMost = !this.TopMost;
            topControlNew1.isBtnTop = this.TopMost;
        }

        private void topControlNew1_MinimizeMouseClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void topControlNew1_CloseMouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void topControlNew1_PreMouseClick(object sender, MouseEventArgs e)
        {
            channelControl1.Start(false, 10);
            topControlNew1.SetTopState(2);
        }

        private void topControlNew1_NextMouseClick(object sender, MouseEventArgs e)
        {
            channelControl1.Start(true, 10);
            topControlNew1.SetTopState(1);
        }

        private void topControlNew1_FeedbackMouseClick(object sender, MouseEventArgs e)
        {
            OpenUrl("http://stats.example/");
        }

        private void topControlNew1_BtnSetMouseClick(object sender, MouseEventArgs e)
        {
            BuildMenu().Show((Control)sender, e.Location);
        }

        /// <summary>
        /// 设置菜单: the entries of the menu file StartupItems fetched (its name is MenumdConfig.dat's
        /// Text); no file gives an empty menu.
        /// </summary>
        internal ContextMenuStrip BuildMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            try
            {
                Deserializeclass deserialize = new Deserializeclass();
                Config md = (Config)deserialize.PathDeserialize(Application.StartupPath + "\\MenumdConfig.dat");
                BindingList<Menuconfig.Menuconfig> items = (BindingList<Menuconfig.Menuconfig>)deserialize.PathDeserialize(Application.StartupPath + "\\" + md.Text);
                foreach (Menuconfig.Menuconfig item in items)
                {
                    // Each menu entry's handler captures its own item's address.
                    string url = item.Url;
                    menu.Items.Add(item.Text, item.Icon, (s, a) => OpenUrl(url));
                }
            }
            catch (Exception)
            {
            }
            return menu;
        }

        private static void OpenUrl(string url)
        {
            try
            {
                // Opens the address with the shell's default handler. Failures are ignored.
                Process.Start(url);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 播放
        private void channelControl1_SelectChanged(object sender, OptionsClass e)
        {
            if (e.Item == null)
            {
                return;
            }
            if (channelControl1.SelectButtonName == "Collection")
            {
                // Favourites play in the order PlayList.xml holds them, from the one clicked on.
                favourites = new List<bauduzClass>(xmlOp.GetCollection().Values);
                // One before the clicked song, because PlayNext advances first. For example,
                // clicked at 3 gives 2, and favourite 3 plays. Favourites are matched by title
                // only.
                favouriteIndex = favourites.FindIndex(f => f.Song.Title == e.Item.Url) - 1;
                provider = null;
            }
            else
            {
                favourites = null;
                // A label Typematching does not know leaves provider null, and PlayNext then does
                // nothing.
                provider = Typematching.matching(channelControl1.SelectButtonText, e.Item.ID.ToString(), e.Item.Url, e.Item.ItemText);
            }
            PlayNext();
        }

        /// <summary>
        /// 下一首: the provider's next song, skipping disliked ones, or the next favourite. A song
        /// handed back again after it was skipped means the provider has nothing else.
        /// </summary>
        internal void PlayNext()
        {
            // Stopped first, so a failed fetch leaves nothing playing rather than the old song.
            player.Ctlcontrols.stop();
            if (favourites != null)
            {
                if (favourites.Count > 0)
                {
                    // Wraps, so the first favourite follows the last. An index of -1 becomes 0.
                    favouriteIndex = (favouriteIndex + 1) % favourites.Count;
                    Play(favourites[favouriteIndex]);
                }
                return;
            }
            if (provider == null)
            {
                return;
            }
            // Addresses of disliked songs seen in this call. A provider that hands one back again
            // ends the loop instead of spinning.
            List<string> skipped = new List<string>();
            while (true)
            {
                bauduzClass song = null;
                try
                {
                    // Order matters: GetURL moves to the next song and the other calls describe
                    // it. LRCURL here holds the lyrics text from GetLRC, not a link.
                    song = new bauduzClass { URL = provider.GetURL(), ImgURL = provider.GetImgURL(), LRCURL = provider.GetLRC(), Song = provider.GetSongClass() };
                }
                catch (Exception)
                {
                }
                if (song == null || string.IsNullOrEmpty(song.URL) || song.Song == null || skipped.Contains(song.URL))
                {
                    lblTitle.Text = "无法获取歌曲,请换个频道";
                    lblArtist.Text = lblAlbum.Text = lblSource.Text = "";
                    return;
                }
                // Dislikes are matched by title and artist.
                if (!xmlOp.CheckDislike(song.Song.Title, song.Song.Name))
                {
                    Play(song);
                    return;
                }
                skipped.Add(song.URL);
            }
        }

        private void Play(bauduzClass song)
        {
            currentPlay = song;
            lblTitle.Text = song.Song.Title;
            lblArtist.Text = song.Song.Name;
            lblAlbum.Text = song.Song.Album;
            lblSource.Text = song.Song.Source;
            // Cleared first, so a missing or failed cover never leaves the previous one showing.
            picCover.Image = null;
            if (!string.IsNullOrEmpty(song.ImgURL))
            {
                try
                {
                    picCover.LoadAsync(song.ImgURL);
                }
                catch (Exception)
                {
                }
            }
            // Lyrics are set before playback starts, so the timer never pairs the old lines with
            // the new song.
            SetLyrics(song.LRCURL);
            player.URL = song.URL;
            player.Ctlcontrols.play();
        }

        private void player_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // 8: the song has ended.
            if (e.newState == 8)
            {
                // Queued rather than called, so the next song starts after this event handler has
                // returned.
                this.BeginInvoke(new MethodInvoker(PlayNext));
            }
        }

        private void btnNext_MouseClick(object sender, MouseEventArgs e)
        {
            PlayNext();
        }

        private void btnLike_MouseClick(object sender, MouseEventArgs e)
        {
            if (currentPlay == null)
            {
                return;
            }
            OptionsClass o = channelControl1.NewCollection();
            if (o.Item != null)
            {
                // IsItem chooses between adding the current song and removing it by title.
                if (o.IsItem)
                {
                    xmlOp.CreateSongElement(currentPlay);
                }
                else
                {
                    xmlOp.RemoveCollectionChild(currentPlay.Song.Title);
                }
            }
        }

        private void btnDislike_MouseClick(object sender, MouseEventArgs e)
        {
            if (currentPlay == null)
            {
                return;
            }
            // Recorded before PlayNext, so the dislike check there already skips this song.
            xmlOp.CreateDeleteElement(currentPlay);
            PlayNext();
        }

        private void channelControl1_DeleteChanged(object sender, OptionsClass e)
        {
            // The list item's Url holds the song title, as set in OnLoad.
            xmlOp.RemoveCollectionChild(e.Item.Url);
            e.TopItem.Remove(e.Item);
            channelControl1.RefreshScroll();
        }
        #endregion

        #region 歌词
        /// <summary>
        /// Parses LRC text into lines sorted by time; a line with several [mm:ss.xx] tags appears at each.
        /// </summary>
        internal static List<KeyValuePair<double, string>> ParseLrc(string text)
        {
            List<KeyValuePair<double, string>> lines = new List<KeyValuePair<double, string>>();
            if (string.IsNullOrEmpty(text))
            {
                return lines;
            }
            foreach (string line in text.Split('\n'))
            {
                // A line's words are the line with every tag removed. A line with no tags adds
                // nothing.
                string words = lrcTime.Replace(line, "").Trim();
                foreach (Match m in lrcTime.Matches(line))
                {
                    // For example, [01:02.50] gives 62.5 seconds. The invariant culture keeps '.'
                    // as the decimal point whatever the system locale.
                    double time = Convert.ToInt32(m.Groups["m"].Value) * 60 + double.Parse(m.Groups["s"].Value, CultureInfo.InvariantCulture);
                    lines.Add(new KeyValuePair<double, string>(time, words));
                }
            }
            lines.Sort((a, b) => a.Key.CompareTo(b.Key));
            return lines;
        }

        internal void SetLyrics(string text)
        {
            lrcLines = ParseLrc(text);
            List<int> widths = new List<int>();
            foreach (KeyValuePair<double, string> line in lrcLines)
            {
                // Measured once per song in the lyric font, so drawing and centring need no
                // further measuring.
                widths.Add(TextRenderer.MeasureText(line.Value, lyricBox.Font).Width);
            }
            // ClearLyric sets DrawIndex to -1, so the next tick draws from the new lines.
            ClearLyric();
            lrc.LrcWidths = widths;
        }

        private void ClearLyric()
        {
            if (lrc.ImgBG != null) lrc.ImgBG.Dispose();
            if (lrc.ImgMask != null) lrc.ImgMask.Dispose();
            lrc.ImgBG = lrc.ImgMask = null;
            lrc.IsimgBG = false;
            lrc.DrawIndex = -1;
            lrc.LrcText = "";
            lrc.MaskWidth = 0;
            lyricBox.Invalidate();
        }

        /// <summary>
        /// Moves the lyric line to the position (seconds): the line whose time has come, drawn in
        /// both colours, and the sung part growing from its time to the next line's.
        /// </summary>
        internal void UpdateLyric(double position)
        {
            int index = -1;
            // Finds the last line whose time has come. Lines are sorted, so the scan stops at the
            // first later one.
            for (int n = 0; n < lrcLines.Count && lrcLines[n].Key <= position; n++)
            {
                index = n;
            }
            if (index < 0)
            {
                if (lrc.DrawIndex != -1) ClearLyric();
                return;
            }
            int width = lrc.LrcWidths[index];
            // Bitmaps are rebuilt only when the line changes. Between changes only MaskWidth
            // moves.
            if (index != lrc.DrawIndex)
            {
                ClearLyric();
                lrc.DrawIndex = index;
                lrc.LrcText = lrcLines[index].Value;
                lrc.ImgBG = DrawLine(lrc.LrcText, width, Color.FromArgb(76, 76, 76));
                lrc.ImgMask = DrawLine(lrc.LrcText, width, Color.FromArgb(0, 160, 60));
                lrc.IsimgBG = true;
                // Centred: a 170-pixel line in the 270-pixel box starts at x 50.
                lrc.P = new Point((lyricBox.Width - width) / 2, 0);
            }
            double start = lrcLines[index].Key;
            // The last line runs until the end of the song.
            double end = index + 1 < lrcLines.Count ? lrcLines[index + 1].Key : player.currentMedia.duration;
            // The share of the line's time already passed, capped at 1. A line at 10 s with the
            // next at 14 s is half sung at 12 s. Equal times show the whole line as sung.
            lrc.MaskWidth = end > start ? (int)(width * Math.Min(1.0, (position - start) / (end - start))) : width;
            lyricBox.Invalidate();
        }

        private CreateDC DrawLine(string text, int width, Color color)
        {
            CreateDC dc = new CreateDC(width, lyricBox.Height);
            TextRenderer.DrawText(dc.G, text, lyricBox.Font, new Rectangle(0, 0, width, lyricBox.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            return dc;
        }

        private void lrcTimer_Tick(object sender, EventArgs e)
        {
            // Every 100 ms, the lyric follows the player's position in seconds.
            UpdateLyric(player.Ctlcontrols.currentPosition);
        }

        private void lyricBox_Paint(object sender, PaintEventArgs e)
        {
            if (lrc.IsimgBG && lrc.ImgBG != null)
            {
                e.Graphics.DrawImage(lrc.ImgBG.Bmp, lrc.P);
                int h = lrc.ImgMask.Bmp.Height;
                // Only the left MaskWidth pixels of the green copy are drawn over the grey one.
                e.Graphics.DrawImage(lrc.ImgMask.Bmp, new Rectangle(lrc.P.X, lrc.P.Y, lrc.MaskWidth, h), new Rectangle(0, 0, lrc.MaskWidth, h), GraphicsUnit.Pixel);
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        internal TopControlNew topControlNew1;
        internal ChannelControl channelControl1;
        internal PictureBox picCover;
        internal Label lblTitle;
        internal Label lblArtist;
        internal Label lblAlbum;
        internal Label lblSource;
        internal Panel lyricBox;
        internal PlayCtrBtn btnNext;
        internal PlayCtrBtn btnLike;
        internal PlayCtrBtn btnDislike;
        internal AxWMPLib.AxWindowsMediaPlayer player;
        private Timer lrcTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topControlNew1 = new TopControlNew();
            this.channelControl1 = new ChannelControl();
            this.picCover = new PictureBox();
            this.lblTitle = new Label();
            this.lblArtist = new Label();
            this.lblAlbum = new Label();
            this.lblSource = new Label();
            this.lyricBox = new Panel();
            this.btnNext = new PlayCtrBtn();
            this.btnLike = new PlayCtrBtn();
            this.btnDislike = new PlayCtrBtn();
            this.player = new AxWMPLib.AxWindowsMediaPlayer();
            this.lrcTimer = new Timer(this.components);
            this.SuspendLayout();
            // 
            // topControlNew1
            // 
            this.topControlNew1.Location = new Point(0, 0);
            this.topControlNew1.Name = "topControlNew1";
            this.topControlNew1.Size = new Size(270, 34);
            this.topControlNew1.TopMouseClick += new MouseEventHandler(this.topControlNew1_TopMouseClick);
            this.topControlNew1.MinimizeMouseClick += new MouseEventHandler(this.topControlNew1_MinimizeMouseClick);
            this.topControlNew1.CloseMouseClick += new MouseEventHandler(this.topControlNew1_CloseMouseClick);
            this.topControlNew1.PreMouseClick += new MouseEventHandler(this.topControlNew1_PreMouseClick);
            this.topControlNew1.NextMouseClick += new MouseEventHandler(this.topControlNew1_NextMouseClick);
            this.topControlNew1.FeedbackMouseClick += new MouseEventHandler(this.topControlNew1_FeedbackMouseClick);
            this.topControlNew1.BtnSetMouseClick += new MouseEventHandler(this.topControlNew1_BtnSetMouseClick);
            // 
            // channelControl1
            // 
            this.channelControl1.Location = new Point(0, 34);
            this.channelControl1.Name = "channelControl1";
            this.channelControl1.Size = new Size(270, 346);
            this.channelControl1.SelectChanged += new SelectChangeddelegate(this.channelControl1_SelectChanged);
            this.channelControl1.DeleteChanged += new SelectChangeddelegate(this.channelControl1_DeleteChanged);
            // 
            // picCover
            // 
            this.picCover.Location = new Point(15, 54);
            this.picCover.Size = new Size(100, 100);
            this.picCover.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCover.BackColor = Color.Gainsboro;
            // 
            // song labels
            // 
            this.lblTitle.Location = new Point(125, 58);
            this.lblTitle.Size = new Size(140, 22);
            this.lblTitle.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.lblArtist.Location = new Point(125, 84);
            this.lblArtist.Size = new Size(140, 20);
            this.lblAlbum.Location = new Point(125, 106);
            this.lblAlbum.Size = new Size(140, 20);
            this.lblSource.Location = new Point(125, 128);
            this.lblSource.Size = new Size(140, 20);
            this.lblSource.ForeColor = Color.Gray;
            // 
            // lyricBox
            // 
            this.lyricBox.Location = new Point(0, 190);
            this.lyricBox.Size = new Size(270, 30);
            this.lyricBox.Font = new Font("宋体", 11F);
            this.lyricBox.Paint += new PaintEventHandler(this.lyricBox_Paint);
            // 
            // btnNext, btnLike, btnDislike
            // 
            this.btnLike.ButtonText = "收藏";
            this.btnLike.Location = new Point(15, 260);
            this.btnLike.Size = new Size(70, 28);
            this.btnLike.BackColor = Color.Gainsboro;
            this.btnLike.MouseClick += new MouseEventHandler(this.btnLike_MouseClick);
            this.btnDislike.ButtonText = "不喜欢";
            this.btnDislike.Location = new Point(100, 260);
            this.btnDislike.Size = new Size(70, 28);
            this.btnDislike.BackColor = Color.Gainsboro;
            this.btnDislike.MouseClick += new MouseEventHandler(this.btnDislike_MouseClick);
            this.btnNext.ButtonText = "下一首";
            this.btnNext.Location = new Point(185, 260);
            this.btnNext.Size = new Size(70, 28);
            this.btnNext.BackColor = Color.Gainsboro;
            this.btnNext.MouseClick += new MouseEventHandler(this.btnNext_MouseClick);
            // 
            // player
            // 
            this.player.Visible = false;
            this.player.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.player_PlayStateChange);
            // 
            // lrcTimer
            // 
            this.lrcTimer.Interval = 100;
            this.lrcTimer.Enabled = true;
            this.lrcTimer.Tick += new EventHandler(this.lrcTimer_Tick);
            // 
            // PlayForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(270, 380);
            this.Controls.Add(this.topControlNew1);
            this.Controls.Add(this.channelControl1);
            this.Controls.Add(this.picCover);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblArtist);
            this.Controls.Add(this.lblAlbum);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.lyricBox);
            this.Controls.Add(this.btnLike);
            this.Controls.Add(this.btnDislike);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.player);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PlayForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MusicFM";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
