/*
 * Holds one input channel's configuration flags: a channel mode, an offset mode and seven on/off
 * flags. The constructor starts every flag in its disabled or false state. Clone copies all nine
 * values into a new instance. The == operator and Equals compare the same nine values one by one,
 * so a clone compares equal to its source. Any new property must be added to Clone, == and Equals
 * together, or copies lose it and comparisons ignore it.
 */
using System;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    /// <summary>
    /// Flags for Channel config
    /// </summary>
    [Serializable]
    public class ChConfigFlagsType
    {
        /// <summary>
        /// Explicit numbers keep int casts aligned with the documented codes, e.g.
        /// (int)ChModeEnum.OutAnalog is 3 and (ChModeEnum)2 is Digital.
        /// </summary>
        public enum ChModeEnum { Disabled = 0, Analog = 1, Digital = 2, OutAnalog = 3 }
        /// <summary>
        /// 0 disabled, 1 Analog, 2 digital, 3 analog output
        /// </summary>
        public ChConfigFlagsType.ChModeEnum ChMode { get; set; }
        /// <summary>
        /// 1 enables the linearization table, 0 disables
        /// </summary>
        public bool LineaTableEnabled { get; set; }
        /// <summary>
        /// Explicit numbers let a stored code map straight to an offset mode, e.g. 2 casts to
        /// SumBefore.
        /// </summary>
        public enum ChOffSetEnum { Disabled = 0, SumAfter = 1, SumBefore = 2 }
        /// <summary>
        /// 0 disabled, 1 sum after, 2 sum before
        /// </summary>
        public ChConfigFlagsType.ChOffSetEnum ChOffSet { get; set; }
        /// <summary>
        /// 1 shows Max min
        /// </summary>
        public bool MaxMinEnabled { get; set; }
        /// <summary>
        /// 0 in engineering units 1 percent
        /// </summary>
        public bool PercentMode { get; set; }
        /// <summary>
        /// 0  Hi Level, 1 low level
        /// </summary>
        public bool PuSel { get; set; }
        /// <summary>
        /// 1 for digital inverted signals
        /// </summary>
        public bool DigitalInverted { get; set; }
        /// <summary>
        /// Enable Filter for digital signals
        /// </summary>
        public bool DigitalFilter_EN { get; set; }
        /// <summary>
        /// 1 sensor calibrated Flag
        /// </summary>
        public bool Calibrated { get; set; }
        /// <summary>
        /// Every value set here equals its type's default, so a new instance compares equal to any
        /// other freshly built one.
        /// </summary>
        public ChConfigFlagsType()
        {
            ChMode = ChConfigFlagsType.ChModeEnum.Disabled;
            LineaTableEnabled=false;
            ChOffSet = ChConfigFlagsType.ChOffSetEnum.Disabled;
            MaxMinEnabled=false;
            PercentMode=false;
            PuSel=false;
            DigitalInverted=false;
            DigitalFilter_EN=false;
            Calibrated=false;

        }
        /// <summary>
        /// All properties are enums or bools, so the copy shares no state with the original. The
        /// return type is object, so callers must cast back to ChConfigFlagsType.
        /// </summary>
        public object Clone()
        {
            ChConfigFlagsType ToClone = new ChConfigFlagsType();
            ToClone.ChMode = this.ChMode;
            ToClone.LineaTableEnabled = this.LineaTableEnabled;
            ToClone.ChOffSet = this.ChOffSet;
            ToClone.MaxMinEnabled = this.MaxMinEnabled;
            ToClone.PercentMode = this.PercentMode;
            ToClone.PuSel = this.PuSel;
            ToClone.DigitalInverted = this.DigitalInverted;
            ToClone.DigitalFilter_EN = this.DigitalFilter_EN;
            ToClone.Calibrated = this.Calibrated;
            return ToClone;
        }
        public static bool operator ==(ChConfigFlagsType objeto1, ChConfigFlagsType objeto2)
        {
            // The casts to object force a reference check; comparing the typed operands here would
            // call this operator again and recurse without end. Two nulls, or the same instance,
            // give true.
            if ((object)objeto1 == (object)objeto2)
            {
                return true;
            }
            // Exactly one null operand gives false before any property is read.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }
            // Each check returns false on the first differing value, so later properties are not
            // read.
            if (objeto1.ChMode != objeto2.ChMode) return false;
            if (objeto1.LineaTableEnabled != objeto2.LineaTableEnabled) return false;
            if (objeto1.ChOffSet != objeto2.ChOffSet) return false;
            if (objeto1.MaxMinEnabled != objeto2.MaxMinEnabled) return false;
            if (objeto1.PercentMode != objeto2.PercentMode) return false;
            if (objeto1.PuSel != objeto2.PuSel) return false;
            if (objeto1.DigitalInverted != objeto2.DigitalInverted) return false;
            if (objeto1.DigitalFilter_EN != objeto2.DigitalFilter_EN) return false;
            if (objeto1.Calibrated != objeto2.Calibrated) return false;
            return true;
        }
        public static bool operator !=(ChConfigFlagsType objeto1, ChConfigFlagsType objeto2)
        {
            // Built on == so the two operators can never disagree.
            return !(objeto1 == objeto2);
        }
        public override bool Equals(object obj)
        {
            // obj is typed object, so this comparison is by reference, not through the custom
            // operator.
            if (this == obj)
            {
                return true;
            }
            // A null obj or one of another type becomes null here and returns false below.
            ChConfigFlagsType objeto2 = obj as ChConfigFlagsType;
            if (this == null || objeto2 == null)
            {
                return false;
            }
            if (ChMode != objeto2.ChMode) return false;
            if (LineaTableEnabled != objeto2.LineaTableEnabled) return false;
            if (ChOffSet != objeto2.ChOffSet) return false;
            if (MaxMinEnabled != objeto2.MaxMinEnabled) return false;
            if (PercentMode != objeto2.PercentMode) return false;
            if (PuSel != objeto2.PuSel) return false;
            if (DigitalInverted != objeto2.DigitalInverted) return false;
            if (DigitalFilter_EN != objeto2.DigitalFilter_EN) return false;
            if (Calibrated != objeto2.Calibrated) return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
