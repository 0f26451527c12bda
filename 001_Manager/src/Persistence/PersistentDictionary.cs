using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Manager.Persistence
{
    /// <summary>
    /// Reads a dictionary file of the older layout. The file starts with the four ASCII bytes
    /// "PDIC" and then holds one entry after another up to its end: the 16-byte key
    /// (Guid.ToByteArray), the value's length as a 4-byte little-endian integer, and the value's
    /// bytes. A later entry with the same key replaces the earlier one. A file that does not start
    /// with the marker, or that gives a negative length, raises FileInvalidException; one that ends
    /// inside an entry raises FileCorruptedException.
    /// </summary>
    public sealed class PersistentDictionary : IDisposable
    {
        static readonly byte[] marker = Encoding.ASCII.GetBytes("PDIC");

        Dictionary<Guid, byte[]> entries = new Dictionary<Guid, byte[]>();
        List<Guid> keys = new List<Guid>();

        public PersistentDictionary(string path)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                Stream stream = reader.BaseStream;
                if (!reader.ReadBytes(marker.Length).SequenceEqual(marker))
                    throw new FileInvalidException();

                while (stream.Position < stream.Length)
                {
                    if (stream.Length - stream.Position < 20)
                        throw new FileCorruptedException();
                    Guid key = new Guid(reader.ReadBytes(16));
                    int length = reader.ReadInt32();
                    if (length < 0)
                        throw new FileInvalidException();
                    if (stream.Length - stream.Position < length)
                        throw new FileCorruptedException();
                    if (!entries.ContainsKey(key))
                        keys.Add(key);
                    entries[key] = reader.ReadBytes(length);
                }
            }
        }

        public IEnumerable<Guid> Keys
        {
            get { return keys.ToArray(); }
        }

        public byte[] Get(Guid key)
        {
            return entries[key];
        }

        public void Close()
        {
            entries.Clear();
            keys.Clear();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
