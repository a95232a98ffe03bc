/*
 * Picks a playback source for a station from its type label and wraps the given URL and name in
 * it. Labels are matched exactly against six fixed strings, and any other label returns null. The
 * Fenghuang source reads a stream URL and an optional image URL from one comma-separated string,
 * and has no lyrics.
 */
using System;


namespace MusicFM.PlayFolder
{
    class Typematching
    {
        public static PlayInterface matching(string PType,string PTypeId,string url,string Name)
        {
            // Callers must handle null, which is returned for any label not listed here.
            switch (PType)
            {
                case "百度电台":
                    return new bauduClass(url, Name);
                    
                case "九酷电台":
                    return new jiukuClass(url, Name);
                    
                case "豆瓣电台":
                    return new doubianClass(url, Name);
                    
                case "酷我电台":
                    return new kuwoClass(url, Name);

                case "虾米电台":
                    return new xiamiClass(url, Name);
                    
                case "凤凰电台":
                    return new fenghuangClass(url, Name);
                  
            }

            return null;
        }
        

    }
    class fenghuangClass:PlayInterface
    {
        string uID;
        string name;
        string imgurl=null;
        internal fenghuangClass(string uID, string name)
        {
            this.name = name;
            try
            {
                // For "a,b" the stream URL is a and the image URL is b, and any later parts are
                // ignored; a null input throws here and the exception is swallowed, leaving both
                // fields null.
                string[] parts = uID.Split(',');
                this.uID = parts[0];
                if (parts.Length > 1)
                {
                    imgurl = parts[1];
                }
            }
            catch (Exception)
            {

            }
        }
        public string GetURL()
        {
            return uID;
            
        }

        public string GetLRC()
        {
            // No lyrics exist for this source.
            return null;
            
        }
        public string GetImgURL()
        {
            return imgurl;
            
        }
        public SongClass GetSongClass()
        {
            // Only the station name is known, so it fills the album, name and title.
            return new SongClass { Album = name, Name = name, Title = name, Source = "凤凰" };
            
        }
    }
    

}
