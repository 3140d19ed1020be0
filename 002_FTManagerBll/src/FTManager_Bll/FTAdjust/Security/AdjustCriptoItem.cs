/*
 * Pairs a security menu item with a list of per-parameter crypto entries, and supports copying and
 * value comparison. The constructors either start empty, seed one entry for a single RAM parameter
 * type, or take an existing list and set the menu item's lock state. Clone copies the menu item
 * and each entry through their own Clone methods. The == operator compares the menu item with
 * object.Equals and the list through Extensions.ItemsEqual, and both Equals and != route through
 * ==.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Security
{
    [Serializable()]
    public class AdjustCriptoItem
    {
        public SecurityItemMenu SecurityItem { get; set; }

        public List<RamParameterCriptoItem> RamParameterCriptoItemList { get; set; }

        #region Constructors

        public AdjustCriptoItem()
        {
            this.SecurityItem = new SecurityItemMenu();
            this.RamParameterCriptoItemList = new List<RamParameterCriptoItem>();
        }

        /// <summary>
        /// The single entry gets the given parameter type, plus newly constructed ContentCripto and
        /// Hash buffers.
        /// </summary>
        public AdjustCriptoItem(SecurityItemMenu SecurityItem, Adjust.RamParameterType _ramParameterType)
        {
            this.SecurityItem = SecurityItem;
            this.RamParameterCriptoItemList = new List<RamParameterCriptoItem>();
            this.RamParameterCriptoItemList.Add(new RamParameterCriptoItem(_ramParameterType));
        }

        public AdjustCriptoItem(SecurityItemMenu securityItem, List<RamParameterCriptoItem> list, bool locked)
        {
            this.SecurityItem = securityItem;
            // Sets Locked on the caller's own object, because securityItem is stored by reference
            // rather than copied.
            this.SecurityItem.Locked = locked;
            // Copies only the list container, so the entries are the same objects as in list. A
            // null list makes the List constructor throw.
            this.RamParameterCriptoItemList = new List<RamParameterCriptoItem>(list);
        }
        #endregion

        #region ICloneable

        public object Clone()
        {
            AdjustCriptoItem _item = new AdjustCriptoItem();
            _item.SecurityItem = (SecurityItemMenu)SecurityItem?.Clone();
            // The null-conditional calls keep a null SecurityItem, list or entry as null in the
            // copy instead of throwing.
            _item.RamParameterCriptoItemList = RamParameterCriptoItemList?.ConvertAll(_rp => (RamParameterCriptoItem)_rp?.Clone());

            return _item;
        }

        #endregion

        #region Objectc comparison

        // https://msdn.microsoft.com/pt-br/library/ms173147.aspx
        public static bool operator !=(AdjustCriptoItem objeto1, AdjustCriptoItem objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(AdjustCriptoItem objeto1, AdjustCriptoItem objeto2)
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

            // object.Equals returns true for two nulls and false for one null; otherwise it calls
            // the Equals method of SecurityItemMenu.
            return Equals(objeto1.SecurityItem, objeto2.SecurityItem)
                && Extensions.ItemsEqual(objeto1.RamParameterCriptoItemList, objeto2.RamParameterCriptoItemList);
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

            // With as, any argument that is not an AdjustCriptoItem becomes null, so the method
            // returns false instead of throwing.
            AdjustCriptoItem objeto2 = obj as AdjustCriptoItem;

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }

            // Both sides are now non-null AdjustCriptoItem values, so the overloaded operator does
            // the field comparison.
            return this == objeto2;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    
        /// <summary>
        /// Builds one new entry per enum value, in the array's order, each with newly constructed
        /// buffers.
        /// </summary>
        private static List<RamParameterCriptoItem> GetListFromEnum(Adjust.RamParameterType[] collection)
        {
            List<RamParameterCriptoItem> _list = new List<RamParameterCriptoItem>();
            foreach(Adjust.RamParameterType _rp in collection)
            {
                _list.Add(new RamParameterCriptoItem(_rp));
            }
            return _list;
        }
    }
}
