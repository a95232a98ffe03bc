/*
 * Serializable holder pairing a program name with its binary content as a byte array.
 */
using System;

namespace Menuconfig
{
    //程序配置
    [Serializable]
    public class Programconfig
    {
        //程序名
        private string _Text;
        public string Text
        {
            get{ return _Text; }
            set{ _Text = value; }
        }

        //程序二进制文件
        private byte[] _bytes;
        public byte[] bytes
        {
            get{ return _bytes; }
            // Stores the caller's array reference, so later edits to it show through.
            set{ _bytes = value; }
        }
    }
}
