using System;
using System.Collections.Generic;

namespace FTManager_Bll.CalbeTro.RunInfo
{
    /// <summary>
    /// Circuit run results: track length and lap times.
    /// </summary>
    [Serializable]
    public class CircuitType
    {
        public Double TrackLenght { get; set; }

        public List<CircuitTypeItem> LapTimes { get; set; }

        public CircuitType()
        {
            TrackLenght = 0;
            LapTimes = new List<CircuitTypeItem>();
        }

        public Object Clone()
        {
            CircuitType cp = new CircuitType();
            cp.TrackLenght = TrackLenght;
            // New list holding copies of the lap items, so editing a lap changes only one copy.
            cp.LapTimes = LapTimes.ConvertAll(i => i == null ? null : (CircuitTypeItem)i.Clone());
            return cp;
        }

        /// <summary>
        /// Replaces a null lap list after deserialization so callers can iterate safely.
        /// </summary>
        internal void FixEmptyTables()
        {
            if (LapTimes == null)
                LapTimes = new List<CircuitTypeItem>();
        }
    } // class
} // namespace
