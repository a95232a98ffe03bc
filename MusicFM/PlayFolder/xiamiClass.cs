/*
 * Serves tracks from a downloaded XML playlist through PlayInterface, keeping the entries in a
 * list walked by one shared cursor. GetURL moves the cursor and reloads the list when it runs past
 * the end. GetLRC, GetImgURL and GetSongClass read the entry at that same cursor, so they follow
 * the track last returned by GetURL. Track locations stay scrambled in the list, and getLocation
 * decodes each one only when GetURL returns it.
 */
using MusicFM.PlayFolder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;

namespace MusicFM.PlayFolder
{
    class xiamiClass:PlayInterface
    {
        /// <summary>
        /// Used as a URL prefix, with a timestamp appended at each load.
        /// </summary>
        string uID;
        string name;

        HttpClass _HttpClass = new HttpClass();

        /// <summary>
        /// Cursor shared by all getters. At -1, before the first GetURL, they return null or an
        /// empty SongClass.
        /// </summary>
        int i = -1;

        List<bauduzClass> _idlist = new List<bauduzClass>();

        public xiamiClass(string uID, string name) {
            this.uID = uID;
            this.name = name;
        }

        void GetList()
        {
            // GetList appends, so GetURL clears the list first and this puts the cursor on the
            // first new entry.
            i = 0;
            XmlDocument xml = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(uID + _HttpClass.ConvertDateTimeInt(DateTime.Now)))
            {
                xml.Load(reader);
            }
            XmlNode nodes = xml.SelectSingleNode("/playList/trackList");
            // Each child of trackList becomes one entry and needs location, pic, title, artist and
            // album_name children.
            foreach (XmlElement node in nodes)
            {
                _idlist.Add(new bauduzClass() 
                {
                    URL = node.SelectSingleNode("location").InnerText,
                    ImgURL = node.SelectSingleNode("pic").InnerText,
                    Song = new SongClass 
                    {
                        Title = node.SelectSingleNode("title").InnerText,
                        Name = node.SelectSingleNode("artist").InnerText,
                        Album = node.SelectSingleNode("album_name").InnerText,
                        Source = "虾米-" + this.name, 
                    }
                });
            }
        }


        public string GetURL()
        {
            i++;
            // Past the last entry the list is reloaded. For example, with 3 entries the fourth
            // call sees i=3, clears the list and reloads it, and GetList resets i to 0; up to five
            // loads are tried while the list stays empty.
            if (_idlist.Count == 0 || i >= _idlist.Count)
            {
                _idlist.Clear();
                for (int j = 0; _idlist.Count == 0 && j < 5; j++)
                    GetList();
            }
            if (_idlist.Count > 0 && i >= 0)
            {
                return getLocation(_idlist[i].URL);
            }
            else
            {
                return null;
            }
        }

        public string GetLRC()
        {
            if (_idlist.Count > 0 && i >= 0)
            {
                return this._HttpClass.SearchLRC(_idlist[i].Song.Title, _idlist[i].Song.Name);
            }
            else
            {
                return null;
            }
        }


        public string GetImgURL()
        {
            if (_idlist.Count > 0 && i >= 0)
            {
                return _idlist[i].ImgURL;
            }
            else
            {
                return null;
            }
        }

        public SongClass GetSongClass()
        {
            if (_idlist.Count > 0 && i >= 0)
            {
                return this._idlist[i].Song;
            }
            else
            {
                return new SongClass();
            }
        }

        /// <summary>
        /// 解密虾米加码串
        /// </summary>
        /// <param name="location">杂乱的密文</param>
        /// <returns>明文</returns>
        public static string getLocation(string location)
        {
            try
            {
                // The first digit is the row count and the rest is text laid out in rows. For
                // example, "3abcdefg" gives floor 2 and baseCount 1, so the rows are "abc", "de"
                // and "fg"; reading column by column yields "adfbegc".
                int row = Convert.ToInt32(location.Substring(0, 1));
                string content = location.Substring(1);
                int floor = content.Length / row;
                int baseCount = content.Length % row;
                String[] contentArr = new String[row];

                // The first baseCount rows each take one extra character.
                for (int j = 0; j < baseCount; j++)
                {
                    if (contentArr[j] == null)
                    {
                        contentArr[j] = "";
                    }
                    contentArr[j] = content.Substring((floor + 1) * j, floor + 1);
                }
                // Later rows start after all the longer rows.
                for (int j = baseCount; j < row; j++)
                {
                    contentArr[j] = content.Substring(floor * (j - baseCount) + (floor + 1) * baseCount, floor);
                }
                string finalstr = "";
                for (int j = 0; j < contentArr[0].Length; j++)
                {
                    for (int i = 0; i < contentArr.Length; i++)
                    {
                        // Rows only get shorter further down, so the first short row ends the
                        // column.
                        if (j >= contentArr[i].Length)
                        {
                            break;
                        }
                        else
                        {
                            finalstr = finalstr + contentArr[i].Substring(j, 1);
                        }
                    }
                }
                finalstr = HttpUtility.UrlDecode(finalstr, System.Text.Encoding.UTF8);
                string tt = "";
                // After URL-decoding, each '^' becomes '0' and each '+' becomes a space.
                for (int j = 0; j < finalstr.Length; j++)
                {
                    if (finalstr[j] == '^')
                    {
                        tt = tt + "0";
                    }
                    else
                    {
                        tt = tt + finalstr.Substring(j, 1);

                    }
                }
                tt = tt.Replace("+", " ");
                return tt;
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
