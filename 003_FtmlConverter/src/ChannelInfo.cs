/*
 * Plain holder for one channel's identifiers, name, value range, sample rate and digital flag.
 */
namespace FtmlConverter
{
    internal class ChannelInfo
    {
        public short FTManagerID = 0;
        public short VisionFTID = 0;
        public string Name = null;
        /// <summary>
        /// The minimum starts at float.MaxValue and the maximum at float.MinValue, so the minimum
        /// stays above the maximum until values are recorded.
        /// </summary>
        public float MinValue = float.MaxValue;
        public float MaxValue = float.MinValue;
        public int SampleRate = 0;
        public bool IsDigital;
    }
}
