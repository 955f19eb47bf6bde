// Stand-in for the shop's image files (not served here): a small one-colour PNG whose colour comes from the file name.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace EvlaNoApi
{
    public static class Png
    {
        private const int Size = 16;

        public static byte[] Make(string name)
        {
            uint hash = 2166136261;
            foreach (var ch in name)
            {
                hash = (hash ^ ch) * 16777619;
            }
            var raw = new byte[Size * (1 + Size * 3)];
            for (var y = 0; y < Size; y++)
            {
                for (var x = 0; x < Size; x++)
                {
                    var i = y * (1 + Size * 3) + 1 + x * 3;
                    raw[i] = (byte)(hash >> 16);
                    raw[i + 1] = (byte)(hash >> 8);
                    raw[i + 2] = (byte)hash;
                }
            }
            var pixels = new MemoryStream();
            using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                z.Write(raw);
            }
            var header = new byte[13];
            header[3] = Size;
            header[7] = Size;
            header[8] = 8;
            header[9] = 2;
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        private static void Chunk(Stream s, string type, byte[] data)
        {
            var body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type, 0, 4, body, 0);
            data.CopyTo(body, 4);
            Int(s, (uint)data.Length);
            s.Write(body);
            var crc = 0xFFFFFFFFu;
            foreach (var b in body)
            {
                crc ^= b;
                for (var k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
                }
            }
            Int(s, ~crc);
        }

        private static void Int(Stream s, uint v)
        {
            s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
        }
    }
}
