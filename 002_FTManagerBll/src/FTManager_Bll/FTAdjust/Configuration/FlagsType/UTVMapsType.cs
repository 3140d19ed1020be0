/*
 * Holds twenty independent booleans that switch torque and regeneration inputs on or off, with no
 * other state and nothing shared between instances. The constructor sets the factory defaults,
 * Clone builds a new instance and copies every flag across, and == and Equals walk the same twenty
 * flags in the same order, returning false at the first one that differs. The != operator only
 * negates ==, so it needs no field list of its own. A flag added to the class has to be added to
 * the constructor, Clone, == and Equals, or copies and comparisons will silently ignore it.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Serializable set of enable flags for torque and regeneration inputs. Each flag is
    /// independent, and nothing here requires any of them to stay set.
    /// </summary>
    [Serializable]
    public class UTVMapsType
    {

        /// <summary>
        /// The nine Torque_ flags are declared first and are also checked first by both
        /// comparisons, so a torque difference ends a comparison before any regeneration flag is
        /// read.
        /// </summary>
        public Boolean Torque_PedalPos_En { get; set; }
        public Boolean Torque_RPM_En { get; set; }
        public Boolean Torque_Speed_En { get; set; }
        public Boolean Torque_OpenBatteryVoltage_En { get; set; }
        public Boolean Torque_OpenCellVoltage_En { get; set; }
        public Boolean Torque_BatterySOC_En { get; set; }
        public Boolean Torque_TempInv_En { get; set; }
        public Boolean Torque_TempBattery_En { get; set; }
        public Boolean Torque_TempMotor_En { get; set; }
        /// <summary>
        /// The ten Regen_ flags follow the torque group in declaration, copy and comparison order
        /// alike.
        /// </summary>
        public Boolean Regen_BrakePress_En { get; set; }
        public Boolean Regen_PedalPos_En { get; set; }
        public Boolean Regen_OpenBatteryVoltage_En { get; set; }
        public Boolean Regen_OpenCellVoltage_En { get; set; }
        public Boolean Regen_Speed_En { get; set; }
        public Boolean Regen_TempBattery_En { get; set; }
        public Boolean Regen_BatterySOC_En { get; set; }
        public Boolean Regen_RPM_En { get; set; }
        public Boolean Regen_TempMotor_En { get; set; }
        public Boolean Regen_TempInv_En { get; set; }
        /// <summary>
        /// Declared last and compared last. It defaults to true alongside pedal torque and the
        /// brake-pressure and pedal regeneration flags.
        /// </summary>
        public Boolean Torque_Regen_En { get; set; }

        /// <summary>
        /// Factory defaults: torque by pedal position, regeneration by brake pressure and pedal
        /// position, and Torque_Regen_En are on. All other inputs are off.
        /// </summary>
        public UTVMapsType()
        {
            // Lines that assign false only restate the bool default and could be dropped without
            // changing anything, but dropping any of the four true assignments changes the
            // defaults.
            Torque_PedalPos_En = true;
            Torque_RPM_En = false;
            Torque_Speed_En = false;
            Torque_OpenBatteryVoltage_En = false;
            Torque_OpenCellVoltage_En = false;
            Torque_BatterySOC_En = false;
            Torque_TempInv_En = false;
            Torque_TempBattery_En = false;
            Torque_TempMotor_En = false;
            Regen_BrakePress_En = true;
            Regen_PedalPos_En = true;
            Regen_OpenBatteryVoltage_En = false;
            Regen_OpenCellVoltage_En = false;
            Regen_Speed_En = false;
            Regen_TempBattery_En = false;
            Regen_BatterySOC_En = false;
            Regen_RPM_En = false;
            Regen_TempMotor_En = false;
            Regen_TempInv_En = false;
            Torque_Regen_En = true;
        }

        /// <summary>
        /// Copies all twenty booleans into a new instance typed as Object. A flag added to the
        /// class but left out here keeps its constructor default in the copy.
        /// </summary>
        public Object Clone()
        {
            // The copy starts from the constructor defaults and each line below overwrites one of
            // them. For a source with every flag false, Torque_PedalPos_En is true right after
            // this line and becomes false two lines later.
            UTVMapsType clone = new UTVMapsType();

            clone.Torque_PedalPos_En = this.Torque_PedalPos_En;
            clone.Torque_RPM_En = this.Torque_RPM_En;
            clone.Torque_Speed_En = this.Torque_Speed_En;
            clone.Torque_OpenBatteryVoltage_En = this.Torque_OpenBatteryVoltage_En;
            clone.Torque_OpenCellVoltage_En = this.Torque_OpenCellVoltage_En;
            clone.Torque_BatterySOC_En = this.Torque_BatterySOC_En;
            clone.Torque_TempInv_En = this.Torque_TempInv_En;
            clone.Torque_TempBattery_En = this.Torque_TempBattery_En;
            clone.Torque_TempMotor_En = this.Torque_TempMotor_En;
            clone.Regen_BrakePress_En = this.Regen_BrakePress_En;
            clone.Regen_PedalPos_En = this.Regen_PedalPos_En;
            clone.Regen_OpenBatteryVoltage_En = this.Regen_OpenBatteryVoltage_En;
            clone.Regen_OpenCellVoltage_En = this.Regen_OpenCellVoltage_En;
            clone.Regen_Speed_En = this.Regen_Speed_En;
            clone.Regen_TempBattery_En = this.Regen_TempBattery_En;
            clone.Regen_BatterySOC_En = this.Regen_BatterySOC_En;
            clone.Regen_RPM_En = this.Regen_RPM_En;
            clone.Regen_TempMotor_En = this.Regen_TempMotor_En;
            clone.Regen_TempInv_En = this.Regen_TempInv_En;
            // Torque_Regen_En is copied last, matching its place in the declarations and in both
            // comparisons.
            clone.Torque_Regen_En = this.Torque_Regen_En;
            // Callers receive Object and have to cast it back to UTVMapsType before reading any
            // flag.
            return clone;
        }

        /// <summary>
        /// Defined alongside == because C# requires the two operators to be declared as a pair.
        /// </summary>
        public static bool operator !=(UTVMapsType objeto1, UTVMapsType objeto2)
        {
            // Because this is the plain negation of ==, null handling matches it: one null operand
            // with one instance gives true, and two nulls give false.
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Value equality over all twenty flags. The same reference, including both null, is equal.
        /// Exactly one null is unequal. The field list must match Clone and Equals.
        /// </summary>
        public static bool operator ==(UTVMapsType objeto1, UTVMapsType objeto2)
        {

            //Compara si la Referencia de memoria es la misma
            if (ReferenceEquals(objeto1, objeto2))
            {
                // Handles both the same instance and two nulls before any property is read, so the
                // null check below only has to deal with exactly one null.
                return true;
            }

            //Valida si existe un valor null
            if ((objeto1 is null) || (objeto2 is null))
                return false;

            // Checks stop at the first mismatch. Two default instances that differ only in
            // Regen_RPM_En pass sixteen checks and fail at the seventeenth.
            if (objeto1.Torque_PedalPos_En != objeto2.Torque_PedalPos_En)
                return false;
            if (objeto1.Torque_RPM_En != objeto2.Torque_RPM_En)
                return false;
            if (objeto1.Torque_Speed_En != objeto2.Torque_Speed_En)
                return false;
            if (objeto1.Torque_OpenBatteryVoltage_En != objeto2.Torque_OpenBatteryVoltage_En)
                return false;
            if (objeto1.Torque_OpenCellVoltage_En != objeto2.Torque_OpenCellVoltage_En)
                return false;
            if (objeto1.Torque_BatterySOC_En != objeto2.Torque_BatterySOC_En)
                return false;
            if (objeto1.Torque_TempInv_En != objeto2.Torque_TempInv_En)
                return false;
            if (objeto1.Torque_TempBattery_En != objeto2.Torque_TempBattery_En)
                return false;
            if (objeto1.Torque_TempMotor_En != objeto2.Torque_TempMotor_En)
                return false;
            if (objeto1.Regen_BrakePress_En != objeto2.Regen_BrakePress_En)
                return false;
            if (objeto1.Regen_PedalPos_En != objeto2.Regen_PedalPos_En)
                return false;
            if (objeto1.Regen_OpenBatteryVoltage_En != objeto2.Regen_OpenBatteryVoltage_En)
                return false;
            if (objeto1.Regen_OpenCellVoltage_En != objeto2.Regen_OpenCellVoltage_En)
                return false;
            if (objeto1.Regen_Speed_En != objeto2.Regen_Speed_En)
                return false;
            if (objeto1.Regen_TempBattery_En != objeto2.Regen_TempBattery_En)
                return false;
            if (objeto1.Regen_BatterySOC_En != objeto2.Regen_BatterySOC_En)
                return false;
            if (objeto1.Regen_RPM_En != objeto2.Regen_RPM_En)
                return false;
            if (objeto1.Regen_TempMotor_En != objeto2.Regen_TempMotor_En)
                return false;
            if (objeto1.Regen_TempInv_En != objeto2.Regen_TempInv_En)
                return false;
            // The twentieth and last check. A flag left out of this list would never make two
            // records compare unequal.
            if (objeto1.Torque_Regen_En != objeto2.Torque_Regen_En)
                return false;
            // Reached only when all twenty flags match, so any two freshly constructed instances
            // compare equal.
            return true;
        }

        /// <summary>
        /// obj is Object, so == here compares references only. A null obj returns false. A non-null
        /// obj of another type makes the cast throw InvalidCastException.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // A reference match returns true before the cast, so calling Equals on an instance
            // with itself never reads a flag.
            if (this == obj)
            {
                return true;
            }
            else
            {
                // The cast comes before the null check. A null obj casts to null without throwing,
                // and the check below then returns false.
                UTVMapsType comparador = (UTVMapsType)obj;
                //Valida si existe un valor null
                if ((this is null) || (comparador is null))
                    return false;

                // Boolean.Equals gives the same answer as != on these fields, so for two non-null
                // instances this method and the == operator always agree.
                if (!this.Torque_PedalPos_En.Equals(comparador.Torque_PedalPos_En))
                    return false;
                if (!this.Torque_RPM_En.Equals(comparador.Torque_RPM_En))
                    return false;
                if (!this.Torque_Speed_En.Equals(comparador.Torque_Speed_En))
                    return false;
                if (!this.Torque_OpenBatteryVoltage_En.Equals(comparador.Torque_OpenBatteryVoltage_En))
                    return false;
                if (!this.Torque_OpenCellVoltage_En.Equals(comparador.Torque_OpenCellVoltage_En))
                    return false;
                if (!this.Torque_BatterySOC_En.Equals(comparador.Torque_BatterySOC_En))
                    return false;
                if (!this.Torque_TempInv_En.Equals(comparador.Torque_TempInv_En))
                    return false;
                if (!this.Torque_TempBattery_En.Equals(comparador.Torque_TempBattery_En))
                    return false;
                if (!this.Torque_TempMotor_En.Equals(comparador.Torque_TempMotor_En))
                    return false;
                if (!this.Regen_BrakePress_En.Equals(comparador.Regen_BrakePress_En))
                    return false;
                if (!this.Regen_PedalPos_En.Equals(comparador.Regen_PedalPos_En))
                    return false;
                if (!this.Regen_OpenBatteryVoltage_En.Equals(comparador.Regen_OpenBatteryVoltage_En))
                    return false;
                if (!this.Regen_OpenCellVoltage_En.Equals(comparador.Regen_OpenCellVoltage_En))
                    return false;
                if (!this.Regen_Speed_En.Equals(comparador.Regen_Speed_En))
                    return false;
                if (!this.Regen_TempBattery_En.Equals(comparador.Regen_TempBattery_En))
                    return false;
                if (!this.Regen_BatterySOC_En.Equals(comparador.Regen_BatterySOC_En))
                    return false;
                if (!this.Regen_RPM_En.Equals(comparador.Regen_RPM_En))
                    return false;
                if (!this.Regen_TempMotor_En.Equals(comparador.Regen_TempMotor_En))
                    return false;
                if (!this.Regen_TempInv_En.Equals(comparador.Regen_TempInv_En))
                    return false;
                // Compared last, in the same position it holds in Clone and in the operator.
                if (!this.Torque_Regen_En.Equals(comparador.Torque_Regen_En))
                    return false;
                // Returns true only after all twenty flags have matched.
                return true;
            }
        }

        /// <summary>
        /// Returns the hash inherited from Object unchanged. It depends on the instance, not on any
        /// of the twenty flags.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


    }
}
