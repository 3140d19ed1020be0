/*
 * Holds the gear-change manager's settings as one serializable object of bools and enum modes,
 * with its defaults set in the constructor. Clone builds a separate object by constructing one and
 * then overwriting every member from the source. The == operator and Equals walk the same members
 * in declaration order and return false at the first difference, and != simply negates ==.
 * Instances share no state, and no call order is required between the members.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Gear-shift manager settings: bools plus three nested enums, grouped into upshift and
    /// downshift halves. Clone, == and Equals each list all 22 members by hand and in the same
    /// order. A member left out of any of them is dropped by Clone or ignored by the comparisons.
    /// </summary>
    [Serializable]
    public class GearChangeManagerFlagsType
    {
        /// <summary>
        /// Explicit int values fix each member's number. Binary serialization of a [Serializable]
        /// type stores an enum as that number, so renumbering or reordering changes what stored
        /// settings mean.
        /// </summary>
        public enum GearChangeManagerModeEnum : int
        {
            /// <summary>
            /// Manual_Auto is 0, which is also the CLR default for this enum, so a Mode that was
            /// never assigned already reads Manual_Auto.
            /// </summary>
            Manual_Auto = 0,
            AutoTransmission = 1,
            FTCAN = 2,
            StrainGauge = 3,
            GearDetectAnalogSensor = 4,
        }

        /// <summary>
        /// Power-reduction method. The upshift and downshift groups each hold one.
        /// </summary>
        public enum PwrRedModeEnum : int
        {
            /// <summary>
            /// Ignition is 0 and so is the default for an unassigned PwrRedModeEnum. The
            /// constructor still picks Injection_Ignition for the upshift side, so only the
            /// downshift side starts at 0.
            /// </summary>
            Ignition = 0,
            Injection_Ignition = 1,
        }

        /// <summary>
        /// Used by both *_Ign_Mode properties and also by Downshift_PwrRed2_Mode.
        /// </summary>
        public enum PwrRedIgnModeEnum : int
        {
            /// <summary>
            /// MainTable is the 0 default, yet the constructor sets every property of this type to
            /// Fixed. A new object therefore shows MainTable only after a caller assigns it.
            /// </summary>
            MainTable = 0,
            Fixed = 1,
        }

        /// <summary>
        /// Compared first in both == and Equals, so two objects that differ here are rejected
        /// without reading any other member.
        /// </summary>
        public bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// A C# enum property accepts any int cast to its type, including numbers outside 0 to 4.
        /// Clone copies such a value unchanged, and the comparisons treat it like any other value.
        /// </summary>
        public GearChangeManagerModeEnum Mode
        {
            get;
            set;
        }

        public bool LockTime_EN
        {
            get;
            set;
        }

        public bool Upshift_Auto_En
        {
            get;
            set;
        }

        public bool Upshift_Out_En
        {
            get;
            set;
        }

        public bool Upshift_Out_Inv
        {
            get;
            set;
        }

        public bool Upshift_PwrRed_En
        {
            get;
            set;
        }

        /// <summary>
        /// PwrRedModeEnum and PwrRedIgnModeEnum are separate types with overlapping numbers.
        /// Assigning this property to Upshift_PwrRed_Ign_Mode, or the reverse, needs an explicit
        /// cast, and the meaning does not carry over.
        /// </summary>
        public PwrRedModeEnum Upshift_PwrRed_Mode
        {
            get;
            set;
        }

        public bool Upshift_PwrRed_CL_En
        {
            get;
            set;
        }

        public PwrRedIgnModeEnum Upshift_PwrRed_Ign_Mode
        {
            get;
            set;
        }

        public bool Downshift_Auto_En
        {
            get;
            set;
        }

        public bool Downshift_Out_En
        {
            get;
            set;
        }

        public bool Downshift_Out_Inv
        {
            get;
            set;
        }

        public bool Downshift_PwrRed_En
        {
            get;
            set;
        }

        public PwrRedModeEnum Downshift_PwrRed_Mode
        {
            get;
            set;
        }

        public bool Downshift_PwrRed_CL_En
        {
            get;
            set;
        }

        public PwrRedIgnModeEnum Downshift_PwrRed_Ign_Mode
        {
            get;
            set;
        }

        public bool Downshift_ETC_En
        {
            get;
            set;
        }

        public bool Downshift_PwrRed2_En
        {
            get;
            set;
        }

        /// <summary>
        /// This property is typed PwrRedIgnModeEnum, unlike Downshift_PwrRed_Mode. It can hold only
        /// MainTable or Fixed by name, and it compares as a separate enum type in Equals.
        /// </summary>
        public PwrRedIgnModeEnum Downshift_PwrRed2_Mode
        {
            get;
            set;
        }

        public bool Downshift_Schedule_En
        {
            get;
            set;
        }

        public bool Downshift_Schedule_UpCancel
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults differ by direction. Upshift reduction uses Injection_Ignition with CL enabled,
        /// while downshift uses Ignition with CL disabled. The Out outputs start enabled and
        /// inverted. The manager itself, auto shifting, lock time and the downshift schedule start
        /// off.
        /// </summary>
        public GearChangeManagerFlagsType()
        {
            // The assignments are independent setters, so their order has no effect. They are
            // grouped to mirror the property declarations, which makes an omitted member easier to
            // spot.
            Enabled = false;
            Mode = GearChangeManagerModeEnum.Manual_Auto;
            LockTime_EN = false;
            
            Upshift_Auto_En = false;
            Upshift_Out_En = true;
            Upshift_Out_Inv = true;

            // The power-reduction enables start true while Enabled starts false. The constructor
            // sets each one independently, and nothing in this type ties them to Enabled.
            Upshift_PwrRed_En = true;
            Upshift_PwrRed_Mode = PwrRedModeEnum.Injection_Ignition;
            Upshift_PwrRed_CL_En = true;
            Upshift_PwrRed_Ign_Mode = PwrRedIgnModeEnum.Fixed;

            Downshift_Auto_En = false;
            Downshift_Out_En = true;
            Downshift_Out_Inv = true;

            Downshift_PwrRed_En = true;
            Downshift_PwrRed_Mode = PwrRedModeEnum.Ignition;
            Downshift_PwrRed_CL_En = false;
            Downshift_PwrRed_Ign_Mode = PwrRedIgnModeEnum.Fixed;

            // This enable has no upshift counterpart, so the upshift and downshift halves are not
            // symmetric and cannot be copied across as a block.
            Downshift_ETC_En = true;

            Downshift_PwrRed2_En = true;
            Downshift_PwrRed2_Mode = PwrRedIgnModeEnum.Fixed;

            Downshift_Schedule_En = false;
            Downshift_Schedule_UpCancel = false;
        }

        /// <summary>
        /// All members are bools or enums, so this member-by-member copy is complete. Every
        /// constructor default is overwritten by the source's value.
        /// </summary>
        public object Clone()
        {
            // The constructor runs first and sets every default, and each line below overwrites
            // one of them. A member left off this list would keep its default in the copy instead
            // of the source value. For example, a source with Downshift_Out_Inv false would
            // produce a copy reading true.
            GearChangeManagerFlagsType newObj = new GearChangeManagerFlagsType();
            newObj.Enabled = Enabled;
            newObj.Mode = Mode;
            newObj.LockTime_EN = LockTime_EN;
            newObj.Upshift_Auto_En = Upshift_Auto_En;
            newObj.Upshift_Out_En = Upshift_Out_En;
            newObj.Upshift_Out_Inv = Upshift_Out_Inv;
            newObj.Upshift_PwrRed_En = Upshift_PwrRed_En;
            newObj.Upshift_PwrRed_Mode = Upshift_PwrRed_Mode;
            newObj.Upshift_PwrRed_CL_En = Upshift_PwrRed_CL_En;
            newObj.Upshift_PwrRed_Ign_Mode = Upshift_PwrRed_Ign_Mode;
            newObj.Downshift_Auto_En = Downshift_Auto_En;
            newObj.Downshift_Out_En = Downshift_Out_En;
            newObj.Downshift_Out_Inv = Downshift_Out_Inv;
            newObj.Downshift_PwrRed_En = Downshift_PwrRed_En;
            newObj.Downshift_PwrRed_Mode = Downshift_PwrRed_Mode;
            newObj.Downshift_PwrRed_CL_En = Downshift_PwrRed_CL_En;
            newObj.Downshift_PwrRed_Ign_Mode = Downshift_PwrRed_Ign_Mode;
            newObj.Downshift_ETC_En = Downshift_ETC_En;
            newObj.Downshift_PwrRed2_En = Downshift_PwrRed2_En;
            newObj.Downshift_PwrRed2_Mode = Downshift_PwrRed2_Mode;
            newObj.Downshift_Schedule_En = Downshift_Schedule_En;
            newObj.Downshift_Schedule_UpCancel = Downshift_Schedule_UpCancel;
            return newObj;
        }

        /// <summary>
        /// Negating == means any member added to == is also honoured here without further edits.
        /// </summary>
        public static bool operator !=(GearChangeManagerFlagsType objeto1, GearChangeManagerFlagsType objeto2)
        {
            // Defined through == so the two operators always agree.
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Each comparison returns on the first mismatch. Two objects that differ only in Mode
        /// return false after two checks, Enabled and then Mode, and the members after it are never
        /// read.
        /// </summary>
        public static bool operator ==(GearChangeManagerFlagsType objeto1, GearChangeManagerFlagsType objeto2)
        {
            // Reference equality also covers both arguments being null.
            if (Object.ReferenceEquals(objeto1, objeto2))
            {
                // The same instance compares equal to itself without any property reads.
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                // One side is null. The object casts keep these tests from re-entering this
                // operator.
                return false;
            }
            else if (objeto1.Enabled != objeto2.Enabled) return false;
            else if (objeto1.Mode != objeto2.Mode) return false;
            else if (objeto1.LockTime_EN != objeto2.LockTime_EN) return false;
            else if (objeto1.Upshift_Auto_En != objeto2.Upshift_Auto_En) return false;
            else if (objeto1.Upshift_Out_En != objeto2.Upshift_Out_En) return false;
            else if (objeto1.Upshift_Out_Inv != objeto2.Upshift_Out_Inv) return false;
            else if (objeto1.Upshift_PwrRed_En != objeto2.Upshift_PwrRed_En) return false;
            else if (objeto1.Upshift_PwrRed_Mode != objeto2.Upshift_PwrRed_Mode) return false;
            else if (objeto1.Upshift_PwrRed_CL_En != objeto2.Upshift_PwrRed_CL_En) return false;
            else if (objeto1.Upshift_PwrRed_Ign_Mode != objeto2.Upshift_PwrRed_Ign_Mode) return false;
            else if (objeto1.Downshift_Auto_En != objeto2.Downshift_Auto_En) return false;
            else if (objeto1.Downshift_Out_En != objeto2.Downshift_Out_En) return false;
            else if (objeto1.Downshift_Out_Inv != objeto2.Downshift_Out_Inv) return false;
            else if (objeto1.Downshift_PwrRed_En != objeto2.Downshift_PwrRed_En) return false;
            else if (objeto1.Downshift_PwrRed_Mode != objeto2.Downshift_PwrRed_Mode) return false;
            else if (objeto1.Downshift_PwrRed_CL_En != objeto2.Downshift_PwrRed_CL_En) return false;
            else if (objeto1.Downshift_PwrRed_Ign_Mode != objeto2.Downshift_PwrRed_Ign_Mode) return false;
            else if (objeto1.Downshift_ETC_En != objeto2.Downshift_ETC_En) return false;
            else if (objeto1.Downshift_PwrRed2_En != objeto2.Downshift_PwrRed2_En) return false;
            else if (objeto1.Downshift_PwrRed2_Mode != objeto2.Downshift_PwrRed2_Mode) return false;
            else if (objeto1.Downshift_Schedule_En != objeto2.Downshift_Schedule_En) return false;
            else if (objeto1.Downshift_Schedule_UpCancel != objeto2.Downshift_Schedule_UpCancel) return false;
            else return true;
        }

        /// <summary>
        /// Checks the same members in the same order as ==, but through each value's Equals method,
        /// so the two give the same answer for any pair of this type. A non-null argument of some
        /// other type fails the cast below with InvalidCastException before any member is compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Catches obj being this same instance, so the member-by-member walk is skipped.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                // A null obj casts without error and is rejected as unequal below.
                GearChangeManagerFlagsType objeto2 = (GearChangeManagerFlagsType)obj;
                if (Object.ReferenceEquals(this, null) || Object.ReferenceEquals(objeto2, null))
                {
                    // The only false returned before any property is read, which happens when obj
                    // is null.
                    return false;
                }
                else if (!Enabled.Equals(objeto2.Enabled)) return false;
                else if (!Mode.Equals((object)objeto2.Mode)) return false;
                else if (!LockTime_EN.Equals(objeto2.LockTime_EN)) return false;
                else if (!Upshift_Auto_En.Equals(objeto2.Upshift_Auto_En)) return false;
                else if (!Upshift_Out_En.Equals(objeto2.Upshift_Out_En)) return false;
                else if (!Upshift_Out_Inv.Equals(objeto2.Upshift_Out_Inv)) return false;
                else if (!Upshift_PwrRed_En.Equals(objeto2.Upshift_PwrRed_En)) return false;
                else if (!Upshift_PwrRed_Mode.Equals((object)objeto2.Upshift_PwrRed_Mode)) return false;
                else if (!Upshift_PwrRed_CL_En.Equals(objeto2.Upshift_PwrRed_CL_En)) return false;
                else if (!Upshift_PwrRed_Ign_Mode.Equals((object)objeto2.Upshift_PwrRed_Ign_Mode)) return false;
                else if (!Downshift_Auto_En.Equals(objeto2.Downshift_Auto_En)) return false;
                else if (!Downshift_Out_En.Equals(objeto2.Downshift_Out_En)) return false;
                else if (!Downshift_Out_Inv.Equals(objeto2.Downshift_Out_Inv)) return false;
                else if (!Downshift_PwrRed_En.Equals(objeto2.Downshift_PwrRed_En)) return false;
                else if (!Downshift_PwrRed_Mode.Equals((object)objeto2.Downshift_PwrRed_Mode)) return false;
                else if (!Downshift_PwrRed_CL_En.Equals(objeto2.Downshift_PwrRed_CL_En)) return false;
                else if (!Downshift_PwrRed_Ign_Mode.Equals((object)objeto2.Downshift_PwrRed_Ign_Mode)) return false;
                else if (!Downshift_ETC_En.Equals(objeto2.Downshift_ETC_En)) return false;
                else if (!Downshift_PwrRed2_En.Equals(objeto2.Downshift_PwrRed2_En)) return false;
                else if (!Downshift_PwrRed2_Mode.Equals((object)objeto2.Downshift_PwrRed2_Mode)) return false;
                else if (!Downshift_Schedule_En.Equals(objeto2.Downshift_Schedule_En)) return false;
                else if (!Downshift_Schedule_UpCancel.Equals(objeto2.Downshift_Schedule_UpCancel)) return false;
                else return true;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }//End of GetHashCode
    }//End of Class
}
