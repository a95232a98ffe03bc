namespace MusicFM.PlayFolder
{
    //歌曲信息
    public class SongClass
    {
        //歌名
        public string Title { get; set; }
        //歌手
        public string Name { get; set; }
        //专辑
        public string Album { get; set; }
        //来源
        public string Source { get; set; }
    }
}
