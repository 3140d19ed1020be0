/*
 * Holds the alert configuration, which pairs per-alert flag objects with numeric trigger limits,
 * and also the per-alert action choice that one of those flag objects carries. AlertasFlagsType
 * owns one instance each of the enable, action and output flag types. It creates them in its
 * constructor and in GenerateDefaultValues, and passes copying and comparison down to them through
 * their Clone methods and != operators. AlertActionsFlagsType stores one AlertTypeEnum value per
 * alert and starts every one at SomenteAviso. Both types compare field by field for equality, keep
 * an identity-based GetHashCode, and publish fixed byte and bit sizes as static fields.
 */
using System;
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.Configuration.Alertas
{
    /// <summary>
    /// [Serializable] allows .NET runtime serialization of instances; the three nested flag objects
    /// are serialized with them, so their types must be serializable as well.
    /// </summary>
    [Serializable]
    public class AlertasFlagsType
    {
        //NÃO PODE ALTERAR ESTES TAMANHOS E ORDENS, CASO MECESSITE DERVERÁ ALTERAR TAMB
        // OS CAMPOS INDENTIFICADORS NAS ESTRUTURAS ConfiguracaoEx
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AlertEnabledFlagsType AlertEnabledFlags { get; set; }
        /// <summary>
        /// ExpandableObjectConverter lets a property grid show the nested flag object as an
        /// expandable node with its own properties rather than a single text value; each of the
        /// three flag properties carries this attribute.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AlertActionsFlagsType AlertActionsFlags { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AlertOutputEnableFlagsType AlertOutputFlags { get; set; }
        /// <summary>
        /// The limits below are plain doubles with no range check in this class, so any value,
        /// including a negative number or NaN, can be stored.
        /// </summary>
        public double ExcessRPM { get; set; }
        public double InjectorOpenPrecent { get; set; }
        public double MinOilPressRPM_Press { get; set; }
        public double MinOilPressRPM_RPM { get; set; }
        public double ExcessMapPress { get; set; }
        public double HighOilPress { get; set; }
        public double LowOilPress { get; set; }
        public double LowFuelPress { get; set; }
        public double HighEngineTemp { get; set; }
        public double DifFuelPress_Press { get; set; }
        public double DifFuelPress_Error { get; set; }
        public double TurboOverspeed { get; set; }
        public double PanVacuummPressLost { get; set; }
        public double EGT_CylOverheat { get; set; }
        public double EGT_EGateOverheat { get; set; }
        /// <summary>
        /// EGateOvertemperature and InjectorDriver are the only two limits that neither the
        /// constructor nor GenerateDefaultValues assigns, so a new instance holds 0.0 in both;
        /// Clone and both equality checks still include them.
        /// </summary>
        public double EGateOvertemperature { get; set; }
        public double InjectorDriver { get; set; }

        // Os ressos são em quantidade de bytes
        //COMO OS BITFIELDS EH TD DIVIDIDO POR 4, OEXP TEM Q SER NEM TB
        public static readonly int SIZE_BYTES = 40;
        // Os ressos são em quantidade de bits
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;

        /// <summary>
        /// Builds a fully populated configuration from fresh flag objects and fixed default limits,
        /// so a newly built instance has no null nested object for Clone or the equality checks to
        /// trip on.
        /// </summary>
        public AlertasFlagsType()
        {
            this.AlertEnabledFlags = new AlertEnabledFlagsType();
            this.AlertActionsFlags = new AlertActionsFlagsType();
            this.AlertOutputFlags = new AlertOutputEnableFlagsType();

            // These are the same fifteen default limits that GenerateDefaultValues writes, in the
            // same order; a change to one list has to be repeated in the other, or new and reset
            // instances will differ.
            this.ExcessRPM = 8300;
            this.InjectorOpenPrecent = 100.0;
            this.MinOilPressRPM_Press = 3.0;
            this.MinOilPressRPM_RPM = 3500;
            this.ExcessMapPress = 6.0;
            this.HighOilPress = 10.0;
            this.LowOilPress = 0.5;
            this.LowFuelPress = 1.5;
            this.HighEngineTemp = 100.0;
            this.DifFuelPress_Press = 3.0;
            this.DifFuelPress_Error = 0.8;
            this.TurboOverspeed = 80.0;
            this.PanVacuummPressLost = 0.5;
            this.EGT_CylOverheat = 200.0;
            this.EGT_EGateOverheat = 110.0;
        }

        /// <summary>
        /// Returns the copy as object, so callers cast it back to AlertasFlagsType. The defaults
        /// from the constructor call are overwritten: the nested flag objects are replaced by the
        /// results of their own Clone methods, and all seventeen limits are copied, including the
        /// two the constructor leaves at 0.0.
        /// </summary>
        public object Clone()
        {
            AlertasFlagsType ret = new AlertasFlagsType();
            // The as cast yields null instead of throwing if a nested Clone returns another type;
            // a null nested object on the source makes this line throw NullReferenceException.
            ret.AlertEnabledFlags = AlertEnabledFlags.Clone() as AlertEnabledFlagsType;
            ret.AlertActionsFlags = AlertActionsFlags.Clone() as AlertActionsFlagsType;
            ret.AlertOutputFlags = AlertOutputFlags.Clone() as AlertOutputEnableFlagsType;
            // Doubles are value types, so these assignments copy the numbers and later changes on
            // either object do not reach the other.
            ret.ExcessRPM = ExcessRPM;
            ret.InjectorOpenPrecent = InjectorOpenPrecent;
            ret.LowOilPress = LowOilPress;
            ret.MinOilPressRPM_Press = MinOilPressRPM_Press;
            ret.MinOilPressRPM_RPM = MinOilPressRPM_RPM;
            ret.ExcessMapPress = ExcessMapPress;
            ret.HighOilPress = HighOilPress;
            ret.LowFuelPress = LowFuelPress;
            ret.HighEngineTemp = HighEngineTemp;
            ret.DifFuelPress_Error = DifFuelPress_Error;
            ret.DifFuelPress_Press = DifFuelPress_Press;
            ret.TurboOverspeed = TurboOverspeed;
            ret.PanVacuummPressLost = PanVacuummPressLost;
            ret.EGT_CylOverheat = EGT_CylOverheat;
            ret.EGT_EGateOverheat = EGT_EGateOverheat;
            ret.EGateOvertemperature = EGateOvertemperature;
            ret.InjectorDriver = InjectorDriver;
            return ret;
        }


        /// <summary>
        /// Two references to one object, including two nulls, are equal, and one null against a
        /// non-null is unequal. Otherwise the nested flag objects are compared with their types' !=
        /// operators and then every limit is compared, stopping at the first difference.
        /// </summary>
        public static bool operator == (AlertasFlagsType objeto1, AlertasFlagsType objeto2)
        {
            if (Object.ReferenceEquals(objeto1, objeto2))
                return true;
            // The casts to object make these null tests plain reference checks, so this operator
            // does not call itself recursively.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            if (objeto1.AlertEnabledFlags != objeto2.AlertEnabledFlags) return false;
            if (objeto1.AlertActionsFlags != objeto2.AlertActionsFlags) return false;
            if (objeto1.AlertOutputFlags != objeto2.AlertOutputFlags) return false;
            // Limits use exact double equality: 0.8 against 0.8000001 counts as a difference. A
            // NaN limit makes two distinct objects unequal even after a full copy, because NaN !=
            // NaN is true.
            if (objeto1.ExcessRPM != objeto2.ExcessRPM) return false;
            if (objeto1.InjectorOpenPrecent != objeto2.InjectorOpenPrecent) return false;
            if (objeto1.LowOilPress != objeto2.LowOilPress) return false;
            if (objeto1.MinOilPressRPM_Press != objeto2.MinOilPressRPM_Press) return false;
            if (objeto1.MinOilPressRPM_RPM != objeto2.MinOilPressRPM_RPM) return false;
            if (objeto1.ExcessMapPress != objeto2.ExcessMapPress) return false;
            if (objeto1.HighOilPress != objeto2.HighOilPress) return false;
            if (objeto1.LowFuelPress != objeto2.LowFuelPress) return false;
            if (objeto1.HighEngineTemp != objeto2.HighEngineTemp) return false;
            if (objeto1.DifFuelPress_Error != objeto2.DifFuelPress_Error) return false;
            if (objeto1.DifFuelPress_Press != objeto2.DifFuelPress_Press) return false;
            if (objeto1.TurboOverspeed != objeto2.TurboOverspeed) return false;
            if (objeto1.PanVacuummPressLost != objeto2.PanVacuummPressLost) return false;
            if (objeto1.EGT_CylOverheat != objeto2.EGT_CylOverheat) return false;
            if (objeto1.EGT_EGateOverheat != objeto2.EGT_EGateOverheat) return false;
            if (objeto1.EGateOvertemperature != objeto2.EGateOvertemperature) return false;
            if (objeto1.InjectorDriver != objeto2.InjectorDriver) return false;

            return true;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators cannot disagree; C# requires them to
        /// be declared as a pair.
        /// </summary>
        public static bool operator !=(AlertasFlagsType objeto1, AlertasFlagsType objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        /// <summary>
        /// Compares the same fields as operator ==. A null obj survives the cast and leads to
        /// false, while an obj of any other type makes the cast throw InvalidCastException.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
                return true;

            AlertasFlagsType other = (AlertasFlagsType)obj;
            // this cannot be null inside an instance call, so only a null obj takes this branch.
            if (((object)this == null) || ((object)other == null))
                return false;

            // The nested flag objects go first through their types' != operators, then the
            // seventeen limits in the same order as operator ==.
            if (AlertEnabledFlags != other.AlertEnabledFlags) return false;
            if (AlertActionsFlags != other.AlertActionsFlags) return false;
            if (AlertOutputFlags != other.AlertOutputFlags) return false;
            if (ExcessRPM != other.ExcessRPM) return false;
            if (InjectorOpenPrecent != other.InjectorOpenPrecent) return false;
            if (LowOilPress != other.LowOilPress) return false;
            if (MinOilPressRPM_Press != other.MinOilPressRPM_Press) return false;
            if (MinOilPressRPM_RPM != other.MinOilPressRPM_RPM) return false;
            if (ExcessMapPress != other.ExcessMapPress) return false;
            if (HighOilPress != other.HighOilPress) return false;
            if (LowFuelPress != other.LowFuelPress) return false;
            if (HighEngineTemp != other.HighEngineTemp) return false;
            if (DifFuelPress_Error != other.DifFuelPress_Error) return false;
            if (DifFuelPress_Press != other.DifFuelPress_Press) return false;
            if (TurboOverspeed != other.TurboOverspeed) return false;
            if (PanVacuummPressLost != other.PanVacuummPressLost) return false;
            if (EGT_CylOverheat != other.EGT_CylOverheat) return false;
            if (EGT_EGateOverheat != other.EGT_EGateOverheat) return false;
            if (EGateOvertemperature != other.EGateOvertemperature) return false;
            if (InjectorDriver != other.InjectorDriver) return false;


            return true;
        }

        /// <summary>
        /// Returns object's reference-based hash, which does not depend on the fields Equals
        /// compares, so two configurations that Equals reports equal can report different hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Resets this instance in place to the constructor's defaults. New flag objects replace
        /// the current ones, so flag objects still held elsewhere no longer belong to this
        /// configuration. EGateOvertemperature and InjectorDriver are not assigned and keep
        /// whatever values they had.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.AlertEnabledFlags = new AlertEnabledFlagsType();
            this.AlertActionsFlags = new AlertActionsFlagsType();
            this.AlertOutputFlags = new AlertOutputEnableFlagsType();

            this.ExcessRPM = 8300;
            this.InjectorOpenPrecent = 100.0;
            this.MinOilPressRPM_Press = 3.0;
            this.MinOilPressRPM_RPM = 3500;
            this.ExcessMapPress = 6.0;
            this.HighOilPress = 10.0;
            this.LowOilPress = 0.5;
            this.LowFuelPress = 1.5;
            this.HighEngineTemp = 100.0;
            this.DifFuelPress_Press = 3.0;
            this.DifFuelPress_Error = 0.8;
            this.TurboOverspeed = 80.0;
            this.PanVacuummPressLost = 0.5;
            this.EGT_CylOverheat = 200.0;
            this.EGT_EGateOverheat = 110.0;
        }

    } // --- AlertasFlags


    /// <summary>
    /// Serializable as well, so an instance can be serialized as the AlertActionsFlags member of
    /// AlertasFlagsType.
    /// </summary>
    [Serializable]
    public class AlertActionsFlagsType
    {
        /// <summary>
        /// The explicit values 0, 1 and 2 are the stored numbers; C# enums accept any integer, so
        /// values outside this set can still be assigned and are compared as plain numbers.
        /// </summary>
        public enum AlertTypeEnum
        {
            SomenteAviso = 0,
            LimitaRPM = 1,
            DesligaMotor = 2
        } // --- AlertTypeEnum

        //NÃO PODE ALTERAR ESTES TAMANHOS E ORDENS, CASO MECESSITE DERVERÁ ALTERAR TAMB
        // OS CAMPOS INDENTIFICADORS NAS ESTRUTURAS ConfiguracaoEx
        public AlertTypeEnum ExcessRPM { get; set; }        
        public AlertTypeEnum InjectionOpen { get; set; }   
        public AlertTypeEnum MinOilPressRPM { get; set; }   
        public AlertTypeEnum ExcessMAP { get; set; }   
        public AlertTypeEnum HighOilPress { get; set; }   
        public AlertTypeEnum LowOilPress { get; set; }   
        public AlertTypeEnum LowFuelPress { get; set; }   
        public AlertTypeEnum HighEngineTemp { get; set; }   
        public AlertTypeEnum DiferentialFuelPress { get; set; }   
        public AlertTypeEnum InjectorsFail { get; set; }   
        public AlertTypeEnum EGT_HI { get; set; }   
        public AlertTypeEnum EGT_LO { get; set; }   
        public AlertTypeEnum MF_Limit { get; set; }   
        public AlertTypeEnum FlexFuelMaxPress { get; set; }   
        public AlertTypeEnum FlexFuelSensor { get; set; }   
        public AlertTypeEnum RPMReadError { get; set; }  
        public AlertTypeEnum TurboOverspeed { get; set; }   
        public AlertTypeEnum PanVacuummPressLost { get; set; }   
        public AlertTypeEnum EGT_CylOverheat { get; set; }   
        public AlertTypeEnum EGateOvertemperature { get; set; }   
        public AlertTypeEnum InjectorDriver { get; set; }   
        /// <summary>
        /// WMI_LevelAlertAction and EGateOverloadAction have no matching limit in AlertasFlagsType;
        /// like the other slots, they are set, cloned and compared with the rest.
        /// </summary>
        public AlertTypeEnum WMI_LevelAlertAction { get; set; }   
        public AlertTypeEnum EGateOverloadAction { get; set; }   

        // Os ressos são em quantidade de bytes
        //COMO OS BITFIELDS EH TD DIVIDIDO POR 4, OEXP TEM Q SER NEM TB
        public static readonly int SIZE_BYTES = 12;
        // Os ressos são em quantidade de bits
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;

        /// <summary>
        /// Sets all twenty-three slots to SomenteAviso, which is 0 and therefore also the enum's
        /// default value.
        /// </summary>
        public AlertActionsFlagsType()
        {
            ExcessRPM = AlertTypeEnum.SomenteAviso;
            InjectionOpen = AlertTypeEnum.SomenteAviso;
            MinOilPressRPM = AlertTypeEnum.SomenteAviso;
            ExcessMAP = AlertTypeEnum.SomenteAviso;
            HighOilPress = AlertTypeEnum.SomenteAviso;
            LowOilPress = AlertTypeEnum.SomenteAviso;
            LowFuelPress = AlertTypeEnum.SomenteAviso;
            HighEngineTemp = AlertTypeEnum.SomenteAviso;
            DiferentialFuelPress = AlertTypeEnum.SomenteAviso;
            InjectorsFail = AlertTypeEnum.SomenteAviso;
            EGT_HI = AlertTypeEnum.SomenteAviso;
            EGT_LO = AlertTypeEnum.SomenteAviso;
            MF_Limit = AlertTypeEnum.SomenteAviso;
            FlexFuelMaxPress = AlertTypeEnum.SomenteAviso;
            FlexFuelSensor = AlertTypeEnum.SomenteAviso;
            RPMReadError = AlertTypeEnum.SomenteAviso;
            TurboOverspeed = AlertTypeEnum.SomenteAviso;
            PanVacuummPressLost = AlertTypeEnum.SomenteAviso;
            EGT_CylOverheat = AlertTypeEnum.SomenteAviso;
            EGateOvertemperature = AlertTypeEnum.SomenteAviso;
            InjectorDriver = AlertTypeEnum.SomenteAviso;
            WMI_LevelAlertAction = AlertTypeEnum.SomenteAviso;
            EGateOverloadAction = AlertTypeEnum.SomenteAviso;
        }

        /// <summary>
        /// Returns an independent copy as object. Every property is an enum value, so one
        /// assignment per slot duplicates the whole state, and the order of the assignments does
        /// not matter.
        /// </summary>
        public object Clone()
        {
            AlertActionsFlagsType ret = new AlertActionsFlagsType();
            ret.ExcessRPM = ExcessRPM;
            ret.InjectionOpen = InjectionOpen;
            ret.MinOilPressRPM = MinOilPressRPM;
            ret.ExcessMAP = ExcessMAP;
            ret.LowFuelPress = LowFuelPress;
            ret.HighOilPress = HighOilPress;
            ret.LowOilPress = LowOilPress;
            ret.HighEngineTemp = HighEngineTemp;
            ret.DiferentialFuelPress = DiferentialFuelPress;
            ret.InjectorsFail = InjectorsFail;
            ret.EGT_HI = EGT_HI;
            ret.EGT_LO = EGT_LO;
            ret.MF_Limit = MF_Limit;
            ret.FlexFuelMaxPress = FlexFuelMaxPress;
            ret.FlexFuelSensor = FlexFuelSensor;
            ret.RPMReadError = RPMReadError;
            ret.TurboOverspeed = TurboOverspeed;
            ret.PanVacuummPressLost = PanVacuummPressLost;
            ret.EGT_CylOverheat = EGT_CylOverheat;
            ret.EGateOvertemperature = EGateOvertemperature;
            ret.InjectorDriver = InjectorDriver;
            ret.WMI_LevelAlertAction = WMI_LevelAlertAction;
            ret.EGateOverloadAction = EGateOverloadAction;
            return ret;
        }


        /// <summary>
        /// Follows the same pattern as AlertasFlagsType's operator: reference and null checks
        /// first, then each of the twenty-three slots by underlying integer, returning false at the
        /// first mismatch.
        /// </summary>
        public static bool operator == (AlertActionsFlagsType objeto1, AlertActionsFlagsType objeto2)
        {
            if (System.Object.ReferenceEquals(objeto1, objeto2))
                return true;
            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            if (objeto1.ExcessRPM != objeto2.ExcessRPM) return false;
            if (objeto1.InjectionOpen != objeto2.InjectionOpen) return false;
            if (objeto1.MinOilPressRPM != objeto2.MinOilPressRPM) return false;
            if (objeto1.ExcessMAP != objeto2.ExcessMAP) return false;
            if (objeto1.LowFuelPress != objeto2.LowFuelPress) return false;
            if (objeto1.HighOilPress != objeto2.HighOilPress) return false;
            if (objeto1.LowOilPress != objeto2.LowOilPress) return false;
            if (objeto1.HighEngineTemp != objeto2.HighEngineTemp) return false;
            if (objeto1.DiferentialFuelPress != objeto2.DiferentialFuelPress) return false;
            if (objeto1.InjectorsFail != objeto2.InjectorsFail) return false;
            if (objeto1.EGT_HI != objeto2.EGT_HI) return false;
            if (objeto1.EGT_LO != objeto2.EGT_LO) return false;
            if (objeto1.MF_Limit != objeto2.MF_Limit) return false;
            if (objeto1.FlexFuelMaxPress != objeto2.FlexFuelMaxPress) return false;
            if (objeto1.FlexFuelSensor != objeto2.FlexFuelSensor) return false;
            if (objeto1.RPMReadError != objeto2.RPMReadError) return false;
            if (objeto1.TurboOverspeed != objeto2.TurboOverspeed) return false;
            if (objeto1.PanVacuummPressLost != objeto2.PanVacuummPressLost) return false;
            if (objeto1.EGT_CylOverheat != objeto2.EGT_CylOverheat) return false;
            if (objeto1.EGateOvertemperature != objeto2.EGateOvertemperature) return false;
            if (objeto1.InjectorDriver != objeto2.InjectorDriver) return false;
            if (objeto1.WMI_LevelAlertAction != objeto2.WMI_LevelAlertAction) return false;
            if (objeto1.EGateOverloadAction != objeto2.EGateOverloadAction) return false;

            return true;
        }

        /// <summary>
        /// The negation of ==, so both operators always agree.
        /// </summary>
        public static bool operator !=(AlertActionsFlagsType objeto1, AlertActionsFlagsType objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        /// <summary>
        /// Covers the same twenty-three slots as operator ==; a null obj gives false, and an obj of
        /// another type throws InvalidCastException at the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
                return true;

            AlertActionsFlagsType other = (AlertActionsFlagsType)obj;
            if (((object)this == null) || ((object)other == null))
                return false;

            if (ExcessRPM != other.ExcessRPM) return false;
            if (InjectionOpen != other.InjectionOpen) return false;
            if (MinOilPressRPM != other.MinOilPressRPM) return false;
            if (ExcessMAP != other.ExcessMAP) return false;
            if (LowFuelPress != other.LowFuelPress) return false;
            if (HighOilPress != other.HighOilPress) return false;
            if (LowOilPress != other.LowOilPress) return false;
            if (HighEngineTemp != other.HighEngineTemp) return false;
            if (DiferentialFuelPress != other.DiferentialFuelPress) return false;
            if (InjectorsFail != other.InjectorsFail) return false;
            if (EGT_HI != other.EGT_HI) return false;
            if (EGT_LO != other.EGT_LO) return false;
            if (MF_Limit != other.MF_Limit) return false;
            if (FlexFuelMaxPress != other.FlexFuelMaxPress) return false;
            if (FlexFuelSensor != other.FlexFuelSensor) return false;
            if (RPMReadError != other.RPMReadError) return false;
            if (TurboOverspeed != other.TurboOverspeed) return false;
            if (PanVacuummPressLost != other.PanVacuummPressLost) return false;
            if (EGT_CylOverheat != other.EGT_CylOverheat) return false;
            if (EGateOvertemperature != other.EGateOvertemperature) return false;
            if (InjectorDriver != other.InjectorDriver) return false;
            if (WMI_LevelAlertAction != other.WMI_LevelAlertAction) return false;
            if (EGateOverloadAction != other.EGateOverloadAction) return false;

            return true;
        }


        /// <summary>
        /// Reference-based hash as in AlertasFlagsType; it ignores the slot values that Equals
        /// compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    } // --- AlertActionsFlagsType

}
