namespace MusicFM.PlayFolder
{
    /// <summary>
    /// One song to play: its address, cover address, lyrics (or the id they are fetched by) and details.
    /// </summary>
    public class bauduzClass
    {
        public string URL { get; set; }
        public string ImgURL { get; set; }
        public string LRCURL { get; set; }
        public SongClass Song { get; set; }
    }
}
