/*
 * Holds a dyno run as a list of samples, each with time, RPM, power and torque. DynoType.Clone
 * copies every item through DynoTypeItem.Clone and keeps null entries as null. FixEmptyTables
 * replaces a null list with an empty one so code reading DynoItems can iterate it without a null
 * check.
 */
using System;
using System.Collections.Generic;

namespace FTManager_Bll.CalbeTro.RunInfo
{
    [Serializable]
    public class DynoTypeItem
    {
        public Double Time { get; set; }

        public Double RPM { get; set; }

        public Double Power { get; set; }

        public Double Torque { get; set; }

        public DynoTypeItem()
        {
            Time = 0;
            Power = 0;
            Torque = 0;
            RPM = 0;
        }

        /// <summary>
        /// Arguments come as time, power, torque, rpm, which is not declaration order, so the RPM
        /// value goes last.
        /// </summary>
        public DynoTypeItem(Double time, Double power, Double torque, Double rpm)
        {
            Time = time;
            Power = power;
            Torque = torque;
            RPM = rpm;
        }

        public Object Clone()
        {
            DynoTypeItem cp = new DynoTypeItem();
            cp.Time = Time;
            cp.Power = Power;
            cp.Torque = Torque;
            cp.RPM = RPM;
            return cp;
        }
    }


    [Serializable]
    public class DynoType
    {
        public List<DynoTypeItem> DynoItems { get; set; }

        public DynoType()
        {
            DynoItems = new List<DynoTypeItem>();
        }

        public Object Clone()
        {
            DynoType cp = new DynoType();
            // Makes a new list holding copies of the items, so editing an item changes only one
            // copy.
            cp.DynoItems = DynoItems.ConvertAll(i => i == null ? null : (DynoTypeItem)i.Clone());
            return cp;
        }

        internal void FixEmptyTables()
        {
            if (DynoItems == null)
                DynoItems = new List<DynoTypeItem>();
        }
    } // class
} // namespace
