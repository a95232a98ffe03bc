/*
 * Plays one channel of a second music service as a PlayInterface source in two steps. GetList
 * fetches a page of numeric song IDs at a random offset. GetURL then takes the next ID, fetches
 * that song's details and parses them by regex into _bauduzClass. GetLRC, GetImgURL and
 * GetSongClass read that cached entry, so they describe whatever GetURL parsed last.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace MusicFM.PlayFolder
{
    class kuwoClass:PlayInterface
    {
        
        string uID = null;
        string name = null;
        HttpClass _HttpClass = new HttpClass();
        int i = -1;
        List<string> idlist = new List<string>();
        bauduzClass _bauduzClass = new bauduzClass();
        internal kuwoClass(string uID, string name)
        {
            this.uID = uID;
            this.name = name;
        }

        private void GetList()
        {
            i = 0;
            // GetRandomNum gives an offset from 0 to 999, so successive refills can pull different
            // pages.
            string html = _HttpClass.GetNetData("http://yinyue.kuwo.cn/yy/sj/dtflagdate?flag=7&fid=" + uID + "&offset=" + GetRandomNum(), Encoding.UTF8);
            string _html = html.Replace("|", "#");
            // GetList appends without clearing. GetURL clears the list before refilling it.
            MatchCollection mc = Regex.Matches(_html, @"#(?'ID'[\d]+),");
            foreach (Match m in mc)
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
                // A local counter, separate from the field, allowing at most five fetches while
                // the list stays empty.
                for (int i = 0; (idlist.Count == 0 && i < 5); i++)
                {
                    GetList();
                }
            }
            if (idlist.Count > 0 && i >= 0)
            {
                string html = _HttpClass.GetNetData(string.Format("http://yinyue.kuwo.cn/yy/st/getMuiseByRid?rid=MUSIC_{0}&flag=3", idlist[i]), Encoding.UTF8);

                // URL joins the mp3dl and mp3path values, and a missing tag gives null, which
                // concatenation treats as empty. Each .* is greedy within a line, so two tags on
                // one line capture everything up to the last closing tag.
                _bauduzClass = new bauduzClass{URL= Match(html,@"<mp3dl>(?'mp3dl'.*)</mp3dl>","mp3dl") + Match(html, @"<mp3path>(?'URL'.*)</mp3path>","URL"), ImgURL = Match(html, @"<artist_pic240>(?'ImgURL'.*)</artist_pic240>","ImgURL"), Song = new SongClass { Title = Match(html, @"<name>(?'Title'.*)</name>","Title"), Name = Match(html, @"<artist>(?'Name'.*)</artist>","Name"),Album=Match(html, @"<special>(?'Album'.*)</special>","Album"),Source="酷我-"+name }};
            }

            if (string.IsNullOrEmpty(_bauduzClass.URL)) {
                return null;
            }
            return "http://"+_bauduzClass.URL;

        }

        private string Match(string html,string pattern,string group)
        {
            Match mc = Regex.Match(html, pattern);
            if (mc.Success)
            {
                return mc.Groups[group].Value;
            }
            return null;
        }


        private int GetRandomNum()
        {
            Random r = new Random();
            Random rr = new Random(r.Next(0, 1000));
            return rr.Next(0, 1000);
        }

        public string GetLRC()
        {
            return _HttpClass.SearchLRC(_bauduzClass.Song.Title, _bauduzClass.Song.Name);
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
