/*
 * Wraps an ordered list of AdjustCriptoItem entries, with copying, comparison and appending. Clone
 * creates an empty list and fills it through CopyFrom, which replaces Lista with clones of the
 * source's entries. The == operator checks the counts, then compares entries position by position
 * with AdjustCriptoItem's operator, so the same entries in a different order count as different.
 * Equals does the same through each entry's Equals.
 */
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace FTManager_Bll.FTAdjust.Security
{
    [Serializable()]
    public class XAdjustCriptoList
    {
        #region Properties

        public List<AdjustCriptoItem> Lista { get; set; }

        #endregion

        #region Constructors

        public XAdjustCriptoList()
        {
            this.Lista = new List<AdjustCriptoItem>();
        }

        #endregion

        #region ICloneable

        /// <summary>
        /// Each entry is cloned, so editing an entry in the copy leaves the original's entries
        /// unchanged.
        /// </summary>
        public object Clone()
        {
            XAdjustCriptoList _item = new XAdjustCriptoList();

            _item.CopyFrom(this);

            return _item;
        }

        #endregion

        #region Objectc comparison

        // https://msdn.microsoft.com/pt-br/library/ms173147.aspx
        public static bool operator !=(XAdjustCriptoList objeto1, XAdjustCriptoList objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(XAdjustCriptoList objeto1, XAdjustCriptoList objeto2)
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

            // Different counts end the comparison early. For example, lists of 3 and 4 items are
            // unequal without any entry being compared.
            if (!objeto1.Lista.Count.Equals(objeto2.Lista.Count))
                return false;

            for (int i = 0; i < objeto1.Lista.Count; i++)
            {
                // Compares each pair with AdjustCriptoItem's != operator, which checks the
                // security item and the crypto list.
                if (objeto1.Lista[i] != objeto2.Lista[i])
                    return false;
            }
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
            XAdjustCriptoList objeto2 = (XAdjustCriptoList)obj;

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (!this.Lista.Count.Equals(objeto2.Lista.Count))
                return false;

            for (int i = 0; i < this.Lista.Count; i++)
            {
                if (!this.Lista[i].Equals(objeto2.Lista[i]))
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Discards whatever Lista held before, then appends one clone per source entry, in order.
        /// The source must not be null.
        /// </summary>
        public void CopyFrom(XAdjustCriptoList source)
        {
            Lista = new List<AdjustCriptoItem>();
            // Add blocks
            foreach(AdjustCriptoItem _item in source.Lista)
            {
                AdjustCriptoItem _new_item = _item.Clone() as AdjustCriptoItem;
                Lista.Add(_new_item);
            }
        }
        /// <summary>
        /// Appends the caller's own object, not a clone, and allows duplicates. A null Lista is
        /// first replaced with an empty list.
        /// </summary>
        public void AddItem(AdjustCriptoItem item)
        {
            if(Lista == null)
            {
                Lista = new List<AdjustCriptoItem>();
            }
            Lista.Add(item);
        }
    }
}
