/*
 * Holds the security settings: two flag bits, a tuner password, a list of security menu items and
 * a 16-byte test block. The constructor gives every member a new default, Clone copies each member
 * through its own Clone, and == and Equals check all four members in the same order.
 * NHRA_CleanValues turns both flags off, empties the password and sets the test block to null.
 * FixEmptyTables asks the item list to repair its tables and restores a zero-filled 16-byte block
 * when the block is null or shorter.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Security
{
    [Serializable()]
    public class SecurityConfig
    {
        public static readonly int PASSWORD_MAX_SIZE = 6;

        /// <summary>
        /// Bit positions of the security flags word (SecurityFlags).
        /// </summary>
        public enum SecurityEnum_Flags
        {
            SerialNr_Lock = 0,
            Tuner_Enabled = 1
        }

        #region Properties

        /// <summary>
        /// ExpandableObjectConverter lets a property grid show SerialNr_Lock and Tuner_Enabled as
        /// nested, editable sub-properties.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SecurityFlagsType SecurityFlags { get; set; }
        
        public string Security_Tuner_Password { get; set; }

        public SecurityItemMenuList Security_Tuner_Items { get; set; }
                
        public byte[] Security_Test_Block { get; set; }
        
        #endregion

        #region Constructors

        public SecurityConfig()
        {
            this.SecurityFlags = new SecurityFlagsType();
            this.Security_Tuner_Password = "";
            this.Security_Tuner_Items = new SecurityItemMenuList();
            // Sixteen zero bytes; FixEmptyTables treats this same length as the minimum.
            this.Security_Test_Block = new byte[16];
        }

        #endregion

        #region ICloneable

        public object Clone()
        {
            SecurityConfig _item = new SecurityConfig();
            _item.SecurityFlags = SecurityFlags.Clone() as SecurityFlagsType;
            // string.Clone returns the same instance, which is harmless because strings are
            // immutable.
            _item.Security_Tuner_Password = Security_Tuner_Password.Clone().ToString();
            _item.Security_Tuner_Items = Security_Tuner_Items.Clone() as SecurityItemMenuList;
            // Array Clone makes a new array holding the same 16 bytes, so editing the copy leaves
            // the source unchanged.
            _item.Security_Test_Block = Security_Test_Block.Clone() as byte[];
            return _item;
        }

        #endregion

        #region Objectc comparison

        // https://msdn.microsoft.com/pt-br/library/ms173147.aspx
        public static bool operator !=(SecurityConfig objeto1, SecurityConfig objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(SecurityConfig objeto1, SecurityConfig objeto2)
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

            // Flags and items use their own types' == operators. The password uses string ==,
            // which compares ordinally and is case-sensitive.
            if (objeto1.SecurityFlags != objeto2.SecurityFlags)
                return false;
            if (objeto1.Security_Tuner_Password != objeto2.Security_Tuner_Password)
                return false;
            if (objeto1.Security_Tuner_Items != objeto2.Security_Tuner_Items)
                return false;
            if (!Extensions.ItemsEqual(objeto1.Security_Test_Block, objeto2.Security_Test_Block))
                return false;
            return true;
        }

        /// <summary>
        /// The first check compares references, because obj is typed object and the overloaded ==
        /// does not apply.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Se os 2 são nulos, ou se são ambos, o mesmo obejto, são iguais. 
            if (this == obj)
            {
                return true;
            }

            // This is a direct cast, so a null obj gives a null objeto2, and the next check
            // returns false.
            SecurityConfig objeto2 = (SecurityConfig)obj;

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }

            // Checks the same members in the same order as ==, but through each member's Equals
            // method.
            if (!this.SecurityFlags.Equals(objeto2.SecurityFlags))
                return false;
            if (!this.Security_Tuner_Password.Equals(objeto2.Security_Tuner_Password))
                return false;
            if (!this.Security_Tuner_Items.Equals(objeto2.Security_Tuner_Items))
                return false;
            if (!Extensions.ItemsEqual(this.Security_Test_Block, objeto2.Security_Test_Block))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Leaves Security_Tuner_Items unchanged. After this call Security_Test_Block is null until
        /// FixEmptyTables restores a 16-byte zero block.
        /// </summary>
        internal void NHRA_CleanValues()
        {
            this.SecurityFlags.Tuner_Enabled = false;
            this.SecurityFlags.SerialNr_Lock = false;
            
            this.Security_Tuner_Password = "";
            this.Security_Test_Block = null;
        }

        public void GenerateDefaultValues()
        {
            // Only the menu item list gets default values; the flags, password and test block keep
            // their current values.
            this.Security_Tuner_Items.GenerateDefaultValues();
        }

        public void FixEmptyTables()
        {
            this.Security_Tuner_Items.FixEmptyTables();
            // Example: a null block or an 8-byte block is replaced with 16 zero bytes, while a
            // 20-byte block is kept as is.
            if (Security_Test_Block == null || Security_Test_Block.Length < 16)
                Security_Test_Block = new byte[16];
        }
    }
}
