/*
 * Describes one activation condition for a side LED: the dash item it watches, an operation, an
 * activation kind and two short bounds. The constructor sets neutral defaults (NONE, ACIMA,
 * DASH_ITEMS_NONE and both bounds 0), Clone copies all five values into a new instance, and ==, !=
 * and Equals compare them field by field.
 */
using FTManager_Bll.FTAdjust.Interface;
using System;

namespace FTManager_Bll.FTAdjust.Leds
{
    [Serializable]
    public class LedsSideCondition
    {
        // ************
        // ENUM VALUES
        // ************
        public enum OperationEnum
        {
            NONE = 0,
            EQUALS = 1,
            AND = 2,
            OR = 3,
        }

        /// <summary>
        /// The code here only stores these four values; it never evaluates them against ValueInf or
        /// ValueSup.
        /// </summary>
        public enum ActivationEnum
        {
            ACIMA = 0,
            ABAIXO = 1,
            INTRA = 2,
            EXTRA = 3,

        }
        // **************
        // PUBLIC FIELDS
        // **************
        public OperationEnum Operation { get; set; }
        public ActivationEnum Activation { get; set; }
        public InterfaceDashItem.DashItemsEnum DashItem { get; set; }
        /// <summary>
        /// The bounds are short, so they range from -32768 to 32767; 1300, as set in LedsSettings,
        /// fits.
        /// </summary>
        public short ValueInf { get; set; }
        public short ValueSup { get; set; }

        // ************
        // CONSTRUCTOR
        // ************
        public LedsSideCondition()
        {
            // With these defaults, two newly built conditions compare equal.
            Operation = OperationEnum.NONE;
            Activation = ActivationEnum.ACIMA;
            DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEMS_NONE;
            ValueInf = 0;
            ValueSup = 0;
        }

        // *******
        // METHODS
        // *******
        public object Clone()
        {
            // All five properties are value types, so the copy is fully independent of the source.
            var result = new LedsSideCondition();

            result.Operation = this.Operation;
            result.Activation = this.Activation;
            result.DashItem = this.DashItem;
            result.ValueInf = this.ValueInf;
            result.ValueSup = this.ValueSup;
            return result;
        }
        public static bool operator !=(LedsSideCondition objeto1, LedsSideCondition objeto2)
        {
            return !(objeto1 == objeto2);
        }
        public static bool operator ==(LedsSideCondition objeto1, LedsSideCondition objeto2)
        {
            // Same ordering as the other types here: identity first, then a null check, then each
            // property in turn until one differs.
            return
               (object)objeto1 == (object)objeto2 ? true :
               (object)objeto1 == null || (object)objeto2 == null ? false :
                objeto1.Operation != objeto2.Operation ? false :
                objeto1.Activation != objeto2.Activation ? false :
                objeto1.DashItem != objeto2.DashItem ? false :
                objeto1.ValueInf != objeto2.ValueInf ? false :
                objeto1.ValueSup != objeto2.ValueSup ? false :
               true;
        }
        public override bool Equals(object obj)
        {
            // The explicit cast throws InvalidCastException for an obj of another type; a null obj
            // returns false.
            return
                 (object)this == obj ? true :
                 (object)(LedsSideCondition)obj == null ? false :
                 !this.Operation.Equals((obj as LedsSideCondition).Operation) ? false :
                 !this.Activation.Equals((obj as LedsSideCondition).Activation) ? false :
                 !this.DashItem.Equals((obj as LedsSideCondition).DashItem) ? false :
                 !this.ValueInf.Equals((obj as LedsSideCondition).ValueInf) ? false :
                 !this.ValueSup.Equals((obj as LedsSideCondition).ValueSup) ? false :
                    true;

        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
