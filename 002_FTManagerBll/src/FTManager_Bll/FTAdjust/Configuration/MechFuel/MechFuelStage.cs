/*
 * Defines MechFuelStage, which holds a nested set of three boolean flags and ten double settings,
 * and the flag type it nests; each type has Clone and value equality. Constructing a MechFuelStage
 * always runs GenerateDefaultValues, so every instance, including the one Clone starts from,
 * begins with the defaults before any copying. Clone copies the flags through
 * MechFuelStageFlagsType.Clone, so a copy does not share its flag object with the source. Equality
 * of the outer type includes the nested flags: the == operator uses the flag type's own ==, and
 * Equals uses its Equals.
 */
using System;
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.Configuration.MechFuel
{
    [Serializable]
    public class MechFuelStageFlagsType
    {
        #region Var

        public static readonly int SIZE_BYTES = 2;
        /// <summary>
        /// Static readonly fields are initialized in textual order, so SIZE_BYTES must stay
        /// declared above SIZE_BITS. Here 2 * 8 gives 16.
        /// </summary>
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;
        #endregion Var

        #region Properties

        public Boolean Enabled { get; set; }
        public Boolean Output_Inv { get; set; }
        public Boolean Transbrake_On { get; set; }

        #endregion Properties

        #region Constructor

        public MechFuelStageFlagsType()
        {
            this.Enabled = false;
            this.Output_Inv = false;
            this.Transbrake_On = false;
        }

        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Produces an independent flag object. MechFuelStage.Clone relies on this, so changing a
        /// cloned stage's flags leaves the original's flags untouched.
        /// </summary>
        public object Clone()
        {
            MechFuelStageFlagsType mechFuelStageFlags = new MechFuelStageFlagsType();

            mechFuelStageFlags.Enabled = this.Enabled;
            mechFuelStageFlags.Output_Inv = this.Output_Inv;
            mechFuelStageFlags.Transbrake_On = this.Transbrake_On;

            return mechFuelStageFlags;
        }

        public static bool operator ==(MechFuelStageFlagsType objeto1, MechFuelStageFlagsType objeto2)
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
            if (objeto1.Output_Inv != objeto2.Output_Inv) return false;
            if (objeto1.Transbrake_On != objeto2.Transbrake_On) return false;

            return true;
        }

        public static bool operator !=(MechFuelStageFlagsType objeto1, MechFuelStageFlagsType objeto2)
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
            // A null obj gives a null objeto2 and a false result below. Since this is never null
            // in an instance call, only obj can trigger that check.
            MechFuelStageFlagsType objeto2 = (MechFuelStageFlagsType)obj;
            MechFuelStageFlagsType objeto1 = this;
            // If one is null, but not both, return false.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            if (!objeto1.Enabled.Equals(objeto2.Enabled)) return false;
            if (!objeto1.Output_Inv.Equals(objeto2.Output_Inv)) return false;
            if (!objeto1.Transbrake_On.Equals(objeto2.Transbrake_On)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Public Methods
    }

    [Serializable]
    public class MechFuelStage
    {

        #region Var

        /// <summary>
        /// 22 * 8 gives SIZE_BITS 176. As in the flag type, SIZE_BYTES has to be declared before
        /// SIZE_BITS, because static initializers run top to bottom.
        /// </summary>
        public static readonly int SIZE_BYTES = 22;
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;
        
        #endregion Var

        #region Properties

        /// <summary>
        /// ExpandableObjectConverter lets a PropertyGrid show the flag object as an expandable
        /// node, with its three booleans as sub-properties instead of a single text value.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MechFuelStageFlagsType MechFuelStageFlags { get; set; }
        public double RPM_Lo { get; set; }
        public double RPM_Hi { get; set; }
        public double Ign_On { get; set; }
        public double Ign_Off { get; set; }
        public double T1_On { get; set; }
        public double T1_Off { get; set; }
        public double T2_On { get; set; }
        public double T2_Off { get; set; }
        public double T3_On { get; set; }
        public double T3_Off { get; set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Calling GenerateDefaultValues here means MechFuelStageFlags is never null on a new
        /// instance. Clone and Equals depend on this, since they call members on it without a null
        /// check.
        /// </summary>
        public MechFuelStage()
        {
            this.GenerateDefaultValues();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Resets every property and replaces the flag object with a new all-false one. The
        /// defaults give three consecutive windows, T1 from 0 to 2, T2 from 2.5 to 4 and T3 from
        /// 4.5 to 6, each Off above its On. RPM_Lo is 1500 and RPM_Hi is 8000, and Ign_On and
        /// Ign_Off both start at 0.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.MechFuelStageFlags = new MechFuelStageFlagsType();
            this.RPM_Lo = 1500;
            this.RPM_Hi = 8000;
            this.Ign_On = 0;
            this.Ign_Off = 0;
            this.T1_On = 0;
            this.T1_Off = 2;
            this.T2_On = 2.5;
            this.T2_Off = 4;
            this.T3_On = 4.5;
            this.T3_Off = 6;
        }

        public object Clone()
        {
            MechFuelStage mechFuelStage = new MechFuelStage();

            // Throws NullReferenceException if MechFuelStageFlags has been set to null, since
            // Clone is called on it directly. The new stage's default flags are replaced by this
            // copy.
            mechFuelStage.MechFuelStageFlags = this.MechFuelStageFlags.Clone() as MechFuelStageFlagsType;
            mechFuelStage.RPM_Lo = this.RPM_Lo;
            mechFuelStage.RPM_Hi = this.RPM_Hi;
            mechFuelStage.Ign_On = this.Ign_On;
            mechFuelStage.Ign_Off = this.Ign_Off;
            mechFuelStage.T1_On = this.T1_On;
            mechFuelStage.T1_Off = this.T1_Off;
            mechFuelStage.T2_On = this.T2_On;
            mechFuelStage.T2_Off = this.T2_Off;
            mechFuelStage.T3_On = this.T3_On;
            mechFuelStage.T3_Off = this.T3_Off;

            return mechFuelStage;
        }

        public static bool operator ==(MechFuelStage objeto1, MechFuelStage objeto2)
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

            // Uses MechFuelStageFlagsType's overloaded !=, so the flags are compared by value, and
            // two null flag properties count as equal here.
            if (objeto1.MechFuelStageFlags != objeto2.MechFuelStageFlags) return false;
            if (objeto1.RPM_Lo != objeto2.RPM_Lo) return false;
            if (objeto1.RPM_Hi != objeto2.RPM_Hi) return false;
            if (objeto1.Ign_On != objeto2.Ign_On) return false;
            if (objeto1.Ign_Off != objeto2.Ign_Off) return false;
            if (objeto1.T1_On != objeto2.T1_On) return false;
            if (objeto1.T1_Off != objeto2.T1_Off) return false;
            if (objeto1.T2_On != objeto2.T2_On) return false;
            if (objeto1.T2_Off != objeto2.T2_Off) return false;
            if (objeto1.T3_On != objeto2.T3_On) return false;
            if (objeto1.T3_Off != objeto2.T3_Off) return false;

            return true;
        }

        public static bool operator !=(MechFuelStage objeto1, MechFuelStage objeto2)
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
            MechFuelStage objeto2 = (MechFuelStage)obj;
            MechFuelStage objeto1 = this;
            // If one is null, but not both, return false.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            // Calls Equals on this instance's flags, so a null MechFuelStageFlags on this side
            // throws. A null on obj's side gives false through the flag type's null check.
            if (!objeto1.MechFuelStageFlags.Equals(objeto2.MechFuelStageFlags)) return false;
            if (!objeto1.RPM_Lo.Equals(objeto2.RPM_Lo)) return false;
            if (!objeto1.RPM_Hi.Equals(objeto2.RPM_Hi)) return false;
            if (!objeto1.Ign_On.Equals(objeto2.Ign_On)) return false;
            if (!objeto1.Ign_Off.Equals(objeto2.Ign_Off)) return false;
            if (!objeto1.T1_On.Equals(objeto2.T1_On)) return false;
            if (!objeto1.T1_Off.Equals(objeto2.T1_Off)) return false;
            if (!objeto1.T2_On.Equals(objeto2.T2_On)) return false;
            if (!objeto1.T2_Off.Equals(objeto2.T2_Off)) return false;
            if (!objeto1.T3_On.Equals(objeto2.T3_On)) return false;
            if (!objeto1.T3_Off.Equals(objeto2.T3_Off)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Public Methods
    }
}
