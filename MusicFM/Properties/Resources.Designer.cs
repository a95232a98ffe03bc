using System.Drawing;
using System.Globalization;
using System.Resources;

namespace MusicFM.Properties
{
    /// <summary>
    /// 强类型资源类: the header, skin and channel-hover images.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("MusicFM.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap green_header_bg
        {
            get { return (Bitmap)ResourceManager.GetObject("green_header_bg", resourceCulture); }
        }

        internal static Bitmap blue_header_bg
        {
            get { return (Bitmap)ResourceManager.GetObject("blue_header_bg", resourceCulture); }
        }

        internal static Bitmap pink_header_bg
        {
            get { return (Bitmap)ResourceManager.GetObject("pink_header_bg", resourceCulture); }
        }

        internal static Bitmap yellow_header_bg
        {
            get { return (Bitmap)ResourceManager.GetObject("yellow_header_bg", resourceCulture); }
        }

        internal static Bitmap perple_header_bg
        {
            get { return (Bitmap)ResourceManager.GetObject("perple_header_bg", resourceCulture); }
        }

        internal static Bitmap skin_click
        {
            get { return (Bitmap)ResourceManager.GetObject("skin_click", resourceCulture); }
        }

        internal static Bitmap skin_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("skin_normal", resourceCulture); }
        }

        internal static Bitmap skin_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("skin_hover", resourceCulture); }
        }

        internal static Bitmap channel_green_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("channel_green_hover", resourceCulture); }
        }

        internal static Bitmap channel_blue_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("channel_blue_hover", resourceCulture); }
        }

        internal static Bitmap channel_pink_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("channel_pink_hover", resourceCulture); }
        }

        internal static Bitmap channel_yellow_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("channel_yellow_hover", resourceCulture); }
        }

        internal static Bitmap channel_perple_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("channel_perple_hover", resourceCulture); }
        }
    }
}
