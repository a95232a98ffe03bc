/*
 * Vertical scroll bar derived from VScrollBarEx that holds two caller-set bitmaps through plain
 * properties and overrides the arrow and thumb paint hooks, each handing its event arguments
 * straight to the base implementation.
 */
using System.Drawing;

using ScrollBarEx;

namespace MusicFM.ControlFolder
{
    class KVScrollBarEx:VScrollBarEx
    {
        private Bitmap _EndBackgroundImage;
        private Bitmap _ButtonImage;
        public Bitmap EndBackgroundImage
        {
            get { return _EndBackgroundImage; }
            set { _EndBackgroundImage = value; }
        }

        public Bitmap ButtonImage
        {
            get { return _ButtonImage; }
            set { _ButtonImage = value; }
        }

        /// <summary>
        /// 绘制箭头时调用,重写此方法自定义滚动条绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintScrollBarArrow(PaintScrollBarArrowEventArgs e)
        {
            // Passing e through unchanged keeps the base class's arrow drawing as it is.
            base.OnPaintScrollBarArrow(e);
        }

        /// <summary>
        /// 绘制滑块时调用,重写此方法自定义滚动条绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintScrollBarThumb(PaintScrollBarThumbEventArgs e)
        {
            // The thumb is handled the same way, so base drawing is used unchanged.
            base.OnPaintScrollBarThumb(e);
        }

    }
}
