using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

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
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        public object Deserialize(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
