/*
 * Holds the state for one lyric display as plain fields with get/set properties and no logic of
 * its own: a background flag and an origin point, two CreateDC references, a draw index, per-line
 * widths, the lyric text and a mask width. Callers set and read these values, and nothing here
 * computes or validates them.
 */
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace MusicFM.LyricsFolder
{
    class LrcClass
    {

        bool isimgBG = false;
        Point p = new Point(0, 0);
        CreateDC imgBG = null;
        CreateDC imgMask = null;
        /// <summary>
        /// Starts at -1, which is not a valid index into any list, until a caller assigns a value.
        /// </summary>
        int drawIndex = -1;
        List<int> lrcWidths = new List<int>();
        string _lrcText = null;
        int maskWidth = 0;
        public bool IsimgBG
        {
            get
            {
                return this.isimgBG;
            }
            set
            {
                this.isimgBG = value;
            }
        }

        public Point P
        {
            get
            {
                return this.p;
            }
            set
            {
                this.p = value;
            }
        }

        public CreateDC ImgBG
        {
            get
            {
                return this.imgBG;
            }
            set
            {
                this.imgBG = value;
            }
        }

        public CreateDC ImgMask
        {
            get
            {
                return this.imgMask;
            }
            set
            {
                this.imgMask = value;
            }
        }

        public int DrawIndex
        {
            get
            {
                return this.drawIndex;
            }
            set
            {
                this.drawIndex = value;
            }
        }

        /// <summary>
        /// The getter hands out the live list, so a caller's Add or Clear changes this object's
        /// state. The setter swaps the reference and accepts null.
        /// </summary>
        public List<int> LrcWidths
        {
            get { return lrcWidths; }
            set { lrcWidths = value; }
        }
        
        public string LrcText
        {
            get { return _lrcText; }
            set { _lrcText = value; }
        }

        public int MaskWidth
        {
            get { return maskWidth; }
            set { maskWidth = value; }
        }
      
        



        
    }
}
