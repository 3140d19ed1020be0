/*
 * Holds nineteen on/off flags as a serializable settings object: one for each of cylinders 1 to
 * 16, plus left bank, right bank and exhaust. The constructor sets only the exhaust flag. Clone
 * builds a new instance and copies every flag onto it, so the copy compares equal to the source
 * but is a separate object. Operator ==, operator != and Equals all compare the same nineteen
 * flags by value and stop at the first mismatch. Reference identity and null are settled before
 * any flag is read.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// [Serializable] lets the runtime's binary serializer write instances. All state is bool
    /// auto-properties, so no custom serialization code is present.
    /// </summary>
    [Serializable]
    public class InjLambdaSensorsFlagsType
    {

        #region ATRIBUTOS

        /// <summary>
        /// Per-cylinder flags, numbered 1 to 16. Each flag is read by Clone, operator == and
        /// Equals. A new flag must be added to all three, or copies and comparisons will ignore it.
        /// </summary>
        public bool Inj_Lambda_O2_Cil1 { get; set; }
        public bool Inj_Lambda_O2_Cil2 { get; set; }
        public bool Inj_Lambda_O2_Cil3 { get; set; }
        public bool Inj_Lambda_O2_Cil4 { get; set; }
        public bool Inj_Lambda_O2_Cil5 { get; set; }
        public bool Inj_Lambda_O2_Cil6 { get; set; }
        public bool Inj_Lambda_O2_Cil7 { get; set; }
        public bool Inj_Lambda_O2_Cil8 { get; set; }
        public bool Inj_Lambda_O2_Cil9 { get; set; }
        public bool Inj_Lambda_O2_Cil10 { get; set; }
        public bool Inj_Lambda_O2_Cil11 { get; set; }
        public bool Inj_Lambda_O2_Cil12 { get; set; }
        public bool Inj_Lambda_O2_Cil13 { get; set; }
        public bool Inj_Lambda_O2_Cil14 { get; set; }
        public bool Inj_Lambda_O2_Cil15 { get; set; }
        public bool Inj_Lambda_O2_Cil16 { get; set; }
        /// <summary>
        /// Bank-level flags sit beside the per-cylinder ones. Nothing in this class links them, so
        /// any combination is accepted, including all nineteen set at once.
        /// </summary>
        public bool Inj_Lambda_O2_Left_Bank { get; set; }
        public bool Inj_Lambda_O2_Right_Bank { get; set; }
        public bool Inj_Lambda_O2_Exhaust { get; set; }
        #endregion ATRIBUTOS

        #region CONSTRUTOR

        public InjLambdaSensorsFlagsType()
        {
            this.Inj_Lambda_O2_Cil1 = false;
            this.Inj_Lambda_O2_Cil2 = false;
            this.Inj_Lambda_O2_Cil3 = false;
            this.Inj_Lambda_O2_Cil4 = false;
            this.Inj_Lambda_O2_Cil5 = false;
            this.Inj_Lambda_O2_Cil6 = false;
            this.Inj_Lambda_O2_Cil7 = false;
            this.Inj_Lambda_O2_Cil8 = false;
            this.Inj_Lambda_O2_Cil9 = false;
            this.Inj_Lambda_O2_Cil10 = false;
            this.Inj_Lambda_O2_Cil11 = false;
            this.Inj_Lambda_O2_Cil12 = false;
            this.Inj_Lambda_O2_Cil13 = false;
            this.Inj_Lambda_O2_Cil14 = false;
            this.Inj_Lambda_O2_Cil15 = false;
            this.Inj_Lambda_O2_Cil16 = false;
            this.Inj_Lambda_O2_Left_Bank = false;
            this.Inj_Lambda_O2_Right_Bank = false;
            // This is the only flag that starts true, so a default instance differs from one with
            // every flag cleared. For example, a new instance compared with == against one whose
            // Exhaust is false yields false.
            this.Inj_Lambda_O2_Exhaust = true;
          }
         
		#endregion
 
        #region MÉTODOS BÁSICOS

        /// <summary>
        /// Returns object rather than the concrete type, so callers must cast the result. No
        /// interface is declared on the class.
        /// </summary>
        public object Clone()
        {
            // Starting from the constructor means the clone briefly holds the defaults, with
            // Exhaust true. Every flag is then overwritten, so none of those defaults survive. The
            // assignment order does not matter because each setter touches only its own flag.
            InjLambdaSensorsFlagsType clone = new InjLambdaSensorsFlagsType();
            clone.Inj_Lambda_O2_Cil1 = Inj_Lambda_O2_Cil1;
            clone.Inj_Lambda_O2_Cil2 = Inj_Lambda_O2_Cil2;
            clone.Inj_Lambda_O2_Cil5 = Inj_Lambda_O2_Cil5;
            clone.Inj_Lambda_O2_Cil3 = Inj_Lambda_O2_Cil3;
            clone.Inj_Lambda_O2_Cil4 = Inj_Lambda_O2_Cil4;
            clone.Inj_Lambda_O2_Cil6 = Inj_Lambda_O2_Cil6;
            clone.Inj_Lambda_O2_Cil7 = Inj_Lambda_O2_Cil7;
            clone.Inj_Lambda_O2_Cil8 = Inj_Lambda_O2_Cil8;
            clone.Inj_Lambda_O2_Cil9 = Inj_Lambda_O2_Cil9;
            clone.Inj_Lambda_O2_Cil10 = Inj_Lambda_O2_Cil10;
            clone.Inj_Lambda_O2_Cil13 = Inj_Lambda_O2_Cil13;
            clone.Inj_Lambda_O2_Cil11 = Inj_Lambda_O2_Cil11;
            clone.Inj_Lambda_O2_Cil12 = Inj_Lambda_O2_Cil12;
            clone.Inj_Lambda_O2_Cil14 = Inj_Lambda_O2_Cil14;
            clone.Inj_Lambda_O2_Cil15 = Inj_Lambda_O2_Cil15;
            clone.Inj_Lambda_O2_Cil16 = Inj_Lambda_O2_Cil16;
            clone.Inj_Lambda_O2_Left_Bank = Inj_Lambda_O2_Left_Bank;
            clone.Inj_Lambda_O2_Right_Bank = Inj_Lambda_O2_Right_Bank;
            clone.Inj_Lambda_O2_Exhaust = Inj_Lambda_O2_Exhaust;
            // The result is a separate instance, so changing a flag on it leaves the source
            // unchanged. Right after copying, source == clone is true.
            return clone;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators always agree, including when either
        /// operand is null.
        /// </summary>
        public static bool operator !=(InjLambdaSensorsFlagsType objeto1, InjLambdaSensorsFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }      



        public static bool operator ==(InjLambdaSensorsFlagsType objeto1, InjLambdaSensorsFlagsType objeto2)
        {
            //  == for (object == null) might be slow. 
            //  because it can end-up in an infinity cycle

            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                // Reached only when the two references differ. For example, x == null with a
                // non-null x returns false here without reading any flag.
                return false;
            }
              
			// Flags are compared one at a time, and the first difference returns false. At most
			// nineteen comparisons run.
			if (objeto1.Inj_Lambda_O2_Cil1 != objeto2.Inj_Lambda_O2_Cil1) return false;
            if (objeto1.Inj_Lambda_O2_Cil2 != objeto2.Inj_Lambda_O2_Cil2) return false;
            if (objeto1.Inj_Lambda_O2_Cil3 != objeto2.Inj_Lambda_O2_Cil3) return false;
            if (objeto1.Inj_Lambda_O2_Cil4 != objeto2.Inj_Lambda_O2_Cil4) return false;
            if (objeto1.Inj_Lambda_O2_Cil5 != objeto2.Inj_Lambda_O2_Cil5) return false;
            if (objeto1.Inj_Lambda_O2_Cil6 != objeto2.Inj_Lambda_O2_Cil6) return false;
            if (objeto1.Inj_Lambda_O2_Cil7 != objeto2.Inj_Lambda_O2_Cil7) return false;
            if (objeto1.Inj_Lambda_O2_Cil8 != objeto2.Inj_Lambda_O2_Cil8) return false;
            if (objeto1.Inj_Lambda_O2_Cil9 != objeto2.Inj_Lambda_O2_Cil9) return false;
            if (objeto1.Inj_Lambda_O2_Cil10 != objeto2.Inj_Lambda_O2_Cil10) return false;
            if (objeto1.Inj_Lambda_O2_Cil11 != objeto2.Inj_Lambda_O2_Cil11) return false;
            if (objeto1.Inj_Lambda_O2_Cil12 != objeto2.Inj_Lambda_O2_Cil12) return false;
            if (objeto1.Inj_Lambda_O2_Cil13 != objeto2.Inj_Lambda_O2_Cil13) return false;
            if (objeto1.Inj_Lambda_O2_Cil14 != objeto2.Inj_Lambda_O2_Cil14) return false;
            if (objeto1.Inj_Lambda_O2_Cil15 != objeto2.Inj_Lambda_O2_Cil15) return false;
            if (objeto1.Inj_Lambda_O2_Cil16 != objeto2.Inj_Lambda_O2_Cil16) return false;
            if (objeto1.Inj_Lambda_O2_Left_Bank != objeto2.Inj_Lambda_O2_Left_Bank) return false;
            if (objeto1.Inj_Lambda_O2_Right_Bank != objeto2.Inj_Lambda_O2_Right_Bank) return false;
            if (objeto1.Inj_Lambda_O2_Exhaust != objeto2.Inj_Lambda_O2_Exhaust) return false;


            return true;
        }

        /// <summary>
        /// Checks the same nineteen flags as operator ==, so x.Equals(y) and x == y give the same
        /// answer for two non-null instances.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If both are the same instance, return true.
            if (System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            
            // The as cast yields null for a null argument or an object of another type.
            // Equals(null) or Equals("text") therefore returns false below instead of throwing.
            InjLambdaSensorsFlagsType objeto2 = obj as InjLambdaSensorsFlagsType;   

            // If parameter cannot be cast to InjLambdaSensorsFlagsType, return false.
            if ( ( this == null)  ||  ( objeto2 == null ))
            {
                // this == null goes through the overloaded operator and is false for any instance.
                // This branch is therefore taken exactly when objeto2 is null.
                return false;
            }

            // Return true if the fields match:
			if (Inj_Lambda_O2_Cil1 != objeto2.Inj_Lambda_O2_Cil1) return false;
            if (Inj_Lambda_O2_Cil2 != objeto2.Inj_Lambda_O2_Cil2) return false;
            if (Inj_Lambda_O2_Cil3 != objeto2.Inj_Lambda_O2_Cil3) return false;
            if (Inj_Lambda_O2_Cil4 != objeto2.Inj_Lambda_O2_Cil4) return false;
            if (Inj_Lambda_O2_Cil5 != objeto2.Inj_Lambda_O2_Cil5) return false;
            if (Inj_Lambda_O2_Cil6 != objeto2.Inj_Lambda_O2_Cil6) return false;
            if (Inj_Lambda_O2_Cil7 != objeto2.Inj_Lambda_O2_Cil7) return false;
            if (Inj_Lambda_O2_Cil8 != objeto2.Inj_Lambda_O2_Cil8) return false;
            if (Inj_Lambda_O2_Cil9 != objeto2.Inj_Lambda_O2_Cil9) return false;
            if (Inj_Lambda_O2_Cil10 != objeto2.Inj_Lambda_O2_Cil10) return false;
            if (Inj_Lambda_O2_Cil11 != objeto2.Inj_Lambda_O2_Cil11) return false;
            if (Inj_Lambda_O2_Cil12 != objeto2.Inj_Lambda_O2_Cil12) return false;
            if (Inj_Lambda_O2_Cil13 != objeto2.Inj_Lambda_O2_Cil13) return false;
            if (Inj_Lambda_O2_Cil14 != objeto2.Inj_Lambda_O2_Cil14) return false;
            if (Inj_Lambda_O2_Cil15 != objeto2.Inj_Lambda_O2_Cil15) return false;
            if (Inj_Lambda_O2_Cil16 != objeto2.Inj_Lambda_O2_Cil16) return false;
            if (Inj_Lambda_O2_Left_Bank != objeto2.Inj_Lambda_O2_Left_Bank) return false;
            if (Inj_Lambda_O2_Right_Bank != objeto2.Inj_Lambda_O2_Right_Bank) return false;
            if (Inj_Lambda_O2_Exhaust != objeto2.Inj_Lambda_O2_Exhaust) return false;

            return true;
        }

        public override int GetHashCode()
        {

            // Only included for FXCop compliance
            return base.GetHashCode();
        }

        #endregion MÉTODOS BÁSICOS

        #region MÉTODOS PROPRIETÁRIOS

        #endregion MÉTODOS PROPRIETÁRIOS
    }
}
