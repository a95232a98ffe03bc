/*
 * Tests of the provider classes and of playback in the window. Typematching.matching builds a
 * provider from a label and a channel url, and that provider's address, details, cover and lyrics
 * must agree with the song list of Services.Server. Further tests cover a fixed stream,
 * xiamiClass's location decoder, HTTP failures, LRC parsing and lyric masking, and the window
 * moving on through songs, including failing channels.
 */
using System.Text;
using System.Text.RegularExpressions;
using MusicFM.PlayFolder;
using StandInServer;
using Xunit;

namespace MusicFM.Tests
{
    public class PlaybackTests
    {
        [Theory]
        [InlineData("百度电台", "1", 2, "百度-")]
        [InlineData("九酷电台", "2", 3, "九酷-")]
        [InlineData("豆瓣电台", "1", 2, "豆瓣-")]
        [InlineData("酷我电台", "1", 0, "酷我-")]
        [InlineData("虾米电台", "http://www.xiami.com/radio/xml/type/8/id/4?v=", 5, "虾米-")]
        public void ProviderGivesFirstSongWithDetailsCoverAndLyrics(string label, string url, int expected, string source)
        {
            Services.Init();
            PlayInterface channel = Typematching.matching(label, "1", url, "频道");
            string address = channel.GetURL();
            // The address must end in /media/<n>.mp3, where n is one-based and indexes Songs, so
            // media/2.mp3 selects Songs[1].
            Match media = Regex.Match(address, @"^http://[\w.]+/media/(\d+)\.mp3$");
            Assert.True(media.Success, address);
            int id = int.Parse(media.Groups[1].Value);
            if (expected != 0) Assert.Equal(expected, id);
            Song song = Services.Server.Songs[id - 1];
            SongClass details = channel.GetSongClass();
            Assert.Equal(song.Title, details.Title);
            Assert.Equal(song.Artist, details.Name);
            Assert.Equal(song.Album, details.Album);
            // Source is the row's provider prefix followed by the channel name 频道.
            Assert.Equal(source + "频道", details.Source);
            Assert.EndsWith("/img/" + id + ".png", channel.GetImgURL());
            string lyrics = channel.GetLRC();
            // When the song has lines, the lyrics must contain the first line stamped at zero;
            // otherwise they must be null or empty.
            if (song.Lines.Length > 0) Assert.Contains("[00:00.00]" + song.Lines[0], lyrics);
            else Assert.True(string.IsNullOrEmpty(lyrics));
        }

        [Fact]
        public void FenghuangPlaysItsStreamWithItsCover()
        {
            // The url field holds the stream address and the cover address separated by a comma.
            // The channel name becomes the title, and there are no lyrics.
            PlayInterface channel = Typematching.matching("凤凰电台", "1", "http://mp3.9ku.com/live/1.mp3,http://img.9ku.com/live/1.png", "凤凰音乐");
            Assert.Equal("http://mp3.9ku.com/live/1.mp3", channel.GetURL());
            Assert.Equal("http://img.9ku.com/live/1.png", channel.GetImgURL());
            Assert.Null(channel.GetLRC());
            Assert.Equal("凤凰音乐", channel.GetSongClass().Title);
        }

        [Fact]
        public void XiamiLocationIsDecoded()
        {
            // Checks the decoder against one encoded location and the address it must yield.
            Assert.Equal("http://www.xiami.com/media/10.mp3", xiamiClass.getLocation("5h3%wmme2eta2.i%df.t%fx.2i1mp2wicfa%p%fwaom%53"));
        }

        [Fact]
        public void HttpFailuresGiveEmptyTextAndNoLyrics()
        {
            Services.Init();
            HttpClass http = new HttpClass();
            // An unreachable address gives empty text instead of an exception, and an unfound
            // lyric search gives null.
            Assert.Equal("", http.GetNetData("http://localhost:1/none", Encoding.UTF8));
            Assert.Null(http.SearchLRC("Hotel California", "Eagles"));
            // ConvertDateTimeInt counts seconds from the Unix epoch in UTC, so ten seconds past it
            // gives 10.
            Assert.Equal(10, http.ConvertDateTimeInt(new System.DateTime(1970, 1, 1, 0, 0, 10, System.DateTimeKind.Utc)));
        }

        [Fact]
        public void LrcTimingGivesLineAndMaskWidth()
        {
            // ParseLrc skips the tag line, accepts CRLF and LF endings, and makes one entry per
            // time stamp, so a line with two stamps yields two. It orders entries by time, turning
            // input stamps 4, 0, 8 and 12 into 0, 4, 8, 12.
            var lines = PlayForm.ParseLrc("[ti:x]\n[00:04.00]b\r\n[00:00.00]a\n[00:08.00][00:12.00]c");
            Assert.Equal(new[] { 0.0, 4.0, 8.0, 12.0 }, lines.ConvertAll(l => l.Key).ToArray());
            Assert.Equal("c", lines[3].Value);
            using (PlayForm form = Forms.Open())
            {
                form.SetLyrics("[00:00.00]a\n[00:04.00]bb\n[00:08.00]c");
                // At 6 seconds the line that began at 4 is drawn. That is halfway, (6-4)/(8-4), to
                // the next line at 8, so the mask covers half of that line's width.
                form.UpdateLyric(6.0);
                Assert.Equal(1, form.lrc.DrawIndex);
                Assert.Equal("bb", form.lrc.LrcText);
                Assert.True(form.lrc.IsimgBG);
                Assert.Equal(form.lrc.LrcWidths[1] / 2, form.lrc.MaskWidth);

                // Null lyrics clear the text and the background flag.
                form.SetLyrics(null);
                form.UpdateLyric(6.0);
                Assert.Equal("", form.lrc.LrcText);
                Assert.False(form.lrc.IsimgBG);
            }
        }

        [Fact]
        public void ChannelClickPlaysAndNextOrTheEndAdvances()
        {
            Forms.PlayList("", "");
            using (PlayForm form = Forms.Open())
            {
                Forms.Choose(form, "doubian", "豆瓣电台", "2");
                Assert.Equal("Yesterday", form.lblTitle.Text);
                Assert.Equal("http://www.douban.com/media/3.mp3", form.player.URL);
                Assert.Equal(8.0, form.player.currentMedia.duration);
                Assert.Contains("[00:00.00]Yesterday", PlayForm.currentPlay.LRCURL);

                // When the 8-second song ends, the window must move on by itself within 12000;
                // next then advances once more.
                Assert.True(Services.Pump(() => form.lblTitle.Text == "童话", 12000));
                Forms.Click(form.btnNext);
                Assert.Equal("月亮代表我的心", form.lblTitle.Text);
                Assert.Equal("邓丽君", form.lblArtist.Text);
                Assert.Equal("豆瓣-频道", form.lblSource.Text);
            }
        }

        [Fact]
        public void XiamiChannelPlaysAndTheNextSongFollows()
        {
            Forms.PlayList("", "");
            using (PlayForm form = Forms.Open())
            {
                int playing = 0;
                // State 3 is Playing in Windows Media Player, so each start of a song is counted.
                form.player.PlayStateChange += (s, e) => { if (e.newState == 3) playing++; };
                System.DateTime start = System.DateTime.Now;
                Forms.Choose(form, "xiami", "虾米电台", "http://www.xiami.com/radio/xml/type/8/id/1?v=");
                // Choosing must return within 5 seconds with the first song already shown; the
                // second start comes only after that song ends.
                Assert.True((System.DateTime.Now - start).TotalSeconds < 5);
                Assert.Equal("后来", form.lblTitle.Text);
                Assert.True(Services.Pump(() => playing == 1, 3000));
                Assert.True(Services.Pump(() => playing == 2, 15000));
                Assert.Equal("Yesterday", form.lblTitle.Text);
            }
        }

        [Fact]
        public void DislikingAStationThatRepeatsLeavesAMessage()
        {
            Forms.PlayList("", "");
            using (PlayForm form = Forms.Open())
            {
                // The stream channel plays the same stream every time, so disliking it finds no
                // other song and shows the message.
                Forms.Choose(form, "fenghuang", "凤凰电台", "http://mp3.9ku.com/live/1.mp3,http://img.9ku.com/live/1.png");
                Assert.Equal("频道", form.lblTitle.Text);
                Forms.Click(form.btnDislike);
                Assert.Equal("无法获取歌曲,请换个频道", form.lblTitle.Text);
            }
        }

        [Fact]
        public void ProviderWithoutAddressLeavesAMessage()
        {
            using (PlayForm form = Forms.Open())
            {
                // A working channel fills the artist label. A failing address then has to show the
                // message and clear the artist left from before.
                Forms.Choose(form, "kuwo", "酷我电台", "1");
                Assert.NotEqual("", form.lblArtist.Text);
                Forms.Choose(form, "xiami", "虾米电台", "http://localhost:1/?v=");
                Assert.Equal("无法获取歌曲,请换个频道", form.lblTitle.Text);
                Assert.Equal("", form.lblArtist.Text);
            }
        }
    }
}
