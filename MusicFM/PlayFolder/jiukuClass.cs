/*
 * Downloads a playlist script over HTTP for the given uID, pulls song entries out of it with a
 * regex and hands them out one at a time. GetURL moves a shared cursor forward and reloads the
 * list once it runs out. GetLRC, GetImgURL and GetSongClass read the entry at that cursor, so
 * GetURL has to be called first for each song.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace MusicFM.PlayFolder
{
    class jiukuClass : PlayInterface
    {
        private const string burl = "/dev/api/?tn=playlist&id=";
        private const string curl = "http://www.9ku.com";
        private const string mp3url = "http://mp3.9ku.com";
        private const string imgurl = "http://img.9ku.com";
        private const string lrcurl = "http://www.9ku.com/lrc2/";
        /// <summary>
        /// The named groups capture the numeric id, title, singer, mp3 path, picture path and
        /// album; the gsid and zjid fields are matched but thrown away.
        /// </summary>
        private const string matchid = "gqid:(?'gqid'[0-9]*),gqname:\"(?'gqname'[^\"\"]*)\",gsid:[\\w]*,gsname:\"(?'gsname'[^\"\"]*)\",mp3:\"(?'mp3'[^\"\"]+)\",zjid:[\\w]*,zjpic:\"(?'zjpic'[^\"\"]*)\",zjname:\"(?'zjname'[^\"\"]*)\"";
        private string uID;
        private string Name;
        private HttpClass _HttpClass = new HttpClass();
        /// <summary>
        /// Starts at -1 so the first GetURL moves it to 0, and the other getters return null or
        /// empty until then.
        /// </summary>
        private int i = -1;
        private List<bauduzClass> _idlist = new List<bauduzClass>();
        internal jiukuClass(string uID, string Name)
        {
            this.uID = uID;
            this.Name = Name;
        }
        private void GetList()
        {
            if (_idlist.Count == 0)
            {
                // A fresh download restarts playback at the first entry.
                i = 0;
                string str = _HttpClass.GetNetData(curl + "/fm/" + uID + ".js", Encoding.GetEncoding("GB2312"));
                try
                {
                    MatchCollection matchs = Regex.Matches(str, matchid);
                    foreach (Match nextMatch in matchs)
                    {
                        //继续匹配
                        _idlist.Add(new bauduzClass()
                        {
                            LRCURL = nextMatch.Groups["gqid"].Value,
                            URL = nextMatch.Groups["mp3"].Value,
                            ImgURL = nextMatch.Groups["zjpic"].Value,
                            Song = new SongClass()
                            {
                                Title = nextMatch.Groups["gqname"].Value,
                                Name = nextMatch.Groups["gsname"].Value,
                                Album = nextMatch.Groups["zjname"].Value,
                                Source = "九酷-" + Name
                            }
                        });
                    }
                }
                catch { }
            }
        }

        public string GetURL()
        {
            i++;
            // With three entries, the fourth call makes i equal 3; the list is cleared and
            // reloaded, and GetList resets i to 0. If all five attempts return nothing, i is 0
            // with an empty list, so the method returns null.
            if (_idlist.Count == 0 || i >= _idlist.Count)
            {
                // GetList only downloads into an empty list, so clearing is what makes an
                // exhausted playlist reload.
                _idlist.Clear();
                for (int j = 0; _idlist.Count == 0 && j < 5; j++)
                {
                    GetList();
                }
            }
            if (i >= 0 && i < _idlist.Count)
            {
                return mp3url + _idlist[i].URL;
            }
            return null;
        }

        public string GetLRC()
        {
            if (i >= 0)
            {
                try
                {
                    // Integer division groups lyrics into folders: id 123456 gives 12 + 1 = 13, so
                    // the request is lrc2/13/123456.js.
                    int folder = Convert.ToInt32(_idlist[i].LRCURL) / 10000 + 1;
                    string str = _HttpClass.GetNetData(lrcurl + folder + "/" + _idlist[i].LRCURL + ".js", Encoding.Default);
                    // Takes the first quoted string followed by a semicolon; if there is none, the
                    // whole response is used. Either way &nbsp; becomes a newline, and any
                    // exception returns null.
                    Match m = Regex.Match(str, "\"(?'LRC'[^\"\"]+)\";");
                    if (m.Success)
                    {
                        str = m.Groups["LRC"].Value.Replace("&nbsp;", "\n");
                    }
                    else
                    {
                        str = str.Replace("&nbsp;", "\n");
                    }
                    return str;
                }
                catch { }
            }
            return null;
        }

        public string GetImgURL()
        {
            if (i >= 0 && i < _idlist.Count)
            {
                return imgurl + _idlist[i].ImgURL;
            }
            return null;
        }

        public SongClass GetSongClass()
        {
            if (i >= 0 && i < _idlist.Count)
            {
                return _idlist[i].Song;
            }
            // Returns an empty SongClass rather than null, so callers can read its fields
            // directly.
            return new SongClass();
        }

        private int GetRandomNum()
        {

            Random ro = new Random();
            // The second generator is seeded from the first, and the result falls in [0, Count).
            Random ran = new Random(ro.Next(0, _idlist.Count));
            return ran.Next(0, _idlist.Count);
        }
    }
}
