using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Menuconfig;

namespace SerializerDeserialize
{
    //二进制序列化,读写[Serializable]配置记录
    public class Serializerclass
    {
        public void PathSerialize(object obj, string path)
        {
            using (Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                new BinaryFormatter().Serialize(stream, obj);
            }
        }
    }

    public class Deserializeclass
    {
        public object PathDeserialize(string path)
        {
            using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return new BinaryFormatter { Binder = new ConfigBinder() }.Deserialize(stream);
            }
        }

        public object Deserialize(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                return new BinaryFormatter { Binder = new ConfigBinder() }.Deserialize(stream);
            }
        }
    }

    //配置文件来自更新服务器:只认本库的配置记录、装着它们的 BindingList 和菜单图标,别的类型一律拒绝
    class ConfigBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            Type generic = type != null && type.IsGenericType ? type.GetGenericTypeDefinition() : null;
            Type record = generic != null ? type.GetGenericArguments()[0] : type;
            if (type == typeof(Bitmap) || record != null && record.Assembly == typeof(Config).Assembly
                && (generic == null || generic == typeof(BindingList<>) || generic == typeof(List<>)))
            {
                return type;
            }
            throw new SerializationException("不是配置记录: " + typeName);
        }
    }
}
