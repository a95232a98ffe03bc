namespace MusicFM.PlayFolder
{
    /// <summary>
    /// A provider's channel: GetURL moves to the next song and gives its address; the others
    /// describe that song.
    /// </summary>
    interface PlayInterface
    {
        string GetURL();
        string GetLRC();
        string GetImgURL();
        SongClass GetSongClass();
    }
}
