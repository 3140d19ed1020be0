/*
 * Holds one electric-vehicle auxiliary output flag word as plain auto-properties and gives it
 * value semantics. A flag is read or set directly on the properties, and nothing here checks a
 * value. Clone and == each go through every property in the same fixed order, so the three stay in
 * step only while each lists all 27 properties. != and Equals both lead back to ==, so one
 * equality rule serves operators, collections and comparisons against null.
 */
using System;
namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Electric-vehicle auxiliary output flags, in the order of their bits in the ECU block (bit 0
    /// to bit 27; EV_InverterOnMode is the two-bit field at bits 25 and 26). A new instance holds
    /// false and 0 everywhere. Copied by Clone and compared by == and Equals.
    /// </summary>
    [Serializable]
    public class EV_AuxOutFlags1
    {

        #region Propriedades
        /// <summary>
        /// The properties follow the bit order of the ECU block, so property n (counting from 0) is
        /// bit n up to EV_HybridCtrl_EN at bit 24. Keep that order when adding a flag.
        /// </summary>
        public bool EV_ParkBrakeOutput { get; set; }
        public bool EV_TorquePer_PWM_Output { get; set; }
        public bool EV_InverterPowerUpInvertOutput { get; set; }
        public bool EV_EnableAllInvertOutput { get; set; }
        public bool EV_EnableDCDCInvertOutput { get; set; }
        public bool ServoBrakeInvertOutput { get; set; }
        public bool TailLightInvertOutput { get; set; }
        public bool BreakLightInvertOutput { get; set; }
        public bool WaterPumpInvertOutput { get; set; }
        public bool EV_EnableChargeInvertOutput { get; set; }
        public bool Eletro2_Source_By_Water_Pump { get; set; }
        /// <summary>
        /// Bit 11: the twelfth property, counting EV_ParkBrakeOutput as bit 0.
        /// </summary>
        public bool WaterPump1_EN { get; set; }
        public bool Signalization_EN { get; set; }
        public bool ServoBrake_EN { get; set; }
        public bool EV_PowerContactor_POS { get; set; }
        public bool EV_PowerContactor_NEG { get; set; }
        public bool EV_MotorBrakeOutput { get; set; }
        public bool EV_MotorForwardOutput { get; set; }
        public bool EV_MotorReverseOutput { get; set; }
        public bool EV_StateControl_EN { get; set; }
        public bool EV_PowerTrainCtrl_EN { get; set; }
        public bool EV_BatteryCtrl_EN { get; set; }
        public bool EV_DrivingCtrl_EN { get; set; }
        public bool EV_ChargeCtrl_EN { get; set; }
        public bool EV_HybridCtrl_EN { get; set; }
        /// <summary>
        /// Takes bits 25 and 26, so the ECU values are 0 to 3. The int property itself accepts any
        /// value, and no range is checked here.
        /// </summary>
        public int EV_InverterOnMode { get; set; }
        /// <summary>
        /// Bit 27, the last one. Because the field before it spans two bits, it is the 27th
        /// property yet sits at bit 27, not bit 26.
        /// </summary>
        public bool EV_ChargeLockOutput_Inv { get; set; }
        #endregion Propriedades

        #region Construtor
        /// <summary>
        /// Nothing is set here, so every bool starts false and EV_InverterOnMode starts at 0. Two
        /// new instances therefore compare equal under ==.
        /// </summary>
        public EV_AuxOutFlags1()
        {
        }
        #endregion Construtor

        #region Métodos
        /// <summary>
        /// Creates a new instance and copies all 27 properties one by one. They are all bool or
        /// int, so the copy shares no state with the source. The result is typed object, so callers
        /// cast it back. A property missing from this list would keep its default in the copy.
        /// </summary>
        public object Clone()
        {
            EV_AuxOutFlags1 objetoATrocar = new EV_AuxOutFlags1();
            objetoATrocar.EV_ParkBrakeOutput = this.EV_ParkBrakeOutput;
            objetoATrocar.EV_TorquePer_PWM_Output = this.EV_TorquePer_PWM_Output;
            objetoATrocar.EV_InverterPowerUpInvertOutput = this.EV_InverterPowerUpInvertOutput;
            objetoATrocar.EV_EnableAllInvertOutput = this.EV_EnableAllInvertOutput;
            objetoATrocar.EV_EnableDCDCInvertOutput = this.EV_EnableDCDCInvertOutput;
            objetoATrocar.ServoBrakeInvertOutput = this.ServoBrakeInvertOutput;
            objetoATrocar.TailLightInvertOutput = this.TailLightInvertOutput;
            objetoATrocar.BreakLightInvertOutput = this.BreakLightInvertOutput;
            objetoATrocar.WaterPumpInvertOutput = this.WaterPumpInvertOutput;
            objetoATrocar.EV_EnableChargeInvertOutput = this.EV_EnableChargeInvertOutput;
            objetoATrocar.Eletro2_Source_By_Water_Pump = this.Eletro2_Source_By_Water_Pump;
            objetoATrocar.WaterPump1_EN = this.WaterPump1_EN;
            objetoATrocar.Signalization_EN = this.Signalization_EN;
            objetoATrocar.ServoBrake_EN = this.ServoBrake_EN;
            objetoATrocar.EV_PowerContactor_POS = this.EV_PowerContactor_POS;
            objetoATrocar.EV_PowerContactor_NEG = this.EV_PowerContactor_NEG;
            objetoATrocar.EV_MotorBrakeOutput = this.EV_MotorBrakeOutput;
            objetoATrocar.EV_MotorForwardOutput = this.EV_MotorForwardOutput;
            objetoATrocar.EV_MotorReverseOutput = this.EV_MotorReverseOutput;
            objetoATrocar.EV_StateControl_EN = this.EV_StateControl_EN;
            objetoATrocar.EV_PowerTrainCtrl_EN = this.EV_PowerTrainCtrl_EN;
            objetoATrocar.EV_BatteryCtrl_EN = this.EV_BatteryCtrl_EN;
            objetoATrocar.EV_DrivingCtrl_EN = this.EV_DrivingCtrl_EN;
            objetoATrocar.EV_ChargeCtrl_EN = this.EV_ChargeCtrl_EN;
            objetoATrocar.EV_HybridCtrl_EN = this.EV_HybridCtrl_EN;
            objetoATrocar.EV_InverterOnMode = this.EV_InverterOnMode;
            objetoATrocar.EV_ChargeLockOutput_Inv = this.EV_ChargeLockOutput_Inv;
            return (object)objetoATrocar;
        }

        /// <summary>
        /// Defined as the negation of ==, so the null rules match: two nulls are equal, and a null
        /// against an instance is unequal.
        /// </summary>
        public static bool operator !=(EV_AuxOutFlags1 objeto1, EV_AuxOutFlags1 objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares the properties in declaration order and returns at the first one that differs.
        /// Two distinct instances holding the same 27 values are equal, so a fresh Clone compares
        /// equal to its source until a property changes.
        /// </summary>
        public static bool operator ==(EV_AuxOutFlags1 objeto1, EV_AuxOutFlags1 objeto2)
        {
            //Se eles são um mesmo objeto na memória
            if (ReferenceEquals(objeto1, objeto2)) { return true; }
            //Se algum dos dois não é preenchido
            if (((object)objeto1 == null) || ((object)objeto2 == null)) { return false; }
            // Each check calls the value type's Equals. For bool and int this gives the same
            // result as comparing the values.
            if (!(objeto1.EV_ParkBrakeOutput.Equals(objeto2.EV_ParkBrakeOutput))) return false;
            if (!(objeto1.EV_TorquePer_PWM_Output.Equals(objeto2.EV_TorquePer_PWM_Output))) return false;
            if (!(objeto1.EV_InverterPowerUpInvertOutput.Equals(objeto2.EV_InverterPowerUpInvertOutput))) return false;
            if (!(objeto1.EV_EnableAllInvertOutput.Equals(objeto2.EV_EnableAllInvertOutput))) return false;
            if (!(objeto1.EV_EnableDCDCInvertOutput.Equals(objeto2.EV_EnableDCDCInvertOutput))) return false;
            if (!(objeto1.ServoBrakeInvertOutput.Equals(objeto2.ServoBrakeInvertOutput))) return false;
            if (!(objeto1.TailLightInvertOutput.Equals(objeto2.TailLightInvertOutput))) return false;
            if (!(objeto1.BreakLightInvertOutput.Equals(objeto2.BreakLightInvertOutput))) return false;
            if (!(objeto1.WaterPumpInvertOutput.Equals(objeto2.WaterPumpInvertOutput))) return false;
            if (!(objeto1.EV_EnableChargeInvertOutput.Equals(objeto2.EV_EnableChargeInvertOutput))) return false;
            if (!(objeto1.Eletro2_Source_By_Water_Pump.Equals(objeto2.Eletro2_Source_By_Water_Pump))) return false;
            if (!(objeto1.WaterPump1_EN.Equals(objeto2.WaterPump1_EN))) return false;
            if (!(objeto1.Signalization_EN.Equals(objeto2.Signalization_EN))) return false;
            if (!(objeto1.ServoBrake_EN.Equals(objeto2.ServoBrake_EN))) return false;
            if (!(objeto1.EV_PowerContactor_POS.Equals(objeto2.EV_PowerContactor_POS))) return false;
            if (!(objeto1.EV_PowerContactor_NEG.Equals(objeto2.EV_PowerContactor_NEG))) return false;
            if (!(objeto1.EV_MotorBrakeOutput.Equals(objeto2.EV_MotorBrakeOutput))) return false;
            if (!(objeto1.EV_MotorForwardOutput.Equals(objeto2.EV_MotorForwardOutput))) return false;
            if (!(objeto1.EV_MotorReverseOutput.Equals(objeto2.EV_MotorReverseOutput))) return false;
            if (!(objeto1.EV_StateControl_EN.Equals(objeto2.EV_StateControl_EN))) return false;
            if (!(objeto1.EV_PowerTrainCtrl_EN.Equals(objeto2.EV_PowerTrainCtrl_EN))) return false;
            if (!(objeto1.EV_BatteryCtrl_EN.Equals(objeto2.EV_BatteryCtrl_EN))) return false;
            if (!(objeto1.EV_DrivingCtrl_EN.Equals(objeto2.EV_DrivingCtrl_EN))) return false;
            if (!(objeto1.EV_ChargeCtrl_EN.Equals(objeto2.EV_ChargeCtrl_EN))) return false;
            if (!(objeto1.EV_HybridCtrl_EN.Equals(objeto2.EV_HybridCtrl_EN))) return false;
            // Compared as a whole int, so modes 1 and 3 differ even though both have bit 25 set.
            if (!(objeto1.EV_InverterOnMode.Equals(objeto2.EV_InverterOnMode))) return false;
            if (!(objeto1.EV_ChargeLockOutput_Inv.Equals(objeto2.EV_ChargeLockOutput_Inv))) return false;
            return true;
        }

        /// <summary>
        /// A null obj, or an object of another type, becomes null through as. Since this is never
        /// null, == then returns false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return this == (obj as EV_AuxOutFlags1);
        }

        // Override the Object.GetHashCode() method:
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Métodos
    }
}
