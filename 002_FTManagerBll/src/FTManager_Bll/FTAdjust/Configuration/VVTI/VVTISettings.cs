/*
 * Defines VVTISettings, which holds an integer Output_Freq, six double settings and a nested
 * VVTIFlagsType. The flag type holds two booleans and two two-valued enums, and each type has
 * Clone and value equality. A new VVTISettings always runs GenerateDefaultValues, so its flags are
 * not null unless a caller sets them so. Clone starts from such a default instance and then
 * overwrites every field. The nested flags are cloned rather than shared, and equality of the
 * settings includes them: == goes through the flag type's ==, and Equals through its Equals.
 */
using System;
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.Configuration.VVTI
{
    [Serializable]
    public class VVTISettings
    {
        #region Var

        public static readonly int SIZE_BYTES = 22;
        /// <summary>
        /// SIZE_BITS depends on SIZE_BYTES being initialized first, since static readonly fields
        /// are set in textual order. Here 22 * 8 gives 176.
        /// </summary>
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;
        #endregion Var

        #region Properties

        /// <summary>
        /// ExpandableObjectConverter makes a PropertyGrid show VVTIFlags as an expandable node
        /// whose four properties can be edited one by one.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]        
        public VVTIFlagsType VVTIFlags { get; set; }
        public int Output_Freq { get; set; }
        public double Duty_Min { get; set; }
        public double Duty_Max { get; set; }
        public double Duty_Base { get; set; }
        public double P_Gain { get; set; }
        public double I_Gain { get; set; }
        public double D_Gain { get; set; }

        #endregion Properties

        #region Constructor

        public VVTISettings()
        {            
            this.GenerateDefaultValues();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Replaces the flags with a new default VVTIFlagsType and resets all numbers. The defaults
        /// put Duty_Base 75 inside the range from Duty_Min 0 to Duty_Max 100, with Output_Freq 200
        /// and gains of 1.5, 0.5 and 0.02.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.VVTIFlags = new VVTIFlagsType();
            this.Output_Freq = 200;
            this.Duty_Min =  0;
            this.Duty_Max = 100;
            this.Duty_Base = 75;
            this.P_Gain = 1.5;
            this.I_Gain = 0.5;
            this.D_Gain = 0.02;
        }

        public object Clone()
        {
            VVTISettings freqSettings = new VVTISettings();

            // Throws NullReferenceException if VVTIFlags was set to null. Otherwise the copy gets
            // its own flag object, so later edits to either side's flags don't affect the other.
            freqSettings.VVTIFlags = this.VVTIFlags.Clone() as VVTIFlagsType;
            freqSettings.Output_Freq = this.Output_Freq;
            freqSettings.Duty_Min = this.Duty_Min;
            freqSettings.Duty_Max = this.Duty_Max;
            freqSettings.Duty_Base = this.Duty_Base;
            freqSettings.P_Gain = this.P_Gain;
            freqSettings.I_Gain = this.I_Gain;
            freqSettings.D_Gain = this.D_Gain;

            return freqSettings;
        }

        public static bool operator ==(VVTISettings objeto1, VVTISettings objeto2)
        {

            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (objeto1.VVTIFlags != objeto2.VVTIFlags) return false;
            // Output_Freq is an int and compares exactly. The double fields below use double !=,
            // which treats NaN as unequal to itself.
            if (objeto1.Output_Freq != objeto2.Output_Freq) return false;
            if (objeto1.Duty_Min != objeto2.Duty_Min) return false;
            if (objeto1.Duty_Max != objeto2.Duty_Max) return false;
            if (objeto1.Duty_Base != objeto2.Duty_Base) return false;
            if (objeto1.P_Gain != objeto2.P_Gain) return false;
            if (objeto1.I_Gain != objeto2.I_Gain) return false;
            if (objeto1.D_Gain != objeto2.D_Gain) return false;

            return true;
        }

        public static bool operator !=(VVTISettings objeto1, VVTISettings objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public override bool Equals(object obj)
        {

            // If both are null, or both are same instance, return true.
            if ((object)this == obj)
            {
                return true;
            }
            VVTISettings objeto2 = (VVTISettings)obj;
            VVTISettings objeto1 = this;
            // If one is null, but not both, return false.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            // A null VVTIFlags on this side throws here, while a null on obj's side makes the flag
            // type's Equals return false.
            if (!objeto1.VVTIFlags.Equals(objeto2.VVTIFlags)) return false;
            // double.Equals in the lines below treats two NaN values as equal, unlike the double
            // != used by the operator. For the number fields, Equals and == therefore disagree
            // only when a field holds NaN.
            if (!objeto1.Output_Freq.Equals(objeto2.Output_Freq)) return false;
            if (!objeto1.Duty_Min.Equals(objeto2.Duty_Min)) return false;
            if (!objeto1.Duty_Max.Equals(objeto2.Duty_Max)) return false;
            if (!objeto1.Duty_Base.Equals(objeto2.Duty_Base)) return false;
            if (!objeto1.P_Gain.Equals(objeto2.P_Gain)) return false;
            if (!objeto1.I_Gain.Equals(objeto2.I_Gain)) return false;
            if (!objeto1.D_Gain.Equals(objeto2.D_Gain)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Public Methods

    }

    [Serializable]
    public class VVTIFlagsType
    {

        #region Types

        /// <summary>
        /// Both enums set their values explicitly, so reordering members does not change the
        /// numbers: Fase is 0 and Externo is 1.
        /// </summary>
        public enum VVTISensorTypeEnum
        {
            Fase = 0,
            Externo = 1
        }

        /// <summary>
        /// Advance is 0 and Retard is 1. Advance is also the zero value of the enum.
        /// </summary>
        public enum VVTIActuatorModeEnum
        {
            Advance = 0,
            Retard = 1
        }
        #endregion Types

        #region Var

        public static readonly int SIZE_BYTES = 2;
        /// <summary>
        /// As in VVTISettings, SIZE_BITS is computed from SIZE_BYTES during static initialization,
        /// giving 2 * 8 = 16.
        /// </summary>
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;
        #endregion Var

        #region Properties

        public Boolean Enabled { get; set; }
        public VVTISensorTypeEnum Sensor_Type { get; set; }
        public Boolean Output_Inv { get; set; }
        public VVTIActuatorModeEnum Actuator_Mode { get; set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Sensor_Type starts at Externo, value 1, not at the enum's zero value Fase. The other
        /// three properties start at their zero values.
        /// </summary>
        public VVTIFlagsType()
        {
            this.Enabled = false;
            this.Sensor_Type = VVTISensorTypeEnum.Externo;
            this.Output_Inv = false;
            this.Actuator_Mode = VVTIActuatorModeEnum.Advance;
        }

        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Copies all four properties into a new instance. VVTISettings.Clone relies on this, so
        /// copies never share a flag object.
        /// </summary>
        public object Clone()
        {
            VVTIFlagsType vvtiFlags = new VVTIFlagsType();

            vvtiFlags.Enabled = this.Enabled;
            vvtiFlags.Sensor_Type = this.Sensor_Type;
            vvtiFlags.Output_Inv = this.Output_Inv;
            vvtiFlags.Actuator_Mode = this.Actuator_Mode;

            return vvtiFlags;
        }

        public static bool operator ==(VVTIFlagsType objeto1, VVTIFlagsType objeto2)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (objeto1.Enabled != objeto2.Enabled) return false;
            if (objeto1.Sensor_Type != objeto2.Sensor_Type) return false;
            if (objeto1.Output_Inv != objeto2.Output_Inv) return false;
            if (objeto1.Actuator_Mode != objeto2.Actuator_Mode) return false;

            return true;
        }

        public static bool operator !=(VVTIFlagsType objeto1, VVTIFlagsType objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public override bool Equals(object obj)
        {

            // If both are null, or both are same instance, return true.
            if ((object)this == obj)
            {
                return true;
            }
            // A null obj makes objeto2 null, and the check below returns false, since this can
            // never be null in an instance call.
            VVTIFlagsType objeto2 = (VVTIFlagsType)obj;
            VVTIFlagsType objeto1 = this;
            // If one is null, but not both, return false.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            if (!objeto1.Enabled.Equals(objeto2.Enabled)) return false;
            if (!objeto1.Sensor_Type.Equals(objeto2.Sensor_Type)) return false;
            if (!objeto1.Output_Inv.Equals(objeto2.Output_Inv)) return false;
            if (!objeto1.Actuator_Mode.Equals(objeto2.Actuator_Mode)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Public Methods
    }
}
