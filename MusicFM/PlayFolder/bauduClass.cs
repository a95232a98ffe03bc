using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace MusicFM.PlayFolder
{
    /// <summary>
    /// 百度电台: the channel's song ids from fm.baidu.com, then each song's details from music.baidu.com.
    /// </summary>
    class bauduClass : PlayInterface
    {
        private const string curl = "http://fm.baidu.com";
        private const string burl = "/dev/api/?tn=playlist&id=";
        private const string surl = "http://music.baidu.com/data/music/fmlink?songIds={0}&type=mp3";
        private string uID;
        private string Name;
        private HttpClass _HttpClass = new HttpClass();
        /// <summary>
        /// -1 until the first GetURL. GetURL increments it before use, so the first song read is id
        /// 0.
        /// </summary>
        private int i = -1;
        private List<string> idlist = new List<string>();
        private bauduzClass _bauduzClass = new bauduzClass { Song = new SongClass() };
        internal bauduClass(string uID, string Name)
        {
            this.uID = uID;
            this.Name = Name;
        }

        private void GetList()
        {
            // A new list always starts at its first id. Ids are appended here; GetURL clears the
            // list before refilling it.
            i = 0;
            string html = _HttpClass.GetNetData(curl + burl + uID, Encoding.UTF8);
            // Takes every run of digits after an "id" key, whether or not the value is quoted.
            foreach (Match m in Regex.Matches(html, "\"id\":\"?(?'ID'[\\d]+)"))
            {
                idlist.Add(m.Groups["ID"].Value);
            }
        }

        public string GetURL()
        {
            i++;
            if (idlist.Count == 0 || i >= idlist.Count)
            {
                idlist.Clear();
                for (int j = 0; idlist.Count == 0 && j < 5; j++)
                {
                    GetList();
                }
            }
            if (idlist.Count > 0 && i >= 0)
            {
                // Unescapes JSON slashes so the extracted links can be used as they are.
                string html = _HttpClass.GetNetData(string.Format(surl, idlist[i]), Encoding.UTF8).Replace(@"\/", "/");
                _bauduzClass = new bauduzClass { URL = Match(html, "songLink"), ImgURL = Match(html, "songPicRadio"), LRCURL = Match(html, "lrcLink"), Song = new SongClass { Title = Match(html, "songName"), Name = Match(html, "artistName"), Album = Match(html, "albumName"), Source = "百度-" + Name } };
            }
            // When no id could be fetched, _bauduzClass still holds the previous song, so its
            // address is returned again.
            if (string.IsNullOrEmpty(_bauduzClass.URL))
            {
                return null;
            }
            return _bauduzClass.URL;
        }

        private string Match(string html, string key)
        {
            // Captures the quoted value of key. A missing key gives null.
            Match m = Regex.Match(html, "\"" + key + "\":\"(?'v'[^\"]*)\"");
            return m.Success ? m.Groups["v"].Value : null;
        }

        /// <summary>
        /// Downloads the song's lrc file; no link gives null.
        /// </summary>
        public string GetLRC()
        {
            if (string.IsNullOrEmpty(_bauduzClass.LRCURL))
            {
                return null;
            }
            return _HttpClass.GetNetData(_bauduzClass.LRCURL, Encoding.UTF8);
        }

        public string GetImgURL()
        {
            return _bauduzClass.ImgURL;
        }

        public SongClass GetSongClass()
        {
            return _bauduzClass.Song;
        }
    }
}
