/*
 * Reads a URL's response to its end in fixed-size chunks, counting the bytes and reporting
 * progress after each chunk; the bytes themselves are not kept.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace CalbeTro.Utils
{
    public class DownloadHelper 
    {
        public static readonly string LogToDownload = "http://support.vendor.example/downloads/LogSample.ftml";

        public static readonly int BufferSize = 4096;

        public static async Task<int> CreateDownloadTask(string urlToDownload, IProgress<DownloadBytesProgress> progessReporter)
        {
            int receivedBytes = 0;
            int totalBytes = 0;
            WebClient client = new WebClient();
            using (Stream stream = await client.OpenReadTaskAsync(urlToDownload))
            {
                byte[] buffer = new byte[BufferSize];

                // Without a parsable Content-Length header, totalBytes stays 0.
                Int32.TryParse(client.ResponseHeaders[HttpResponseHeader.ContentLength], out totalBytes);

                while (true)
                {
                    // Each read returns at most 4096 bytes, so a 10000-byte body may arrive as
                    // 4096, 4096 and 1808 bytes, giving three reports. A read of 0 marks the end
                    // of the stream.
                    int bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length);

                    if (bytesRead == 0)
                    {
                        await Task.Yield();
                        break;
                    }

                    receivedBytes += bytesRead;

                    if (progessReporter != null)
                    {
                        progessReporter.Report(new DownloadBytesProgress(urlToDownload, receivedBytes, totalBytes));
                    }
                }
            }

            return receivedBytes;
        }
    }
}
