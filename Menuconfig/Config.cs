/*
 * Serializable data holder for one configuration file entry: its name, an MD5 string and an update
 * flag, each kept in a private field behind a get/set property with no checks.
 */
using System;

namespace Menuconfig
{
    //配置文件结构
    [Serializable]
    public class Config
    {
        //配置文件名
        private string _Text;
        public string Text
        {
            get { return _Text; }
            set{ _Text = value; }
        }
        //配置文件MD5
        private string _MD5;
        public string MD5
        {
            get{ return _MD5; }
            set{ _MD5 = value; }
        }

        //是否可以更新
        private Boolean _IsUpdates;
        /// <summary>
        /// Unset, this reads false, the default for a Boolean field.
        /// </summary>
        public Boolean IsUpdates
        {
            get { return _IsUpdates; }
            set{ _IsUpdates = value; }
        }
    }
}
