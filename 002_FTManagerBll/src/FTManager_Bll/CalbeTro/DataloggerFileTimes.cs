/*
 * Holds a log's session details as free-text strings, plus one result object for each run kind.
 * The constructor leaves no string and no run object null. Clone gives a copy whose run objects
 * are cloned rather than shared. FixEmptyTables repairs a deserialized instance: it recreates any
 * missing run object, then lets each run object repair its own tables.
 */
using FTManager_Bll.CalbeTro.RunInfo;
using System;

namespace FTManager_Bll.CalbeTro
{
    /// <summary>
    /// Session information of a log (driver, track, weather) and the run's results.
    /// </summary>
    [Serializable]
    public class DataloggerFileTimes
    {
        public enum RunTypeEnum
        {
            Drag = 0,
            Circuit = 1,
            Dyno = 2
        }

        /// <summary>
        /// Strings start empty rather than null, and all three run objects are created whatever
        /// RunType is later set to.
        /// </summary>
        public DataloggerFileTimes()
        {
            IsEditedInfo = false;
            // The session date defaults to the time of construction until it is set.
            DateSession = DateTime.Now;
            Driver = "";
            Track = "";
            CarInfo = "";
            EcuInfo = "";
            MapInfo = "";
            Comments = "";
            Temp = "";
            Humidity = "";
            BarPress = "";
            TrackTemp = "";
            DensityAlt = "";
            AirDensity = "";

            RunType = RunTypeEnum.Drag;
            RunDrag = new DragType();
            RunCircuit = new CircuitType();
            RunDyno = new DynoType();
        }

        /// <summary>
        /// True once the user filled in the session information and run times.
        /// </summary>
        public bool IsEditedInfo { get; set; }

        public DateTime DateSession { get; set; }

        public String Driver { get; set; }

        public String Track { get; set; }

        public String CarInfo { get; set; }

        public String EcuInfo { get; set; }

        public String MapInfo { get; set; }

        public String Comments { get; set; }

        public String Temp { get; set; }

        public String Humidity { get; set; }

        public String BarPress { get; set; }

        public String TrackTemp { get; set; }

        public String DensityAlt { get; set; }

        public String AirDensity { get; set; }

        public RunTypeEnum RunType { get; set; }

        public DragType RunDrag { get; set; }

        public CircuitType RunCircuit { get; set; }

        public DynoType RunDyno { get; set; }

        public object Clone()
        {
            // The strings are immutable and can be shared, so only the run objects need their own
            // Clone. A null run object stays null, and the as cast gives null if a Clone returns
            // another type.
            DataloggerFileTimes cp = (DataloggerFileTimes)this.MemberwiseClone();
            cp.RunDrag = RunDrag == null ? null : RunDrag.Clone() as DragType;
            cp.RunCircuit = RunCircuit == null ? null : RunCircuit.Clone() as CircuitType;
            cp.RunDyno = RunDyno == null ? null : RunDyno.Clone() as DynoType;
            return cp;
        }

        /// <summary>
        /// Restores the run objects a deserialized file left null.
        /// </summary>
        internal void FixEmptyTables()
        {
            // The run objects are recreated first so that the FixEmptyTables calls below never run
            // on null.
            if (RunDrag == null) RunDrag = new DragType();
            if (RunCircuit == null) RunCircuit = new CircuitType();
            if (RunDyno == null) RunDyno = new DynoType();

            RunDrag.FixEmptyTables();
            RunCircuit.FixEmptyTables();
            RunDyno.FixEmptyTables();
        }
    }
}
