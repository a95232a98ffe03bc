using System;
using System.IO.MemoryMappedFiles;

namespace MusicFM.ControlFolder
{
    /// <summary>
    /// Named shared memory: a length (4 bytes) followed by the data. The window writes its handle
    /// here and a second instance reads it.
    /// </summary>
    public class ShareMem
    {
        MemoryMappedFile file;
        MemoryMappedViewAccessor view;
        int size;

        public int Init(string name, int size)
        {
            this.size = size;
            file = MemoryMappedFile.CreateOrOpen(name, size + 4);
            view = file.CreateViewAccessor();
            return 0;
        }

        public int GetLength()
        {
            return view.ReadInt32(0);
        }

        public int Read(ref byte[] bytes)
        {
            view.ReadArray(4, bytes, 0, Math.Min(bytes.Length, size));
            return 0;
        }

        public int Write(byte[] bytes)
        {
            int length = Math.Min(bytes.Length, size);
            view.Write(0, length);
            view.WriteArray(4, bytes, 0, length);
            return 0;
        }
    }
}
