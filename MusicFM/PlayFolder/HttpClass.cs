using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace MusicFM.PlayFolder
{
    class HttpClass
    {
        private const string lrcsearch = "http://box.zhangmen.baidu.com/x?op=12&count=1&title=";
        private const string lrcurl = "http://box.zhangmen.baidu.com/bdlrc/";

        /// <summary>
        /// GETs the address and decodes it with the given encoding; any failure gives an empty
        /// string, never null.
        /// </summary>
        public string GetNetData(string url, Encoding encoding)
        {
            try
            {
                HttpWebRequest MyWebRequest = (HttpWebRequest)WebRequest.Create(url);
                MyWebRequest.Timeout = 10000;
                MyWebRequest.Proxy = null;
                using (HttpWebResponse MyWebResponse = (HttpWebResponse)MyWebRequest.GetResponse())
                using (StreamReader reader = new StreamReader(MyWebResponse.GetResponseStream(), encoding))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 搜索歌词: finds the lyric id by title and artist, then fetches the LRC text. No hit gives null.
        /// </summary>
        public string SearchLRC(string title, string artist)
        {
            if (string.IsNullOrEmpty(title))
            {
                return null;
            }
            string xml = GetNetData(lrcsearch + HttpUtility.UrlEncode(title) + "$$" + HttpUtility.UrlEncode(artist ?? "") + "$$$$", Encoding.UTF8);
            Match m = Regex.Match(xml, @"<lrcid>(?'id'[\d]+)</lrcid>");
            if (!m.Success)
            {
                return null;
            }
            int id = Convert.ToInt32(m.Groups["id"].Value);
            string lrc = GetNetData(lrcurl + (id / 100) + "/" + id + ".lrc", Encoding.UTF8);
            return lrc.Length == 0 ? null : lrc;
        }

        /// <summary>
        /// Unix time in seconds.
        /// </summary>
        public int ConvertDateTimeInt(DateTime time)
        {
            return (int)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}
