/*
 * Holds one datalogger buffer entry: a 16-bit value, its page and index, and a flag marking a page
 * header. Clone, the equality operators, Equals and GetHashCode all use these same four
 * properties, so instances with equal fields compare equal and hash alike.
 */
using System;

namespace FTManager_Bll.Util
{
    public class BufferDataloggerValue
    {
        // ## FIELDS E PROPERTIES ###

        public Int16 Value { get; set; }

        public int Page { get; set; }

        public int Index { get; set; }

        public bool PageHeader { get; set; }

        // ## METHODS ###

        public object Clone()
        {
            BufferDataloggerValue clone = new BufferDataloggerValue();

            // All four properties are value types, so the clone shares no state with the original.
            clone.Index = this.Index;
            clone.Page = this.Page;
            clone.Value = this.Value;
            clone.PageHeader = this.PageHeader;

            return clone;
        }

        public static bool operator !=(BufferDataloggerValue objeto1, BufferDataloggerValue objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(BufferDataloggerValue objeto1, BufferDataloggerValue objeto2)
        {
            if (Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // Two nulls were already caught by ReferenceEquals above, so reaching here means
            // exactly one side is null.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }
            
            if (objeto1.Index != objeto2.Index) return false;
            if (objeto1.Page != objeto2.Page) return false;
            if (objeto1.Value != objeto2.Value) return false;
            if (objeto1.PageHeader != objeto2.PageHeader) return false;

            return true;
        }

        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            BufferDataloggerValue objeto2 = (BufferDataloggerValue)obj;

            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (!this.Index.Equals(objeto2.Index)) return false;
            if (!this.Page.Equals(objeto2.Page)) return false;
            if (!this.Value.Equals(objeto2.Value)) return false;
            if (!this.PageHeader.Equals(objeto2.PageHeader)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing.
            unchecked
            {
                // The fields are combined in a fixed order with the multiplier 31. For example,
                // Index 1 with every other field zero or false gives 528, then 16368, then 507408,
                // then 15729648.
                int hash = 17;
                hash = hash * 31 + this.Index.GetHashCode();
                hash = hash * 31 + this.Page.GetHashCode();
                hash = hash * 31 + this.Value.GetHashCode();
                hash = hash * 31 + this.PageHeader.GetHashCode();
                return hash;
            }
        }

        public override string ToString()
        {
            return String.Format("BufferDataloggerValue => Index: {0} | PageHeader: {1} | Page: {2} | Value: {3}", this.Index, this.PageHeader, this.Page, this.Value);
        }
    }
}
