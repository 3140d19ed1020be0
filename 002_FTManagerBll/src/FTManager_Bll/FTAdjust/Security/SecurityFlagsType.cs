using System;
using System.Drawing.Design;

namespace FTManager_Bll.FTAdjust.Security
{
    /// <summary>
    /// Holds the two lock flags. Both start false.
    /// </summary>
    [Serializable()]
    public class SecurityFlagsType
    {
        /// <summary>
        /// Bit of each flag in the ECU flag word, named as the converters use it.
        /// </summary>
        public enum SecurityFlags { SerialNr_Lock = 0, Tuner_Enabled = 1 }
        public bool SerialNr_Lock { get; set; }

        public bool Tuner_Enabled { get; set; }

        #region Constructors

        public SecurityFlagsType()
        {
            this.SerialNr_Lock = false;
            this.Tuner_Enabled = false;
        }

        #endregion

        #region ICloneable

        /// <summary>
        /// Both fields are bools, so the copy is fully independent of the source.
        /// </summary>
        public object Clone()
        {
            SecurityFlagsType _item = new SecurityFlagsType();
            _item.SerialNr_Lock = SerialNr_Lock;
            _item.Tuner_Enabled = Tuner_Enabled;
            return _item;
        }

        #endregion

        #region Objectc comparison

        // https://msdn.microsoft.com/pt-br/library/ms173147.aspx
        public static bool operator !=(SecurityFlagsType objeto1, SecurityFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(SecurityFlagsType objeto1, SecurityFlagsType objeto2)
        {
            // Se os 2 são nulos, ou se são ambos, o mesmo obejto, são iguais. 
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            // Both flags must match. Any single difference makes the objects unequal.
            if (!objeto1.SerialNr_Lock.Equals(objeto2.SerialNr_Lock))
                return false;
            if (!objeto1.Tuner_Enabled.Equals(objeto2.Tuner_Enabled))
                return false;
            return true;
        }

        public override bool Equals(Object obj)
        {
            // Se os 2 são nulos, ou se são ambos, o mesmo obejto, são iguais. 
            if (this == obj)
            {
                return true;
            }

            // A null obj passes this cast and is caught by the null check below.
            SecurityFlagsType objeto2 = (SecurityFlagsType)obj;

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (!this.SerialNr_Lock.Equals(objeto2.SerialNr_Lock))
                return false;
            if (!this.Tuner_Enabled.Equals(objeto2.Tuner_Enabled))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
