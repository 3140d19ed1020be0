/*
 * Holds one side light's settings: a 16-bit colour, a flags object and three conditions. The
 * constructor builds every child, Clone copies each child through its own Clone, and both == and
 * Equals compare the colour and then hand each child to that child's own comparison. A difference
 * found in any member makes the result false.
 */
using System;

namespace FTManager_Bll.FTAdjust.Leds
{
    /// <summary>
    /// One side indicator light with a colour, flags and three trigger conditions. Clone and
    /// equality both reach into these child objects.
    /// </summary>
    [Serializable]
    public class LedsSide
    {
        // **************
        // PUBLIC FIELDS
        // **************
        public ushort Color { get; set; }
        public LedsSideFlagsType Flags { get; set; }
        public LedsSideCondition Condition_1 { get; set; }
        public LedsSideCondition Condition_2 { get; set; }
        public LedsSideCondition Condition_3 { get; set; }

        // ************
        // CONSTRUCTOR
        // ************
        public LedsSide()
        {
            Color = 0;
            // Each child is created here, so Clone and the comparisons can dereference Flags and
            // every condition on a new instance without a null check.
            Flags = new LedsSideFlagsType();
            Condition_1 = new LedsSideCondition();
            // Only the first condition starts as EQUALS. The second and third stay NONE.
            Condition_1.Operation = LedsSideCondition.OperationEnum.EQUALS;
            Condition_2 = new LedsSideCondition();
            Condition_3 = new LedsSideCondition();
        }

        // *******
        // METHODS
        // *******
        public object Clone()
        {
            // The children this constructor creates are replaced below by clones of the source.
            // The EQUALS preset on Condition_1 therefore survives only if the source still has it.
            var result = new LedsSide();

            result.Color = this.Color;
            // The children are cloned rather than shared, so changing the copy leaves the original
            // untouched.
            result.Flags = this.Flags.Clone() as LedsSideFlagsType;
            result.Condition_1 = this.Condition_1.Clone() as LedsSideCondition;
            result.Condition_2 = this.Condition_2.Clone() as LedsSideCondition;
            result.Condition_3 = this.Condition_3.Clone() as LedsSideCondition;
            return result;
        }
        public static bool operator !=(LedsSide objeto1, LedsSide objeto2)
        {
            return !(objeto1 == objeto2);
        }
        public static bool operator ==(LedsSide objeto1, LedsSide objeto2)
        {
            // The object casts compare references without calling this operator again. Each child
            // is then compared with its own == operator, so two separate but equal children count
            // as equal.
            return
               (object)objeto1 == (object)objeto2 ? true :
               (object)objeto1 == null || (object)objeto2 == null ? false :
                objeto1.Color != objeto2.Color ? false :
                objeto1.Flags != objeto2.Flags ? false :
                objeto1.Condition_1 != objeto2.Condition_1 ? false :
                objeto1.Condition_2 != objeto2.Condition_2 ? false :
                objeto1.Condition_3 != objeto2.Condition_3 ? false :
               true;
        }
        public override bool Equals(object obj)
        {
            // A null argument fails the cast test and gives false. Each child is then compared
            // with its own Equals override, in the same order as the == operator.
            return
                 (object)this == obj ? true :
                 (object)(LedsSide)obj == null ? false :
                 !this.Color.Equals((obj as LedsSide).Color) ? false :
                 !this.Flags.Equals((obj as LedsSide).Flags) ? false :
                 !this.Condition_1.Equals((obj as LedsSide).Condition_1) ? false :
                 !this.Condition_2.Equals((obj as LedsSide).Condition_2) ? false :
                 !this.Condition_3.Equals((obj as LedsSide).Condition_3) ? false :
                    true;

        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
