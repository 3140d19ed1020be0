/*
 * Gzip helpers that compress and decompress whole payloads in memory, from a byte array or from a
 * stream read from its current position, plus one method that inflates a gzip file into a
 * temporary file stream. The in-memory methods close the GZipStream before calling ToArray so the
 * gzip trailer is written first. MemoryStream.ToArray still works after the stream is closed.
 */
using System.IO;
using System.IO.Compression;

namespace FTManager_Bll.Util
{
    public static class ZipHelper
    {
        /// <summary>
        /// Copies the input through a compressing GZipStream into a fresh MemoryStream and returns
        /// the complete gzip bytes.
        /// </summary>
        public static byte[] Zip(byte[] buffer)
        {
            using (var stream = new MemoryStream(buffer))
            {
                using (MemoryStream memory = new MemoryStream())
                {
                    using (GZipStream zipper = new GZipStream(memory, CompressionMode.Compress))
                    {
                        stream.CopyTo(zipper);
                    }
                    return memory.ToArray();
                }
            }
        }
        /// <summary>
        /// The caller's stream is only read here, so it stays open after the call.
        /// </summary>
        public static byte[] Zip(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                using (GZipStream zipper = new GZipStream(memory, CompressionMode.Compress))
                {
                    stream.CopyTo(zipper);
                }
                return memory.ToArray();
            }
        }
        /// <summary>
        /// Returns the decompressed bytes; input that is not valid gzip makes the copy throw.
        /// </summary>
        public static byte[] Unzip(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                using (MemoryStream memory = new MemoryStream())
                {
                    using (GZipStream zipper = new GZipStream(stream, CompressionMode.Decompress))
                    {
                        zipper.CopyTo(memory);
                    }
                    return memory.ToArray();
                }
            }
        }

        /// <summary>
        /// Disposing the GZipStream also closes the caller's stream, because leaveOpen is not set.
        /// </summary>
        public static byte[] Unzip(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                using (GZipStream zipper = new GZipStream(stream, CompressionMode.Decompress))
                {
                    zipper.CopyTo(memory);
                }
                return memory.ToArray();
            }
        }

        /// <summary>
        /// The caller owns the returned stream and must close it to remove the temp file.
        /// </summary>
        public static FileStream UnzipToFileStream(string path)
        {
            // Each call writes a new uniquely named ".ftltmp" file in the system temp folder; it is
            // deleted when the returned stream is closed.
            string tempPath = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".ftltmp";
            FileStream sourceStream = new FileStream(path, FileMode.Open);
            GZipStream zipper = new GZipStream(sourceStream, CompressionMode.Decompress);
            // FileShare.Read lets other handles read the temp file while this stream is open.
            FileStream destinationStream = new FileStream(tempPath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.Read, 4096, FileOptions.DeleteOnClose);

            byte[] buffer = new byte[1024];
            int streamSize = 1; // any positive number so it will start to read
            // Read returns 0 only at the end of the data, so the final pass writes zero bytes and
            // stops.
            while (streamSize > 0)
            {
                streamSize = zipper.Read(buffer, 0, buffer.Length);
                destinationStream.Write(buffer, 0, streamSize);
            }

            sourceStream.Close();
            sourceStream.Dispose();
            sourceStream = null;
            zipper.Close();
            zipper.Dispose();
            zipper = null;
            // Rewinding means the caller reads the decompressed data from the start.
            destinationStream.Position = 0;
            destinationStream.Flush();

            System.GC.Collect();
            return destinationStream;
        }
    }
}
