/*
 * Immutable snapshot of a download's progress; DownloadHelper creates one after each chunk it
 * reads.
 */
namespace CalbeTro.Utils
{
	public class DownloadBytesProgress
    {
        public DownloadBytesProgress(string fileName, int bytesReceived, int totalBytes)
        {
            Filename = fileName;
            BytesReceived = bytesReceived;
            TotalBytes = totalBytes;
        }

        public int TotalBytes { get; private set; }

        public int BytesReceived { get; private set; }

        public float PercentComplete
        {
            get
            {
                // This is a fraction, not a percentage: 2048 of 4096 bytes gives 0.5. With
                // TotalBytes 0, the float division gives NaN or infinity.
                return BytesReceived / (float)TotalBytes;
            }
        }

        public string Filename { get; private set; }

        public bool IsFinished
        {
            get
            {
                return BytesReceived == TotalBytes;
            }
        }
    }
}
