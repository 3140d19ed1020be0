/*
 * Holds the three RPM LED bar settings (enabled flag, mode and alert mode) and gives them value
 * semantics. The constructor sets the defaults, Clone copies the settings into a new instance, and
 * ==, != and Equals compare them one property at a time. The two flag enums give each setting's
 * bit position under two naming schemes for the same positions 0 to 4, with mode and alert mode
 * each spread over two bits.
 */
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.FTAdjust.Leds
{
    [Serializable]
    public class LedsFlagsType
    {
        // ************
        // ENUM VALUES
        // ************
        /// <summary>
        /// Bit of each flag in the ECU flag word, named as the converters use it.
        /// </summary>
        public enum LedFlags { EN = 0, Mode_LowBit = 1, Mode_HighBit = 2, Alert_Mode_LowBit = 3, Alert_Mode_HighBit = 4 }
        /// <summary>
        /// Bit of each flag in the ECU flag word, named as the converters use it.
        /// </summary>
        public enum Enum { LedBarRPM_EN = 0, LedBarRPM_Mode_1 = 1, LedBarRPM_Mode_0 = 2, LedBarRPM_Alert_Mode_1 = 3, LedBarRPM_Alert_Mode_0 = 4 }
        /// <summary>
        /// Two values, 0 and 1, so the mode fits in the two mode bits listed above.
        /// </summary>
        public enum LedBarRpmModeEnum
        {
            Unico = 0,
            PorMarcha = 1,
        }
        public enum LedBarRpmAlertModeEnum
        {
            AlwaysON = 0,
            Blinking = 1,
        }

        // **************
        // PUBLIC FIELDS
        // **************
        public bool LedBarRPM_EN { get; set; }
        public LedBarRpmModeEnum LedBarRPM_Mode { get; set; }
        public LedBarRpmAlertModeEnum LedBarRPM_Alert_Mode { get; set; }

        // ************
        // CONSTRUCTOR
        // ************
        public LedsFlagsType()
        {
            // Defaults give an enabled bar in Unico mode with an AlwaysON alert, so a new instance
            // equals another new instance under ==.
            LedBarRPM_EN = true;
            LedBarRPM_Mode = LedBarRpmModeEnum.Unico;
            LedBarRPM_Alert_Mode = LedBarRpmAlertModeEnum.AlwaysON;
        }

        // *******
        // METHODS
        // *******
        public object Clone()
        {
            // Every property is an enum or bool, so the copy shares nothing with the source and
            // can be changed on its own.
            var result = new LedsFlagsType();

            result.LedBarRPM_EN = this.LedBarRPM_EN;
            result.LedBarRPM_Mode = this.LedBarRPM_Mode;
            result.LedBarRPM_Alert_Mode = this.LedBarRPM_Alert_Mode;
            return result;
        }
        public static bool operator !=(LedsFlagsType objeto1, LedsFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Checks reference identity first, so two nulls or the same instance are equal. Exactly
        /// one null gives false, and only then are properties compared, stopping at the first
        /// difference.
        /// </summary>
        public static bool operator ==(LedsFlagsType objeto1, LedsFlagsType objeto2)
        {
            return
                (object)objeto1 == (object)objeto2 ? true :
                (object)objeto1 == null || (object)objeto2 == null ? false :
                 objeto1.LedBarRPM_EN != objeto2.LedBarRPM_EN ? false :
                 objeto1.LedBarRPM_Mode != objeto2.LedBarRPM_Mode ? false :
                 objeto1.LedBarRPM_Alert_Mode != objeto2.LedBarRPM_Alert_Mode ? false :
                true;
        }
        /// <summary>
        /// The direct cast means obj must be null or a LedsFlagsType, because any other type throws
        /// InvalidCastException. A null obj gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return
               (object)this == obj ? true :
               (object)(LedsFlagsType)obj == null ? false :
                !this.LedBarRPM_EN.Equals((obj as LedsFlagsType).LedBarRPM_EN) ? false :
                this.LedBarRPM_Mode != (obj as LedsFlagsType).LedBarRPM_Mode ? false :
                this.LedBarRPM_Alert_Mode != (obj as LedsFlagsType).LedBarRPM_Alert_Mode ? false :
               true;

        }
        /// <summary>
        /// Uses the default hash from object, which depends on the instance, not on the three
        /// properties.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
