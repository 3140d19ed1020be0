using System;

namespace FTManager_Bll.CalbeTro.RunInfo
{
    /// <summary>
    /// Drag-strip run result and which split times the report shows.
    /// </summary>
    [Serializable]
    public class DragType
    {
        /// <summary>
        /// Two steps in dig3. Define from right lane
        /// </summary>
        public Boolean RightLane { get; set; }

        /// <summary>
        /// Label for the custom distance split; the default names 2640ft even though the distance
        /// itself is not stored here.
        /// </summary>
        public String CaptionCustomft { get; set; }

        /// <summary>
        /// Define to show time on report
        /// </summary>
        public Boolean ShowTime60ft { get; set; }

        /// <summary>
        /// Define to show time on report
        /// </summary>
        public Boolean ShowTime330ft { get; set; }

        /// <summary>
        /// Define to show time on report
        /// </summary>
        public Boolean ShowTime660ft { get; set; }

        /// <summary>
        /// Define to show time on report
        /// </summary>
        public Boolean ShowTime820ft { get; set; }

        /// <summary>
        /// Define to show time on report
        /// </summary>
        public Boolean ShowTime1000ft { get; set; }

        /// <summary>
        /// Define to show time on report
        /// </summary>
        public Boolean ShowTime1320ft { get; set; }

        /// <summary>
        /// Define to show time on report
        /// </summary>
        public Boolean ShowTimeCustomft { get; set; }

        /// <summary>
        /// Rollout time
        /// </summary>
        public Double TimeRollout { get; set; }

        /// <summary>
        /// Reaction time
        /// </summary>
        public Double TimeReaction { get; set; }

        /// <summary>
        /// Time at 60ft
        /// </summary>
        public Double Time60ft { get; set; }

        /// <summary>
        /// Time at 330ft
        /// </summary>
        public Double Time330ft { get; set; }

        /// <summary>
        /// Time at 660ft
        /// </summary>
        public Double Time660ft { get; set; }

        /// <summary>
        /// Time at 820ft
        /// </summary>
        public Double Time820ft { get; set; }

        /// <summary>
        /// Time at 1000ft
        /// </summary>
        public Double Time1000ft { get; set; }

        /// <summary>
        /// Time at 1320ft
        /// </summary>
        public Double Time1320ft { get; set; }

        /// <summary>
        /// Time at Customft
        /// </summary>
        public Double TimeCustomft { get; set; }

        /// <summary>
        /// Speed at 660ft
        /// </summary>
        public Double Speed660ft { get; set; }

        /// <summary>
        /// Speed at 1320ft
        /// </summary>
        public Double Speed1320ft { get; set; }

        /// <summary>
        /// Speed at Customft
        /// </summary>
        public Double SpeedCustomft { get; set; }

        /// <summary>
        /// By default the report shows 60, 330, 660, 1000 and 1320ft times; 820ft and the custom
        /// split are hidden. All times and speeds start at 0, meaning not measured.
        /// </summary>
        public DragType()
        {
            RightLane = false;            
            CaptionCustomft = "Time 2640ft";
            ShowTime60ft = true;
            ShowTime330ft = true;
            ShowTime660ft = true;
            ShowTime820ft = false;
            ShowTime1000ft = true;
            ShowTime1320ft = true;
            ShowTimeCustomft = false;
            TimeRollout = 0;
            TimeReaction = 0;
            Time60ft = 0;
            Time330ft = 0;
            Time660ft = 0;
            Time820ft = 0;
            Time1000ft = 0;
            Time1320ft = 0;
            TimeCustomft = 0;
            Speed660ft = 0;
            Speed1320ft = 0;
            SpeedCustomft = 0;
        }

        /// <summary>
        /// Copies every field one by one; any new property must also be added here or clones will
        /// carry its default value.
        /// </summary>
        public Object Clone()
        {
            DragType cp = new DragType();
            cp.RightLane = RightLane;
            cp.CaptionCustomft = CaptionCustomft;
            cp.ShowTime60ft = ShowTime60ft;
            cp.ShowTime330ft = ShowTime330ft;
            cp.ShowTime660ft = ShowTime660ft;
            cp.ShowTime820ft = ShowTime820ft;
            cp.ShowTime1000ft = ShowTime1000ft;
            cp.ShowTime1320ft = ShowTime1320ft;
            cp.ShowTimeCustomft = ShowTimeCustomft;
            cp.TimeRollout = TimeRollout;
            cp.TimeReaction = TimeReaction;
            cp.Time60ft = Time60ft;
            cp.Time330ft = Time330ft;
            cp.Time660ft = Time660ft; 
            cp.Time820ft = Time820ft;
            cp.Time1000ft = Time1000ft;
            cp.Time1320ft = Time1320ft;
            cp.TimeCustomft = TimeCustomft;
            cp.Speed660ft = Speed660ft;
            cp.Speed1320ft = Speed1320ft;
            cp.SpeedCustomft = SpeedCustomft;

            return cp;
        }

        /// <summary>
        /// Has no lists to restore, but is kept so it can be called the same way as on the other
        /// run types.
        /// </summary>
        internal void FixEmptyTables()
        {            
        }
    } // class
} // namespace
