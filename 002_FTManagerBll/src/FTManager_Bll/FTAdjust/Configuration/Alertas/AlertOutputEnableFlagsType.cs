/*
 * Holds one independent true/false switch per alert output, every one false after construction,
 * and gives the type value semantics. Clone copies every flag into a fresh instance, while the ==
 * and != operators and Equals compare two instances flag by flag and stop at the first mismatch.
 * SIZE_BYTES and SIZE_BITS are static constants giving the width of the packed form these flags
 * describe; nothing in this class reads or writes that packed form. The constructor, Clone, == and
 * Equals each list the properties by hand, so a new flag must be added to all four to be
 * initialized, copied and compared.
 */
namespace FTManager_Bll.FTAdjust.Configuration.Alertas
{

    /// <summary>
    /// Convierte el C de Bit-Fields en una estructura de datos comprensible 
    /// y la ofrece.
    ///</summary>
    [System.Serializable]
    public class AlertOutputEnableFlagsType
    {
        /// <summary>
        /// Each property is a separate switch with no link to the others; the class enforces no
        /// combination rule, so any mix of true and false values is a valid state.
        /// </summary>
        public bool ExcessRPM { get; set; }
        public bool InjectionOpen { get; set; }
        public bool MinOilPressRPM { get; set; }
        public bool ExcessMAP { get; set; }
        public bool HighOilPress { get; set; }
        public bool LowOilPress { get; set; }
        public bool LowFuelPress { get; set; }
        public bool HighEngineTemp { get; set; }
        public bool DiferentialFuelPress { get; set; }
        public bool InjectorsFail { get; set; }
        public bool EGT_HI { get; set; }
        public bool EGT_LO { get; set; }
        public bool MF_Limit { get; set; }
        public bool FlexFuelMaxPress { get; set; }
        public bool FlexFuelSensor { get; set; }
        public bool RPMReadError { get; set; }
        public bool TurboOverspeed { get; set; }
        public bool PanVacuummPressLost { get; set; }
        public bool EGT_CylOverheat { get; set; }
        public bool EGateOvertemperature { get; set; }
        public bool InjectorDriver { get; set; }
        public bool EngineTempSensor { get; set; }
        public bool AirTempSensor { get; set; }
        public bool MapSensor { get; set; }
        public bool TPSSensor { get; set; }
        public bool BatVSensor { get; set; }
        public bool RotationSensor { get; set; }
        public bool FaseSensor { get; set; }
        public bool IgnitionError { get; set; }
        public bool InjectionError { get; set; }
        public bool MapError { get; set; }
        public bool WMI_LevelAlertOut { get; set; }
        public bool EGateOverloadOut { get; set; }
        //constructor 
        public AlertOutputEnableFlagsType()
        {
            // Sets each flag false explicitly, the same value a bool auto-property already holds
            // by default, so a new instance has every alert output off; the assignment order here
            // does not match the declaration order and does not need to, because the properties
            // are independent.
            ExcessRPM = false;
            InjectionOpen = false;
            MinOilPressRPM = false;
            ExcessMAP = false;
            HighOilPress = false;
            LowOilPress = false;
            LowFuelPress = false;
            HighEngineTemp = false;
            DiferentialFuelPress = false;
            InjectorsFail = false;
            EGT_HI = false;
            EGT_LO = false;
            MF_Limit = false;
            FlexFuelMaxPress = false;
            FlexFuelSensor = false;
            RPMReadError = false;
            TurboOverspeed = false;
            PanVacuummPressLost = false;
            EGT_CylOverheat = false;
            EGateOvertemperature = false;
            InjectorDriver = false;
            EngineTempSensor = false;
            AirTempSensor = false;
            TPSSensor = false;
            MapSensor = false;
            BatVSensor = false;
            FaseSensor = false;
            RotationSensor = false;
            IgnitionError = false;
            InjectionError = false;
            MapError = false;
            WMI_LevelAlertOut = false;
            EGateOverloadOut = false;

        }
        /// <summary>
        /// Tamaño del array de bytes, necesario para codificar el bitfield en bool .
        ///</summary>
        public static readonly int SIZE_BYTES = 4;
        /// <summary>
        /// Static field initializers run in textual order, so SIZE_BYTES is already 4 here and this
        /// yields 4 × 8 = 32; moving this line above SIZE_BYTES would make it read the default 0
        /// and give 0. Both are static readonly rather than const, so they are fixed once at type
        /// initialization.
        /// </summary>
        public static readonly int SIZE_BITS = AlertOutputEnableFlagsType.SIZE_BYTES * 8;
        //----------------OPERATORS FOR CLASE TYPES:---------------------------
        public object Clone()
        {
            // Starts from a default instance with every flag false and then overwrites each flag
            // from this one; because bool is a value type the copy shares nothing with the source,
            // so changing either afterwards leaves the other unchanged.
            AlertOutputEnableFlagsType cloned_object = new AlertOutputEnableFlagsType();
            cloned_object.ExcessRPM = this.ExcessRPM;
            cloned_object.InjectionOpen = this.InjectionOpen;
            cloned_object.MinOilPressRPM = this.MinOilPressRPM;
            cloned_object.ExcessMAP = this.ExcessMAP;
            // LowFuelPress is copied before HighOilPress and LowOilPress, out of declaration
            // order; that is harmless since each assignment touches one property only.
            cloned_object.LowFuelPress = this.LowFuelPress;
            cloned_object.HighOilPress = this.HighOilPress;
            cloned_object.LowOilPress = this.LowOilPress;
            cloned_object.HighEngineTemp = this.HighEngineTemp;
            cloned_object.DiferentialFuelPress = this.DiferentialFuelPress;
            cloned_object.InjectorsFail = this.InjectorsFail;
            cloned_object.EGT_HI = this.EGT_HI;
            cloned_object.EGT_LO = this.EGT_LO;
            cloned_object.MF_Limit = this.MF_Limit;
            cloned_object.FlexFuelMaxPress = this.FlexFuelMaxPress;
            cloned_object.FlexFuelSensor = this.FlexFuelSensor;
            cloned_object.RPMReadError = this.RPMReadError;
            cloned_object.TurboOverspeed = this.TurboOverspeed;
            cloned_object.PanVacuummPressLost = this.PanVacuummPressLost;
            cloned_object.EGT_CylOverheat = this.EGT_CylOverheat;
            cloned_object.EGateOvertemperature = this.EGateOvertemperature;
            cloned_object.InjectorDriver = this.InjectorDriver;
            cloned_object.EngineTempSensor = this.EngineTempSensor;
            cloned_object.AirTempSensor = this.AirTempSensor;
            cloned_object.MapSensor = this.MapSensor;
            cloned_object.TPSSensor = this.TPSSensor;
            cloned_object.BatVSensor = this.BatVSensor;
            cloned_object.RotationSensor = this.RotationSensor;
            cloned_object.FaseSensor = this.FaseSensor;
            cloned_object.IgnitionError = this.IgnitionError;
            cloned_object.InjectionError = this.InjectionError;
            cloned_object.MapError = this.MapError;
            cloned_object.WMI_LevelAlertOut = this.WMI_LevelAlertOut;
            cloned_object.EGateOverloadOut = this.EGateOverloadOut;
            // Returned as object, so callers cast back to AlertOutputEnableFlagsType; the result
            // compares equal to the source under == until one of the two is changed.
            return cloned_object;

        }
        /// <summary>
        /// Value comparison for two references that may be null: two nulls or the same instance are
        /// equal, exactly one null is unequal, and otherwise every listed flag must match.
        /// </summary>
        public static bool operator ==(AlertOutputEnableFlagsType objeto1, AlertOutputEnableFlagsType objeto2)
        {
            // ret starts false and is set only by the reference and null branches; the
            // flag-comparison branch returns on its own.
            bool ret = false;

            // ReferenceEquals also returns true when both arguments are null, which is how null ==
            // null ends up true.
            if (object.ReferenceEquals(objeto1, objeto2))
            {
                ret = true;
            }//del if compara referencias
            else if ((object)objeto1 == null || (object)objeto2 == null)
            {
                // The condition above casts both operands to object so the null test is a plain
                // reference comparison instead of a call back into this operator, which would
                // recurse without end.
                ret = false;
            }//del else if evalua nulls
            else
            {
                // Checks run in a fixed order and the first differing flag returns false at once;
                // for example, two instances that differ only in EGateOverloadOut pass every
                // earlier check and fail at the last one. A property left out of this list is
                // ignored by ==.
                if (objeto1.ExcessRPM != objeto2.ExcessRPM)
                    return false;
                if (objeto1.InjectionOpen != objeto2.InjectionOpen)
                    return false;
                if (objeto1.MinOilPressRPM != objeto2.MinOilPressRPM)
                    return false;
                if (objeto1.ExcessMAP != objeto2.ExcessMAP)
                    return false;
                if (objeto1.LowFuelPress != objeto2.LowFuelPress)
                    return false;
                if (objeto1.HighOilPress != objeto2.HighOilPress)
                    return false;
                if (objeto1.LowOilPress != objeto2.LowOilPress)
                    return false;
                if (objeto1.HighEngineTemp != objeto2.HighEngineTemp)
                    return false;
                if (objeto1.DiferentialFuelPress != objeto2.DiferentialFuelPress)
                    return false;
                if (objeto1.InjectorsFail != objeto2.InjectorsFail)
                    return false;
                if (objeto1.EGT_HI != objeto2.EGT_HI)
                    return false;
                if (objeto1.EGT_LO != objeto2.EGT_LO)
                    return false;
                if (objeto1.MF_Limit != objeto2.MF_Limit)
                    return false;
                if (objeto1.FlexFuelMaxPress != objeto2.FlexFuelMaxPress)
                    return false;
                if (objeto1.FlexFuelSensor != objeto2.FlexFuelSensor)
                    return false;
                if (objeto1.RPMReadError != objeto2.RPMReadError)
                    return false;
                if (objeto1.TurboOverspeed != objeto2.TurboOverspeed)
                    return false;
                if (objeto1.PanVacuummPressLost != objeto2.PanVacuummPressLost)
                    return false;
                if (objeto1.EGT_CylOverheat != objeto2.EGT_CylOverheat)
                    return false;
                if (objeto1.EGateOvertemperature != objeto2.EGateOvertemperature)
                    return false;
                if (objeto1.InjectorDriver != objeto2.InjectorDriver)
                    return false;
                if (objeto1.EngineTempSensor != objeto2.EngineTempSensor)
                    return false;
                if (objeto1.AirTempSensor != objeto2.AirTempSensor)
                    return false;
                if (objeto1.MapSensor != objeto2.MapSensor)
                    return false;
                if (objeto1.TPSSensor != objeto2.TPSSensor)
                    return false;
                if (objeto1.BatVSensor != objeto2.BatVSensor)
                    return false;
                if (objeto1.RotationSensor != objeto2.RotationSensor)
                    return false;
                if (objeto1.FaseSensor != objeto2.FaseSensor)
                    return false;
                if (objeto1.IgnitionError != objeto2.IgnitionError)
                    return false;
                if (objeto1.InjectionError != objeto2.InjectionError)
                    return false;
                if (objeto1.MapError != objeto2.MapError)
                    return false;
                if (objeto1.WMI_LevelAlertOut != objeto2.WMI_LevelAlertOut)
                    return false;
                if (objeto1.EGateOverloadOut != objeto2.EGateOverloadOut)
                    return false;
                // Reaching here means every listed flag matched, so the instances count as equal.
                return true;
            }//del else compara propiedades, luego de verificar nulls
            // Reached only from the first two branches, carrying true for the same reference or
            // false for exactly one null.
            return ret;

        }//del operador igual


        /// <summary>
        /// Defined as the negation of ==, so it inherits its null rules: null != null is false and
        /// null != an instance is true. C# requires == and != to be declared as a pair.
        /// </summary>
        public static bool operator !=(AlertOutputEnableFlagsType objeto1, AlertOutputEnableFlagsType objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        //------------------------------------------
        public override bool Equals(System.Object obj)
        {
            // Follows the same rules as the == operator but as an instance method taking any
            // object; ret_val holds the outcome of the reference and null branches.
            bool ret_val = false;

            // Same-instance shortcut: an object equals itself without comparing flags.
            if (System.Object.ReferenceEquals(this, obj))
            {
                ret_val = true;
            }
            else
            {
                // A null obj casts to null, which the test on the next line turns into false.
                AlertOutputEnableFlagsType Objeto2 = (AlertOutputEnableFlagsType)obj;
                if ((object)this == null || (object)Objeto2 == null)  //los que son distintos de null
                {
                    ret_val = false;
                }
                else
                {
                    // Same flag-by-flag sequence as the == operator, ending at the first mismatch;
                    // the two agree only while both list the same properties.
                    if (this.ExcessRPM != Objeto2.ExcessRPM)
                        return false;
                    if (this.InjectionOpen != Objeto2.InjectionOpen)
                        return false;
                    if (this.MinOilPressRPM != Objeto2.MinOilPressRPM)
                        return false;
                    if (this.ExcessMAP != Objeto2.ExcessMAP)
                        return false;
                    if (this.LowFuelPress != Objeto2.LowFuelPress)
                        return false;
                    if (this.HighOilPress != Objeto2.HighOilPress)
                        return false;
                    if (this.LowOilPress != Objeto2.LowOilPress)
                        return false;
                    if (this.HighEngineTemp != Objeto2.HighEngineTemp)
                        return false;
                    if (this.DiferentialFuelPress != Objeto2.DiferentialFuelPress)
                        return false;
                    if (this.InjectorsFail != Objeto2.InjectorsFail)
                        return false;
                    if (this.EGT_HI != Objeto2.EGT_HI)
                        return false;
                    if (this.EGT_LO != Objeto2.EGT_LO)
                        return false;
                    if (this.MF_Limit != Objeto2.MF_Limit)
                        return false;
                    if (this.FlexFuelMaxPress != Objeto2.FlexFuelMaxPress)
                        return false;
                    if (this.FlexFuelSensor != Objeto2.FlexFuelSensor)
                        return false;
                    if (this.RPMReadError != Objeto2.RPMReadError)
                        return false;
                    if (this.TurboOverspeed != Objeto2.TurboOverspeed)
                        return false;
                    if (this.PanVacuummPressLost != Objeto2.PanVacuummPressLost)
                        return false;
                    if (this.EGT_CylOverheat != Objeto2.EGT_CylOverheat)
                        return false;
                    if (this.EGateOvertemperature != Objeto2.EGateOvertemperature)
                        return false;
                    if (this.InjectorDriver != Objeto2.InjectorDriver)
                        return false;
                    if (this.EngineTempSensor != Objeto2.EngineTempSensor)
                        return false;
                    if (this.AirTempSensor != Objeto2.AirTempSensor)
                        return false;
                    if (this.MapSensor != Objeto2.MapSensor)
                        return false;
                    if (this.TPSSensor != Objeto2.TPSSensor)
                        return false;
                    if (this.BatVSensor != Objeto2.BatVSensor)
                        return false;
                    if (this.RotationSensor != Objeto2.RotationSensor)
                        return false;
                    if (this.FaseSensor != Objeto2.FaseSensor)
                        return false;
                    if (this.IgnitionError != Objeto2.IgnitionError)
                        return false;
                    if (this.InjectionError != Objeto2.InjectionError)
                        return false;
                    if (this.MapError != Objeto2.MapError)
                        return false;
                    if (this.WMI_LevelAlertOut != Objeto2.WMI_LevelAlertOut)
                        return false;
                    if (this.EGateOverloadOut != Objeto2.EGateOverloadOut)
                        return false;
                    // All flags matched, so the two instances are equal.
                    return true;

                }//del else compara propiedades, luego de verificar nulls
            }//del else compara referencias

            // Reached only through the same-instance branch, giving true, or the null branch,
            // giving false.
            return ret_val;


        } //del Equals

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        //-------------------------------------------------------



    }//dela clase modelo
}
