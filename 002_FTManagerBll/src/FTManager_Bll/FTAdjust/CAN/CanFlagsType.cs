/*
 * Holds the enable, broadcast and operating-mode settings of two CAN ports, A and B, with five
 * values per port. It gives these settings value-based copying and comparison. The constructor
 * enables both ports with broadcast on, simple and EV broadcast off, and mode CAN_2. Clone copies
 * all ten values into a fresh instance. The == operator and Equals compare port B first and then
 * port A, stopping at the first mismatch. The Flags enum gives positions in a 16-bit word for most
 * of these settings, alongside Aux, IN1 and OUT1 bits that have no property here.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;

namespace FTManager_Bll.FTAdjust.CAN
{
    [Serializable]
    public class CanFlagsType
    {
        /// <summary>
        /// Bit of each flag in the ECU flag word, named as the converters use it.
        /// </summary>
        public enum Flags { Aux_Mode_Bit_0 = 0, Aux_Mode_Bit_1 = 1, CAN_B_Broadcast_Simple_EN = 2, CAN_B_Braodcast_EN = 3, CAN_B_EN = 4, CAN_B_Mode_Bit2 = 5, CAN_B_Mode_Bit1 = 6, CAN_B_Mode_Bit0 = 7, IN1_EN = 8, OUT1_EN = 9, CAN_A_Broadcast_Simple_EN = 10, CAN_A_Broadcast_EN = 11, CAN_A_EN = 12, CAN_A_Mode_Bit2 = 13, CAN_A_Mode_Bit1 = 14, CAN_A_Mode_Bit0 = 15 }
        /// <summary>
        /// Port B's enable, broadcast and simple-broadcast settings sit at Flags bits 4, 3 and 2.
        /// The EV broadcast properties of either port have no Flags member.
        /// </summary>
        public bool CAN_B_EV_Broadcast_EN
        {
            get;
            set;
        }
        public bool CAN_B_Broadcast_Simple
        {
            get;
            set;
        }
        public bool CAN_B_Broadcast_EN
        {
            get;
            set;
        }
        public bool CAN_B_EN
        {
            get;
            set;
        }
        /// <summary>
        /// The mode is an enum rather than a bool. In Flags it spans three bits numbered upward as
        /// CAN_B_Mode_Bit2 (5), Bit1 (6) and Bit0 (7), so Bit0 sits at the highest position.
        /// </summary>
        public CanSettings.CanOperationModeEnum CAN_B_Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Port A mirrors port B eight bits higher in Flags: simple broadcast at 10, broadcast at
        /// 11, enable at 12, and mode bits at 13 to 15. Bits 0 and 1 (Aux mode) and bits 8 and 9
        /// (IN1, OUT1) fall between and around the two port groups.
        /// </summary>
        public bool CAN_A_EV_Broadcast_EN
        {
            get;
            set;
        }
        public bool CAN_A_Broadcast_Simple
        {
            get;
            set;
        }
        public bool CAN_A_Broadcast_EN
        {
            get;
            set;
        }
        public bool CAN_A_EN
        {
            get;
            set;
        }
        public CanSettings.CanOperationModeEnum CAN_A_Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Both ports start with identical settings, so the A and B groups of a fresh object match
        /// value for value.
        /// </summary>
        public CanFlagsType()
        {
            this.CAN_B_EV_Broadcast_EN = false;
            this.CAN_B_Broadcast_Simple = false;
            this.CAN_B_Broadcast_EN = true;
            this.CAN_B_EN = true;
            this.CAN_B_Mode = CanSettings.CanOperationModeEnum.CAN_2;

            this.CAN_A_EV_Broadcast_EN = false;
            this.CAN_A_Broadcast_Simple = false;
            this.CAN_A_Broadcast_EN = true;
            this.CAN_A_EN = true;
            this.CAN_A_Mode = CanSettings.CanOperationModeEnum.CAN_2;
        }

        /// <summary>
        /// Returns a separate instance typed as Object, so callers must cast it back. All ten
        /// members are bools or an enum, so the copy shares no state with the source.
        /// </summary>
        public Object Clone()
        {
            CanFlagsType objetoClone = new CanFlagsType();

            objetoClone.CAN_B_EV_Broadcast_EN = this.CAN_B_EV_Broadcast_EN;
            objetoClone.CAN_B_Broadcast_Simple = this.CAN_B_Broadcast_Simple;
            objetoClone.CAN_B_Broadcast_EN = this.CAN_B_Broadcast_EN;

            objetoClone.CAN_B_EN = this.CAN_B_EN;
            objetoClone.CAN_B_Mode = this.CAN_B_Mode;
            objetoClone.CAN_A_EV_Broadcast_EN = this.CAN_A_EV_Broadcast_EN;
            objetoClone.CAN_A_Broadcast_Simple = this.CAN_A_Broadcast_Simple;
            objetoClone.CAN_A_Broadcast_EN = this.CAN_A_Broadcast_EN;
            objetoClone.CAN_A_EN = this.CAN_A_EN;
            objetoClone.CAN_A_Mode = this.CAN_A_Mode;

            return objetoClone;
        }

        #region OPERADORES

        /// <summary>
        /// Built on ==, so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(CanFlagsType objeto1, CanFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Reference and null checks come first: the same object or two nulls give true, and a
        /// single null gives false before any member is read. Then ten comparisons run, port B then
        /// port A, and the first difference returns false.
        /// </summary>
        public static bool operator ==(CanFlagsType objeto1, CanFlagsType objeto2)
        {
            if (System.Object.ReferenceEquals(objeto1, objeto2))
                return true;

            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            if (objeto1.CAN_B_EV_Broadcast_EN != objeto2.CAN_B_EV_Broadcast_EN) return false;

            if (objeto1.CAN_B_Broadcast_Simple != objeto2.CAN_B_Broadcast_Simple) return false;

            if (objeto1.CAN_B_Broadcast_EN != objeto2.CAN_B_Broadcast_EN) return false;

            if (objeto1.CAN_B_EN != objeto2.CAN_B_EN) return false;

            if (objeto1.CAN_B_Mode != objeto2.CAN_B_Mode) return false;
            
            if (objeto1.CAN_A_EV_Broadcast_EN != objeto2.CAN_A_EV_Broadcast_EN) return false;

            if (objeto1.CAN_A_Broadcast_Simple != objeto2.CAN_A_Broadcast_Simple) return false;

            if (objeto1.CAN_A_Broadcast_EN != objeto2.CAN_A_Broadcast_EN) return false;

            if (objeto1.CAN_A_EN != objeto2.CAN_A_EN) return false;

            if (objeto1.CAN_A_Mode != objeto2.CAN_A_Mode) return false;

            return true;
        }

        /// <summary>
        /// A null obj casts to null and returns false at the null test. Otherwise Equals runs the
        /// same ten comparisons in the same order as ==.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (System.Object.ReferenceEquals(this, obj))
                return true;

            CanFlagsType objeto = (CanFlagsType)obj;

            if (((object)this == null) || ((object)objeto == null))
                return false;

            if (this.CAN_B_EV_Broadcast_EN != objeto.CAN_B_EV_Broadcast_EN) return false;

            if (this.CAN_B_Broadcast_Simple != objeto.CAN_B_Broadcast_Simple) return false;

            if (this.CAN_B_Broadcast_EN != objeto.CAN_B_Broadcast_EN) return false;

            if (this.CAN_B_EN != objeto.CAN_B_EN) return false;

            if (this.CAN_B_Mode != objeto.CAN_B_Mode) return false;

            if (this.CAN_A_EV_Broadcast_EN != objeto.CAN_A_EV_Broadcast_EN) return false;

            if (this.CAN_A_Broadcast_Simple != objeto.CAN_A_Broadcast_Simple) return false;

            if (this.CAN_A_Broadcast_EN != objeto.CAN_A_Broadcast_EN) return false;

            if (this.CAN_A_EN != objeto.CAN_A_EN) return false;

            if (this.CAN_A_Mode != objeto.CAN_A_Mode) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
