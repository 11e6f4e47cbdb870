/*
 * Compresses and decompresses whole byte arrays in memory in the GZip format. Decompress inflates
 * through a GZipStream and copies the output into a growing MemoryStream in chunks of a chosen
 * size, 4096 bytes by default.
 */
using System.IO;
using System.IO.Compression;

namespace CymeTec.IO.Compression
{
    public class GZip
    {
        public static byte[] Compress(byte[] buffer)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The GZipStream must be disposed before ms.ToArray so that it flushes its final
                // block and footer into ms.
                using (Stream gzs = new GZipStream(ms, CompressionMode.Compress))
                {
                    gzs.Write(buffer, 0, buffer.Length);
                }

                return ms.ToArray();
            }
        }

        public static byte[] Decompress(byte[] buffer)
        {
            return Decompress(buffer, 4096);
        }

        public static byte[] Decompress(byte[] buffer, int bufferSize)
        {
            using (Stream gzs = new GZipStream(new MemoryStream(buffer), CompressionMode.Decompress))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] bytes = new byte[bufferSize];
                    int read;
                    // Read returns 0 only at the end of the stream, and a short read writes just
                    // the count it returned.
                    while ((read = gzs.Read(bytes, 0, bytes.Length)) > 0)
                    {
                        ms.Write(bytes, 0, read);
                    }

                    return ms.ToArray();
                }
            }
        }
    }
}
