/*
 * Plain data holders for session metadata: text fields, the session date and a drag time slip with
 * reaction, rollout, elapsed times at set distances and two speeds.
 */
using System;

namespace FtmlConverter
{
    /// <summary>
    /// Metadados da sessão extraídos do log.
    /// </summary>
    internal class ExtractedMetadata
    {
        public string Driver;
        public string Track;
        public string CarInfo;
        public string EcuInfo;
        public string MapInfo;
        public string Weather;
        /// <summary>
        /// A class reference, so it stays null unless assigned.
        /// </summary>
        public DragTimeSlip TimeSlip;
        public string Comments;
        /// <summary>
        /// A DateTime struct, so it defaults to DateTime.MinValue when never set.
        /// </summary>
        public DateTime DateSession;
    }

    internal class DragTimeSlip
    {
        public bool   RightLane;
        public double Reaction;
        public double Rollout;
        public double Time60ft;
        public double Time330ft;
        public double Time660ft;
        public double Time1000ft;
        public double Time1320ft;
        public double Speed660ft;
        public double Speed1320ft;
    }
}
