/*
 * Keeps favourite and disliked songs in one XML playlist file, at the path given by
 * Win32.getApplicationPlayListPath(), under root/collection and root/dislike. Each method loads
 * that file into a new XmlDocument, so no state is held between calls, and each write method saves
 * straight away. Writers append a song element with Name and Author attributes, and favourites
 * also get Album, URL, ImgURL and an LRC child; readers scan those children by attribute. Only
 * GetCollection creates the file when it is missing, by copying PlayList.xml from the startup
 * folder; the other methods load it without that check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using MusicFM.PlayFolder;

namespace MusicFM.ClassFolder
{
    public class XmlOp
    {
        /// <summary>
        /// Nothing saves changes made to the returned node, because its document is never written
        /// back.
        /// </summary>
        public XmlNode GetCollectionNode()
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps external DTDs and entities from being fetched while the file
            // loads.
            doc.XmlResolver = null;
            doc.Load(Win32.getApplicationPlayListPath());
            XmlNode node = doc.SelectSingleNode("root/collection");
            return node;
        }
        public XmlNode GetDeleteNode()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Win32.getApplicationPlayListPath());
            XmlNode node = doc.SelectSingleNode("root/dislike");
            return node;
        }
        /// <summary>
        /// There is no duplicate check, so adding the same song twice stores two elements. Errors
        /// from Load escape, but any error inside the try leaves the file unsaved and is swallowed.
        /// </summary>
        public void CreateSongElement(bauduzClass currentPlay)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Win32.getApplicationPlayListPath());
            XmlNode node = doc.SelectSingleNode("root/collection");
            try
            {
                XmlElement element = doc.CreateElement("song");
                // The Name attribute holds Song.Title and Author holds Song.Name, and
                // GetCollection reads them back the same way.
                element.SetAttribute("Name", currentPlay.Song.Title);
                element.SetAttribute("Author", currentPlay.Song.Name);
                element.SetAttribute("Album", currentPlay.Song.Album);
                element.SetAttribute("URL", currentPlay.URL);
                element.SetAttribute("ImgURL", currentPlay.ImgURL);
                // The lyrics address is kept as element text rather than an attribute;
                // GetCollection reads it back with item["LRC"].
                XmlElement eltLRC = doc.CreateElement("LRC");
                eltLRC.InnerText = currentPlay.LRCURL;
                element.AppendChild(eltLRC);
                node.AppendChild(element);
                doc.Save(Win32.getApplicationPlayListPath());
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only Name and Author are stored, the pair that CheckDislike compares.
        /// </summary>
        public void CreateDeleteElement(bauduzClass currentPlay)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Win32.getApplicationPlayListPath());
            XmlNode node = doc.SelectSingleNode("root/dislike");
            try
            {
                XmlElement element = doc.CreateElement("song");
                element.SetAttribute("Name", currentPlay.Song.Title);
                element.SetAttribute("Author", currentPlay.Song.Name);
                node.AppendChild(element);
                doc.Save(Win32.getApplicationPlayListPath());
            }
            catch
            {
            }
        }
        public Boolean CheckDislike(string name, string author)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Win32.getApplicationPlayListPath());
            XmlNode node = doc.SelectSingleNode("root/dislike");
            foreach (XmlElement item in node.ChildNodes)
            {
                // Both values must match exactly and case-sensitively; for example, the same title
                // with a different author is not treated as disliked.
                if (item.GetAttribute("Name") == name && item.GetAttribute("Author") == author)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Removes every favourite whose Name matches and saves after each removal, so no match
        /// means no save.
        /// </summary>
        public void RemoveCollectionChild(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Win32.getApplicationPlayListPath());
            XmlNode node = doc.SelectSingleNode("root/collection");
            // A copy of the child list: removing from the live list would end the loop early.
            foreach (XmlElement item in node.ChildNodes.Cast<XmlElement>().ToList())
            {
                if (item.GetAttribute("Name") == name)
                {
                    node.RemoveChild(item);
                    doc.Save(Win32.getApplicationPlayListPath());
                }
            }
        }
        public Dictionary<string, bauduzClass> GetCollection()
        {
            Dictionary<string, bauduzClass> dic = new Dictionary<string, bauduzClass>();
            string songFile = Win32.getApplicationPlayListPath();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if(!File.Exists(songFile))
            {
                // On first run the template is copied but not read, so an empty dictionary is
                // returned.
                File.Copy(Application.StartupPath + "\\PlayList.xml", songFile, true);
            }
            else
            {
                try
                {
                    // Any error while loading or reading ends the loop and returns the songs
                    // collected so far.
                    doc.Load(songFile);
                    XmlNode node = doc.SelectSingleNode("root/collection");
                    foreach (XmlElement item in node.ChildNodes)
                    {
                        bauduzClass song = new bauduzClass();
                        song.URL = item.GetAttribute("URL");
                        song.ImgURL = item.GetAttribute("ImgURL");
                        song.Song = new SongClass();
                        song.Song.Album = item.GetAttribute("Album");
                        song.Song.Name = item.GetAttribute("Author");
                        song.Song.Title = item.GetAttribute("Name");
                        XmlElement eltLRC = item["LRC"];
                        // A song saved without an LRC child gets an empty lyrics address.
                        song.LRCURL = eltLRC != null ? eltLRC.InnerText : string.Empty;
                        // Songs are keyed by title, so a later favourite with the same title
                        // takes the earlier one's place.
                        dic[song.Song.Title] = song;
                    }
                }
                catch (Exception)
                {
                }
            }
            return dic;
        }
    }
}
