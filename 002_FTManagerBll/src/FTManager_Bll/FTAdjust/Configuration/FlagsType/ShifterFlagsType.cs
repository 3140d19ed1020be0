/*
 * Holds shifter settings: which gear positions are enabled, which inputs are inverted, and the
 * shifter mode, kept both in ShifterMode and ShifterMode_Old. It follows the same
 * constructor-defaults, Clone, == and Equals pattern as the other flag types. It also offers
 * PWMToPos, which matches a measured PWM duty against a per-position duty table in an Adjust
 * configuration and returns the matching label from POSITIONS.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class ShifterFlagsType
    {
        /// <summary>
        /// Sixteen labels indexed by position number; PWMToPos only reaches the first nine, P
        /// through D4.
        /// </summary>
        public static readonly String[] POSITIONS = { "P", "R", "N", "D", "M", "D1", "D2", "D3", "D4", "M1", "M2", "M3", "M4", "S", "M+", "M-" };

        /// <summary>
        /// Digital is 0, Analog 1, CAN_2 2, PWM 3 and CAN_OEM 4; the trailing comma adds no member.
        /// </summary>
        public enum ShifterModeEnum { Digital = 0, Analog, CAN_2,PWM, CAN_OEM,}

        /// <summary>
        /// Stored, cloned and compared separately from ShifterMode; no code here keeps the two in
        /// step.
        /// </summary>
        public ShifterModeEnum ShifterMode_Old { get; set; }

        public Boolean Pos_P_En { get; set; }
        public Boolean Pos_N_En { get; set; }
        public Boolean Pos_R_En { get; set; }
        public Boolean Pos_D_En { get; set; }
        public Boolean Pos_S_En { get; set; }
        public Boolean Pos_1_En { get; set; }
        public Boolean Pos_2_En { get; set; }
        public Boolean Pos_3_En { get; set; }
        public Boolean Pos_4_En { get; set; }
        public Boolean In_A_Inv { get; set; }
        public Boolean In_B_Inv { get; set; }
        public Boolean In_C_Inv { get; set; }
        public Boolean In_D_Inv { get; set; }
        public Boolean In_PWM_Inv { get; set; }
        public ShifterModeEnum ShifterMode { get; set; }

        /// <summary>
        /// Starts with P, N, R and D enabled, S and positions 1 to 4 disabled, no inputs inverted,
        /// and both mode properties set to Digital.
        /// </summary>
        public ShifterFlagsType()
        {
            ShifterMode_Old = ShifterModeEnum.Digital;

            Pos_P_En = true;
            Pos_N_En = true;
            Pos_R_En = true;
            Pos_D_En = true;
            Pos_S_En = false;
            Pos_1_En = false;
            Pos_2_En = false;
            Pos_3_En = false;
            Pos_4_En = false;
            In_A_Inv = false;
            In_B_Inv = false;
            In_C_Inv = false;
            In_D_Inv = false;
            In_PWM_Inv = false;
            ShifterMode = ShifterModeEnum.Digital;

        }

        /// <summary>
        /// Copies all sixteen properties over a default instance and returns the result as Object.
        /// </summary>
        public Object Clone()
        {
            ShifterFlagsType clone = new ShifterFlagsType();

            clone.ShifterMode_Old = this.ShifterMode_Old;
            clone.Pos_P_En = this.Pos_P_En;
            clone.Pos_N_En = this.Pos_N_En;
            clone.Pos_R_En = this.Pos_R_En;
            clone.Pos_D_En = this.Pos_D_En;
            clone.Pos_S_En = this.Pos_S_En;
            clone.Pos_1_En = this.Pos_1_En;
            clone.Pos_2_En = this.Pos_2_En;
            clone.Pos_3_En = this.Pos_3_En;
            clone.Pos_4_En = this.Pos_4_En;
            clone.In_A_Inv = this.In_A_Inv;
            clone.In_B_Inv = this.In_B_Inv;
            clone.In_C_Inv = this.In_C_Inv;
            clone.In_D_Inv = this.In_D_Inv;
            clone.In_PWM_Inv = this.In_PWM_Inv;
            clone.ShifterMode = this.ShifterMode;

            return clone;
        }


        public static bool operator !=(ShifterFlagsType objeto1, ShifterFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Two nulls are equal and one null is not. Otherwise all sixteen properties must match,
        /// ShifterMode_Old included.
        /// </summary>
        public static bool operator ==(ShifterFlagsType objeto1, ShifterFlagsType objeto2)
        {

            //Compara si la Referencia de memoria es la misma
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            //Valida si existe un valor null
            if ((objeto1 is null) || (objeto2 is null))
                return false;

            if (objeto1.ShifterMode_Old != objeto2.ShifterMode_Old)
                return false;
            if (objeto1.Pos_P_En != objeto2.Pos_P_En)
                return false;
            if (objeto1.Pos_N_En != objeto2.Pos_N_En)
                return false;
            if (objeto1.Pos_R_En != objeto2.Pos_R_En)
                return false;
            if (objeto1.Pos_D_En != objeto2.Pos_D_En)
                return false;
            if (objeto1.Pos_S_En != objeto2.Pos_S_En)
                return false;
            if (objeto1.Pos_1_En != objeto2.Pos_1_En)
                return false;
            if (objeto1.Pos_2_En != objeto2.Pos_2_En)
                return false;
            if (objeto1.Pos_3_En != objeto2.Pos_3_En)
                return false;
            if (objeto1.Pos_4_En != objeto2.Pos_4_En)
                return false;
            if (objeto1.In_A_Inv != objeto2.In_A_Inv)
                return false;
            if (objeto1.In_B_Inv != objeto2.In_B_Inv)
                return false;
            if (objeto1.In_C_Inv != objeto2.In_C_Inv)
                return false;
            if (objeto1.In_D_Inv != objeto2.In_D_Inv)
                return false;
            if (objeto1.In_PWM_Inv != objeto2.In_PWM_Inv)
                return false;
            if (objeto1.ShifterMode != objeto2.ShifterMode)
                return false;

            return true;
        }

        /// <summary>
        /// Here this == obj is a reference test because obj is typed Object. The cast then throws
        /// InvalidCastException unless obj is null or a ShifterFlagsType.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (this == obj)
            {
                return true;
            }
            else
            {
                ShifterFlagsType comparador = (ShifterFlagsType)obj;
                //Valida si existe un valor null
                if ((this is null) || (comparador is null))
                    return false;

                if (!this.ShifterMode_Old.Equals(comparador.ShifterMode_Old))
                    return false;
                if (!this.Pos_P_En.Equals(comparador.Pos_P_En))
                    return false;
                if (!this.Pos_N_En.Equals(comparador.Pos_N_En))
                    return false;
                if (!this.Pos_R_En.Equals(comparador.Pos_R_En))
                    return false;
                if (!this.Pos_D_En.Equals(comparador.Pos_D_En))
                    return false;
                if (!this.Pos_S_En.Equals(comparador.Pos_S_En))
                    return false;
                if (!this.Pos_1_En.Equals(comparador.Pos_1_En))
                    return false;
                if (!this.Pos_2_En.Equals(comparador.Pos_2_En))
                    return false;
                if (!this.Pos_3_En.Equals(comparador.Pos_3_En))
                    return false;
                if (!this.Pos_4_En.Equals(comparador.Pos_4_En))
                    return false;
                if (!this.In_A_Inv.Equals(comparador.In_A_Inv))
                    return false;
                if (!this.In_B_Inv.Equals(comparador.In_B_Inv))
                    return false;
                if (!this.In_C_Inv.Equals(comparador.In_C_Inv))
                    return false;
                if (!this.In_D_Inv.Equals(comparador.In_D_Inv))
                    return false;
                if (!this.In_PWM_Inv.Equals(comparador.In_PWM_Inv))
                    return false;
                if (!this.ShifterMode.Equals(comparador.ShifterMode))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// From Object's implementation, not from the properties.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region Utilidades

        /// <summary>
        /// Scans duty table entries 0 to 8 and returns the label of the first entry whose window
        /// contains PWM, or a single space when none does. ajuste must be non-null, and its
        /// Shifter_PWM_Duty must have at least nine entries. Because the first match wins,
        /// overlapping windows resolve to the lower index. With duties of 10 and 14 at indices 0
        /// and 1 and a window of 3, a PWM of 12 falls in both ranges and returns "P".
        /// </summary>
        public static String PWMToPos(Adjust ajuste, Double PWM)
        {
            String posicion = " ";
            // The same i indexes the duty table and POSITIONS, so table entry i corresponds to
            // POSITIONS[i].
            for (int i = 0; i < 9; i++)
            {
                Double dutyVal = ajuste.Config.Shifter_PWM_Duty[i];

                // Despite the names, maxValue ends up as the lower bound (duty minus window) and
                // minValue as the upper bound (duty plus window).
                var maxValue = dutyVal;
                maxValue -= ajuste.Config.Shifter_PWM_Window;
                var minValue = dutyVal;
                minValue += ajuste.Config.Shifter_PWM_Window;

                // Both ends are inclusive: with a duty of 50 and a window of 2, PWM values from 48
                // to 52 match and 52.01 does not.
                if ((PWM >= maxValue) && (PWM <= minValue))
                {
                    posicion = POSITIONS[i];
                    break;
                }
            }
            return posicion;
        }

        #endregion
    }
}
