// Stand-in web server. It replaces every server the programs call, which can't be had here:
// the project's own update server (musicfm-update.example) and statistics server (stats.example),
// and the music services the player reads: douban, 9ku, kuwo, xiami, baidu FM / baidu music and
// the baidu lyrics search. One HttpListener on port 80 answers every host name; the README and
// .ci/run map those names to 127.0.0.1. Every answer is built from songs.txt and the update files
// beside this program (StandIn/), in the formats the project's parsers read.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Menuconfig;
using SerializerDeserialize;
using MenuItem = Menuconfig.Menuconfig;

namespace StandInServer
{
    public class Song
    {
        public int Id;
        public string Title, Artist, Album;
        public int Length;
        public string[] Lines;
    }

    public class WebServer
    {
        public const int BytesPerSecond = 16000; // 128 kbit/s
        public readonly List<Song> Songs = new List<Song>();
        readonly string dataDir;
        readonly byte[] png;
        HttpListener listener;

        public static void Main(string[] args)
        {
            WebServer server = new WebServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandIn"));
            server.Start(args.Length > 0 ? args[0] : "http://*:80/");
            Console.WriteLine("Stand-in web server listening; update files in " + Path.Combine(server.dataDir, "UpMusicFM"));
            Thread.Sleep(Timeout.Infinite);
        }

        public WebServer(string dataDir)
        {
            this.dataDir = dataDir;
            png = File.ReadAllBytes(Path.Combine(dataDir, "blank.png"));
            foreach (string line in File.ReadAllLines(Path.Combine(dataDir, "songs.txt"), Encoding.UTF8))
            {
                if (line.StartsWith("#") || line.Trim().Length == 0) continue;
                string[] p = line.Split('\t');
                Songs.Add(new Song { Id = Songs.Count + 1, Title = p[0], Artist = p[1], Album = p[2], Length = int.Parse(p[3]), Lines = p[4].Length == 0 ? new string[0] : p[4].Split('/') });
            }
            Publish();
        }

        /// <summary>Writes the update and the menu with the project's own Serializerclass.</summary>
        void Publish()
        {
            Serializerclass serializer = new Serializerclass();
            string dir = Path.Combine(dataDir, "UpMusicFM");
            Directory.CreateDirectory(dir);
            BindingList<Programconfig> programs = new BindingList<Programconfig>();
            foreach (string file in Directory.GetFiles(Path.Combine(dataDir, "program")))
            {
                programs.Add(new Programconfig { Text = Path.GetFileName(file), bytes = File.ReadAllBytes(file) });
            }
            serializer.PathSerialize(programs, Path.Combine(dir, "Programconfig.dat"));
            serializer.PathSerialize(new Config { Text = "Programconfig.dat", MD5 = Md5(Path.Combine(dir, "Programconfig.dat")), IsUpdates = true }, Path.Combine(dir, "Config.dat"));
            BindingList<MenuItem> menus = new BindingList<MenuItem>();
            foreach (string line in File.ReadAllLines(Path.Combine(dataDir, "menu.txt"), Encoding.UTF8))
            {
                string[] p = line.Split('\t');
                if (p.Length < 2) continue;
                menus.Add(new MenuItem { Text = p[0], Url = p[1], Icon = new Bitmap(new MemoryStream(png)) });
            }
            serializer.PathSerialize(menus, Path.Combine(dir, "Menuconfig.dat"));
            serializer.PathSerialize(new Config { Text = "Menuconfig.dat", MD5 = Md5(Path.Combine(dir, "Menuconfig.dat")) }, Path.Combine(dir, "MenumdConfig.dat"));
        }

        static string Md5(string path)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(path))).Replace("-", "").ToLower();
            }
        }

        public void Start(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(context));
                }
            }) { IsBackground = true }.Start();
        }

        void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                byte[] body = Route(context.Request, response);
                if (body == null)
                {
                    response.StatusCode = 404;
                    body = new byte[0];
                }
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                try { response.Close(); } catch (Exception) { }
            }
        }

        byte[] Route(HttpListenerRequest request, HttpListenerResponse response)
        {
            string host = request.Url.Host.ToLower();
            string path = request.Url.AbsolutePath;
            Match number = Regex.Match(path, @"(\d+)\.\w+$");
            if (path.EndsWith(".mp3"))
            {
                response.ContentType = "audio/mpeg";
                Song song = path.StartsWith("/media/") ? Find(number.Groups[1].Value) : null;
                return new byte[(song == null ? 120 : song.Length) * BytesPerSecond];
            }
            if (path.EndsWith(".png"))
            {
                response.ContentType = "image/png";
                return png;
            }
            if (path.EndsWith(".lrc"))
            {
                Song song = Find(number.Groups[1].Value);
                return song == null ? null : Encoding.UTF8.GetBytes(Lrc(song, "\n"));
            }
            switch (host)
            {
                case "musicfm-update.example":
                    string file = Path.Combine(dataDir, "UpMusicFM", Path.GetFileName(path));
                    return path.StartsWith("/UpMusicFM/") && File.Exists(file) ? File.ReadAllBytes(file) : null;
                case "stats.example":
                    if (request.HttpMethod == "POST")
                    {
                        using (StreamReader reader = new StreamReader(request.InputStream, Encoding.ASCII))
                        {
                            Console.WriteLine("stats " + path + ": " + reader.ReadToEnd());
                        }
                    }
                    return Encoding.UTF8.GetBytes("ok");
                case "www.douban.com":
                    return Utf8(Douban(Rotate(request.QueryString["channel"])));
                case "www.9ku.com":
                    if (path.StartsWith("/fm/"))
                        return Encoding.GetEncoding("GB2312").GetBytes(Jiuku(Rotate(number.Groups[1].Value)));
                    if (path.StartsWith("/lrc2/"))
                    {
                        Song song = Find(number.Groups[1].Value);
                        return song == null ? null : Utf8("var lrc=\"" + Lrc(song, "&nbsp;") + "\";");
                    }
                    return null;
                case "yinyue.kuwo.cn":
                    return Utf8(Kuwo(path, request));
                case "www.xiami.com":
                    return Utf8(Xiami(Rotate(Regex.Match(path, @"/id/(\d+)").Groups[1].Value)));
                case "fm.baidu.com":
                    return Utf8(BaiduList(Rotate(request.QueryString["id"])));
                case "music.baidu.com":
                    return Utf8(BaiduSong(Find(request.QueryString["songIds"])));
                case "box.zhangmen.baidu.com":
                    return Utf8(SearchLrc(request.QueryString["title"]));
            }
            return null;
        }

        static byte[] Utf8(string text)
        {
            return text == null ? null : Encoding.UTF8.GetBytes(text);
        }

        Song Find(string id)
        {
            int n;
            return int.TryParse(id, out n) && n >= 1 && n <= Songs.Count ? Songs[n - 1] : null;
        }

        /// <summary>The whole song list, starting at the song that the channel number points at.</summary>
        List<Song> Rotate(string channel)
        {
            int n;
            int.TryParse(channel, out n);
            List<Song> list = new List<Song>();
            for (int i = 0; i < Songs.Count; i++) list.Add(Songs[(Math.Abs(n) + i) % Songs.Count]);
            return list;
        }

        /// <summary>LRC text: the song's lines spread evenly over its length.</summary>
        public static string Lrc(Song song, string separator)
        {
            StringBuilder lrc = new StringBuilder();
            for (int i = 0; i < song.Lines.Length; i++)
            {
                double t = (double)song.Length * i / song.Lines.Length;
                lrc.AppendFormat("[{0:00}:{1:00.00}]{2}{3}", (int)t / 60, t % 60, song.Lines[i], separator);
            }
            return lrc.ToString();
        }

        static string Media(string host, Song song)
        {
            return "http://" + host + "/media/" + song.Id + ".mp3";
        }

        static string Cover(string host, Song song)
        {
            return "http://" + host + "/img/" + song.Id + ".png";
        }

        static string Douban(List<Song> songs)
        {
            List<string> items = new List<string>();
            foreach (Song s in songs)
            {
                items.Add(string.Format("{{\"album\":\"{6}\",\"picture\":\"{1}\",\"ssid\":\"s{0}\",\"artist\":\"{2}\",\"url\":\"{3}\",\"company\":\"MusicFM\",\"title\":\"{4}\",\"rating_avg\":4.5,\"length\":{5},\"subtype\":\"\",\"public_time\":\"2010\"}}",
                    s.Id, Cover("www.douban.com", s).Replace("/", "\\/"), s.Artist, Media("www.douban.com", s).Replace("/", "\\/"), s.Title, s.Length, s.Album));
            }
            return "{\"r\":0,\"song\":[" + string.Join(",", items.ToArray()) + "]}";
        }

        static string Jiuku(List<Song> songs)
        {
            List<string> items = new List<string>();
            foreach (Song s in songs)
            {
                items.Add(string.Format("{{gqid:{0},gqname:\"{1}\",gsid:{0},gsname:\"{2}\",mp3:\"/media/{0}.mp3\",zjid:{0},zjpic:\"/img/{0}.png\",zjname:\"{3}\"}}", s.Id, s.Title, s.Artist, s.Album));
            }
            return "var fmlist=[" + string.Join(",", items.ToArray()) + "];";
        }

        string Kuwo(string path, HttpListenerRequest request)
        {
            if (path == "/yy/sj/dtflagdate")
            {
                int fid, offset;
                int.TryParse(request.QueryString["fid"], out fid);
                int.TryParse(request.QueryString["offset"], out offset);
                StringBuilder text = new StringBuilder();
                foreach (Song s in Rotate((fid + offset).ToString()))
                {
                    text.Append(text.Length == 0 ? "#" : "|").Append(s.Id).Append(",").Append(s.Title);
                }
                return text.ToString();
            }
            Song song = Find(Regex.Match(request.QueryString["rid"] ?? "", @"MUSIC_(\d+)").Groups[1].Value);
            if (path != "/yy/st/getMuiseByRid" || song == null) return null;
            return "<name>" + song.Title + "</name>\n<artist>" + song.Artist + "</artist>\n<special>" + song.Album + "</special>\n<mp3dl>yinyue.kuwo.cn</mp3dl>\n<mp3path>/media/" + song.Id + ".mp3</mp3path>\n<artist_pic240>" + Cover("yinyue.kuwo.cn", song) + "</artist_pic240>\n";
        }

        static string Xiami(List<Song> songs)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><playList><trackList>");
            foreach (Song s in songs)
            {
                xml.AppendFormat("<track><title>{0}</title><artist>{1}</artist><album_name>{2}</album_name><location>{3}</location><pic>{4}</pic></track>",
                    SecurityElement.Escape(s.Title), SecurityElement.Escape(s.Artist), SecurityElement.Escape(s.Album), XiamiLocation(Media("file.xiami.com", s), s.Id % 8 + 2), Cover("file.xiami.com", s));
            }
            return xml.Append("</trackList></playList>").ToString();
        }

        /// <summary>
        /// The xiami location format: '0' written as '^', URL-encoded, then written column by column
        /// over as many rows as the leading digit says.
        /// </summary>
        public static string XiamiLocation(string url, int rows)
        {
            string plain = HttpUtility.UrlEncode(url.Replace("0", "^"));
            StringBuilder cipher = new StringBuilder(rows.ToString());
            for (int r = 0; r < rows; r++)
            {
                for (int k = r; k < plain.Length; k += rows) cipher.Append(plain[k]);
            }
            return cipher.ToString();
        }

        static string BaiduList(List<Song> songs)
        {
            List<string> items = new List<string>();
            foreach (Song s in songs) items.Add("{\"id\":" + s.Id + ",\"type\":0}");
            return "{\"channel_name\":\"public\",\"list\":[" + string.Join(",", items.ToArray()) + "]}";
        }

        static string BaiduSong(Song s)
        {
            if (s == null) return null;
            return string.Format("{{\"errorCode\":22000,\"data\":{{\"songList\":[{{\"songId\":{0},\"songName\":\"{1}\",\"artistName\":\"{2}\",\"albumName\":\"{3}\",\"songPicRadio\":\"{4}\",\"songLink\":\"{5}\",\"lrcLink\":\"{6}\"}}]}}}}",
                s.Id, s.Title, s.Artist, s.Album, Cover("music.baidu.com", s).Replace("/", "\\/"), Media("music.baidu.com", s).Replace("/", "\\/"),
                s.Lines.Length == 0 ? "" : ("http://music.baidu.com/data2/lrc/" + s.Id + ".lrc").Replace("/", "\\/"));
        }

        /// <summary>op=12 search: title and artist joined by $$; a song without lyrics is no hit.</summary>
        string SearchLrc(string query)
        {
            string[] p = (query ?? "").Split(new string[] { "$$" }, StringSplitOptions.None);
            foreach (Song s in Songs)
            {
                if (p.Length > 1 && s.Title == p[0] && s.Artist == p[1] && s.Lines.Length > 0)
                {
                    return "<?xml version=\"1.0\" encoding=\"utf-8\" ?><result><count>1</count><url><encode></encode><decode></decode><type>8</type><lrcid>" + s.Id + "</lrcid><flag>1</flag></url></result>";
                }
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\" ?><result><count>0</count></result>";
        }
    }
}
