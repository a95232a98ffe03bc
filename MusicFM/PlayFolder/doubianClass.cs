/*
 * Plays one channel of a web radio service as a PlayInterface source. A batch of songs is fetched
 * as JSON text, parsed by regex into bauduzClass entries and served one at a time. GetURL advances
 * the shared index i and refills the batch when it runs out. GetLRC, GetImgURL and GetSongClass
 * read the entry at that same index, so they should follow GetURL. Before the first GetURL, i is
 * -1 and they return null or an empty SongClass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace MusicFM.PlayFolder
{


    class doubianClass:PlayInterface
    {
        /// <summary>
        /// The fields must appear in exactly this order in each song object. Named groups capture
        /// album, picture, artist, url and title, and the other fields are matched and discarded.
        /// </summary>
        const string matchid = "\"album\":\"(?'Album'[^\"\"]*)\",\"picture\":\"(?'ImgURL'[^\"\"]*)\",\"ssid\":\"([^\"\"]*)\",\"artist\":\"(?'Name'[^\"\"]*)\",\"url\":\"(?'URL'[^\"\"]*)\",\"company\":\"([^\"\"]*)\",\"title\":\"(?'Title'[^\"\"]*)\",\"rating_avg\":([^:,]*),\"length\":([\\w]*),\"subtype\":\"([^\"\"]*)\",\"public_time\":\"([^\"\"]*)\"";
        const string LRCmatchid = @"id:(?'id'[\d]+),";
        string uID = null;
        string Name = null;
        List<bauduzClass> _idlist = new List<bauduzClass>();
        HttpClass _HttpClass = new HttpClass();
        int i = -1;

        internal doubianClass(string uID, string Name)
        {
            this.uID = uID;
            this.Name = Name;
        }

        private void GetList()
        {
            if (_idlist.Count == 0)
            {
                i = 0;
                string html = _HttpClass.GetNetData(string.Format("http://www.douban.com/j/app/radio/people?app_name=radio_desktop_win&version=100&type=n&sid=&channel={0}", uID), Encoding.UTF8);
                // A null or empty reply sets i to -1 so the getters return null. A reply with no
                // matches leaves i at 0 and the list empty, and GetURL retries.
                if (!string.IsNullOrEmpty(html))
                {
                    // Turns JSON-escaped \/ into /, so captured picture and song URLs come out
                    // usable.
                    string doc = html.Replace(@"\/", @"/");
                    MatchCollection mc = Regex.Matches(doc, matchid);
                    foreach (Match m in mc)
                    {
                         _idlist.Add(new bauduzClass{ URL = m.Groups["URL"].Value, ImgURL = m.Groups["ImgURL"].Value, Song = new SongClass { Title = m.Groups["Title"].Value, Name = m.Groups["Name"].Value, Album = m.Groups["Album"].Value,Source="豆瓣-"+Name } });
                    }
                }
                else { i = -1; }
            }
        }

        /// <summary>
        /// Moves to the next song. For example, with 5 songs and i at 4, i becomes 5 and the batch
        /// is refilled. GetList then resets i to 0.
        /// </summary>
        public string GetURL()
        {
            i++;
            if (_idlist.Count == 0 || i >= _idlist.Count)
            {
                _idlist.Clear();
                // This i is a new loop counter, not the field. It caps fetching at five attempts
                // while the list stays empty, and GetList sets the field itself.
                for (int i = 0; (_idlist.Count == 0 && i < 5); i++) 
                {
                    GetList();
                }
            }
            if (_idlist.Count > 0 && i >= 0)
            {
                return _idlist[i].URL;
            }
            return null;

        }
        public string GetLRC()
        {
            if (_idlist.Count > 0 && i >= 0)
            {
               return _HttpClass.SearchLRC(_idlist[i].Song.Title, _idlist[i].Song.Name);
            }
            return null;
        }

        public string GetImgURL()
        {
            if (_idlist.Count > 0 && i >= 0)
            {
                return _idlist[i].ImgURL;
            }
            return null;
        }

        public SongClass GetSongClass()
        {
            if (_idlist.Count > 0 && i >= 0)
            {
                return _idlist[i].Song;

            }
            return new SongClass();
        }
    }

}
