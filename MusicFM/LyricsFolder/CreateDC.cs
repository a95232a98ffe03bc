using System;
using System.Drawing;

namespace MusicFM.LyricsFolder
{
    /// <summary>
    /// A drawing surface for one lyric line: a Bitmap with its Graphics.
    /// </summary>
    class CreateDC : IDisposable
    {
        Bitmap bmp;
        Graphics g;

        public CreateDC(int width, int height)
        {
            bmp = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            g = Graphics.FromImage(bmp);
        }

        public Bitmap Bmp
        {
            get { return bmp; }
        }

        public Graphics G
        {
            get { return g; }
        }

        public void Dispose()
        {
            g.Dispose();
            bmp.Dispose();
        }
    }
}
