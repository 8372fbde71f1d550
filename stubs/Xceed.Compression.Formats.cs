// Stand-in for Xceed.Compression.Formats (a commercial library that can't be had here):
// GZipCompressedStream.Compress hands the bytes on to System.IO.Compression.GZipStream.
using System;
using System.IO;
using System.IO.Compression;

namespace Xceed.Compression.Formats
{
    public static class GZipCompressedStream
    {
        public static byte[] Compress(byte[] buffer)
        {
            MemoryStream output = new MemoryStream();
            using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
            {
                gzip.Write(buffer, 0, buffer.Length);
            }
            return output.ToArray();
        }
    }
}
