/*
 * Stores a side LED's enabled flag and color mode, with bit positions for both given under two
 * naming schemes. It has the same pattern of constructor defaults, member-wise Clone and
 * field-by-field equality as the other LED types.
 */
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.FTAdjust.Leds
{
    [Serializable]
    public class LedsSideFlagsType
    {
        // ************
        // ENUM VALUES
        // ************
        /// <summary>
        /// Bit of each flag in the ECU flag word, named as the converters use it.
        /// </summary>
        public enum SideFlags { ColorMode_LowBit = 0, ColorMode_HighBit = 1, En = 2 }
        /// <summary>
        /// Bit of each flag in the ECU flag word, named as the converters use it.
        /// </summary>
        public enum Flags { Side_ColorMode_1 = 0, Side_ColorMode_0 = 1, EN = 2 }
        /// <summary>
        /// Two values, 0 and 1, which fit in the two color mode bits above.
        /// </summary>
        public enum ColorModeEnum
        {
            AlwaysON = 0,
            Blinking = 1,
        }

        // **************
        // PUBLIC FIELDS
        // **************
        public ColorModeEnum ColorMode { get; set; }
        public bool Enabled { get; set; }

        // ************
        // CONSTRUCTOR
        // ************
        public LedsSideFlagsType()
        {
            // Side LEDs start enabled and AlwaysON; LedsSettings.GenerateDefaultValues sets
            // Enabled to false for side LED 4.
            ColorMode = ColorModeEnum.AlwaysON;
            Enabled = true;
        }

        // *******
        // METHODS
        // *******
        public object Clone()
        {
            // Both properties are value types, so the copy holds no shared state.
            var result = new LedsSideFlagsType();

            result.ColorMode = this.ColorMode;
            result.Enabled = this.Enabled;
            return result;
        }
        public static bool operator !=(LedsSideFlagsType objeto1, LedsSideFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }
        public static bool operator ==(LedsSideFlagsType objeto1, LedsSideFlagsType objeto2)
        {
            // Returns true for the same reference or for two nulls, false if only one side is
            // null, and otherwise true only when ColorMode and Enabled both match.
            return
               (object)objeto1 == (object)objeto2 ? true :
               (object)objeto1 == null || (object)objeto2 == null ? false :
                objeto1.ColorMode != objeto2.ColorMode ? false :
                objeto1.Enabled != objeto2.Enabled ? false :
               true;
        }
        public override bool Equals(object obj)
        {
            // obj must be null or a LedsFlagsType-style match of this type, LedsSideFlagsType, or
            // the cast throws InvalidCastException.
            return
                 (object)this == obj ? true :
                 (object)(LedsSideFlagsType)obj == null ? false :
                 !this.ColorMode.Equals((obj as LedsSideFlagsType).ColorMode) ? false :
                 !this.Enabled.Equals((obj as LedsSideFlagsType).Enabled) ? false :
                    true;

        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
