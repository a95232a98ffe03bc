/*
 * Two serializable data classes: Menuconfig describes a menu entry with an icon image, a name and
 * a link, and TProgramconfig describes a file with a name, URL, MD5 string and parameter string.
 * Every property stores and returns its value unchanged, with no validation.
 */
using System;

namespace Menuconfig
{
    [Serializable]
    public class Menuconfig
    {
        //菜单Icon
        private System.Drawing.Image _Icon;
        /// <summary>
        /// The DisplayName, Category and Description attributes only change how a property browser
        /// labels, groups and describes this property, not the stored value.
        /// </summary>
        [System.ComponentModel.DisplayName("Icon图片")]
        [System.ComponentModel.Category("属性设置")]
        [System.ComponentModel.Description("菜单Icon")]
        public System.Drawing.Image Icon
        {
            get{ return _Icon; }
            // The setter keeps the caller's Image object itself, so disposing or changing that
            // object elsewhere affects this menu entry too.
            set{ _Icon = value; }
        }

        //菜单名称
        private string _Text;
        [System.ComponentModel.Category("属性设置")]
        [System.ComponentModel.DisplayName("名称")]
        [System.ComponentModel.Description("菜单名称")]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        //菜单连接地址
        private string _Url;
        [System.ComponentModel.Category("属性设置")]
        [System.ComponentModel.DisplayName("连接地址")]
        [System.ComponentModel.Description("菜单连接地址")]
        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }
    }

    /// <summary>
    /// Plain holder for a file entry with no property grid attributes.
    /// </summary>
    [Serializable]
    public class TProgramconfig
    {
        //文件名
        private string _Text;
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        //文件url地址
        private string _Url;
        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }
        //文件MD5
        private string _MD5;
        public string MD5
        {
            get { return _MD5; }
            set { _MD5 = value; }
        }
        //文件参数
        private string _Parameter;
        public string Parameter
        {
            get { return _Parameter; }
            set { _Parameter = value; }
        }
    }
}
