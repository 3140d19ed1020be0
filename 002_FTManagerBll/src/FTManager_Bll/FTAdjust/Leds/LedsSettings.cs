/*
 * Groups the LED configuration, made of the RPM bar flags, day and night brightness and four side
 * LEDs, into one object that is copied and compared as a value. The constructor builds every
 * nested object, so none starts null, and it preconfigures side LED 2. GenerateDefaultValues
 * rewrites side LEDs 2 and 4 on an existing instance. Clone, == and Equals each pass the work down
 * to the same member on the nested objects, so their results depend on how LedsFlagsType, LedsSide
 * and its parts define those members.
 */
using System;
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.Leds
{
    [Serializable]
    public class LedsSettings
    {
        // **************
        // PUBLIC FIELDS
        // **************
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public LedsFlagsType LedsFlags { get; set; }
        /// <summary>
        /// Plain ints with no range check here; the constructor sets 300 for day and 100 for night.
        /// </summary>
        public int Brightness_Day { get; set; }
        public int Brightness_Night { get; set; }
        /// <summary>
        /// ExpandableObjectConverter lets a PropertyGrid expand the nested object and edit its own
        /// properties in place.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public LedsSide SideLed_1 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public LedsSide SideLed_2 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public LedsSide SideLed_3 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public LedsSide SideLed_4 { get; set; }

        // ************
        // CONSTRUCTOR
        // ************
        public LedsSettings()
        {
            // Every reference property gets its own new instance here, which Clone, == and Equals
            // depend on because they dereference these properties without null checks.
            LedsFlags = new LedsFlagsType();
            Brightness_Day = 300;
            Brightness_Night = 100;
            SideLed_1 = new LedsSide();
            SideLed_2 = new LedsSide();
            SideLed_3 = new LedsSide();
            SideLed_4 = new LedsSide();

            // Side LED 2 starts enabled, watching LED_2STEP_STATES with EQUALS. 0x7FFF is the same
            // number as the 32767 that GenerateDefaultValues writes.
            SideLed_2.Flags.Enabled = true;
            SideLed_2.Condition_1.DashItem = FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.DashItemsEnum.LED_2STEP_STATES;
            SideLed_2.Condition_1.Operation = LedsSideCondition.OperationEnum.EQUALS;
            SideLed_2.Color = 0x7FFF;
        }

        // *******
        // METHODS
        // *******
        public object Clone()
        {
            // Builds a fresh default instance and then replaces each nested object with a clone of
            // the source's, so the result shares no nested references with this object.
            var result = new LedsSettings();

            result.LedsFlags = this.LedsFlags.Clone() as LedsFlagsType;
            result.Brightness_Day = this.Brightness_Day;
            result.Brightness_Night = this.Brightness_Night;
            result.SideLed_1 = this.SideLed_1.Clone() as LedsSide;
            result.SideLed_2 = this.SideLed_2.Clone() as LedsSide;
            result.SideLed_3 = this.SideLed_3.Clone() as LedsSide;
            result.SideLed_4 = this.SideLed_4.Clone() as LedsSide;

            return result;
        }
        public static bool operator !=(LedsSettings objeto1, LedsSettings objeto2)
        {
            return !(objeto1 == objeto2);
        }
        public static bool operator ==(LedsSettings objeto1, LedsSettings objeto2)
        {
            // Nested properties are compared with their own != operators, so a side LED counts as
            // different whenever LedsSide's == says so. The first difference found ends the check.
            return
               (object)objeto1 == (object)objeto2 ? true :
               (object)objeto1 == null || (object)objeto2 == null ? false :
                objeto1.LedsFlags != objeto2.LedsFlags ? false :
                objeto1.Brightness_Day != objeto2.Brightness_Day ? false :
                objeto1.Brightness_Night != objeto2.Brightness_Night ? false :
                objeto1.SideLed_1 != objeto2.SideLed_1 ? false :
                objeto1.SideLed_2 != objeto2.SideLed_2 ? false :
                objeto1.SideLed_3 != objeto2.SideLed_3 ? false :
                objeto1.SideLed_4 != objeto2.SideLed_4 ? false :
               true;
        }
        public override bool Equals(object obj)
        {
            // Compares through each member's Equals rather than ==. A null LedsFlags or side LED
            // on this instance would throw NullReferenceException.
            return
                 (object)this == obj ? true :
                 (object)(LedsSettings)obj == null ? false :
                 !this.LedsFlags.Equals((obj as LedsSettings).LedsFlags) ? false :
                 !this.Brightness_Day.Equals((obj as LedsSettings).Brightness_Day) ? false :
                 !this.Brightness_Night.Equals((obj as LedsSettings).Brightness_Night) ? false :
                 !this.SideLed_1.Equals((obj as LedsSettings).SideLed_1) ? false :
                 !this.SideLed_2.Equals((obj as LedsSettings).SideLed_2) ? false :
                 !this.SideLed_3.Equals((obj as LedsSettings).SideLed_3) ? false :
                 !this.SideLed_4.Equals((obj as LedsSettings).SideLed_4) ? false :
                 true;

        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Overwrites only the listed properties of side LEDs 2 and 4. Brightness, the RPM bar
        /// flags, side LEDs 1 and 3 and all other properties keep their current values.
        /// </summary>
        public void GenerateDefaultValues()
        {
            SideLed_2.Flags.Enabled = true;
            SideLed_2.Condition_1.DashItem = FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.DashItemsEnum.LED_2STEP_STATES;
            SideLed_2.Condition_1.Operation = LedsSideCondition.OperationEnum.EQUALS;
            SideLed_2.Color = 32767;

            // Side LED 4 is set up but left disabled. Its condition compares DASH_ITEM_VBAT
            // against ValueInf 1300 with ABAIXO activation.
            SideLed_4.Flags.Enabled = false;
            SideLed_4.Condition_1.DashItem = FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.DashItemsEnum.DASH_ITEM_VBAT;
            SideLed_4.Condition_1.Operation = LedsSideCondition.OperationEnum.EQUALS;
            SideLed_4.Condition_1.Activation = LedsSideCondition.ActivationEnum.ABAIXO;
            SideLed_4.Condition_1.ValueInf = 1300;
            SideLed_4.Color = 0x7C00;
        }
    }
}
