using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Nitrous settings: whether it is enabled, what starts it and whether its output is inverted.
    /// Clone, operator == and Equals each cover all three properties, so a new property needs
    /// adding to each.
    /// </summary>
    [Serializable]
    public class ProNitroFlagsType
    {

        #region ENUMERADORES EXTERNOS

        /// <summary>
        /// The explicit numbers are the stored values. [Serializable] keeps an enum as its int, so
        /// renumbering a member changes what previously saved settings load as.
        /// </summary>
        public enum ProNitroStartModeEnum : int
        {
            BtnDash = 0,
            BtnExterno = 1,
            Always = 2
        };

        public enum ProNitroOutputModeEnum : int
        {
            Normal = 0,
            Invertida = 1
        };

        #endregion ENUMERADORES EXTERNOS

        #region ATRIBUTOS

        public bool Enabled { get; set; }
        public ProNitroStartModeEnum StartMode { get; set; }
        public ProNitroOutputModeEnum OutputMode { get; set; }
        
        #endregion ATRIBUTOS

        #region CONSTRUTOR

        /// <summary>
        /// Every default is the zero member of its enum. A new instance is therefore disabled,
        /// started from the dash button, and has normal output.
        /// </summary>
        public ProNitroFlagsType()
        {
            this.Enabled = false;
            this.StartMode = ProNitroStartModeEnum.BtnDash;
            this.OutputMode = ProNitroOutputModeEnum.Normal;
            
        }
        #endregion

        #region MÉTODOS BÁSICOS

        public object Clone()
        {
            ProNitroFlagsType clone = new ProNitroFlagsType();
            clone.Enabled = Enabled;
            clone.StartMode = StartMode;
            clone.OutputMode = OutputMode;           
            return clone;
        }

        public static bool operator !=(ProNitroFlagsType objeto1, ProNitroFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(ProNitroFlagsType objeto1, ProNitroFlagsType objeto2)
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
                return false;
            }

            if (objeto1.Enabled != objeto2.Enabled) return false;
            if (objeto1.StartMode != objeto2.StartMode) return false;
            if (objeto1.OutputMode != objeto2.OutputMode) return false;

            return true;
        }

        /// <summary>
        /// Checks the same three properties as operator ==. It calls Equals on each value, which
        /// for bools and enums gives the same result as comparing with !=.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If both are the same instance, return true.
            if (System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }


            ProNitroFlagsType objeto2 = obj as ProNitroFlagsType;

            // If parameter cannot be cast to ProNitroFlagsType, return false.
            if ((this == null) || (objeto2 == null))
            {
                return false;
            }

            // Return true if the fields match:
            if (!this.Enabled.Equals(objeto2.Enabled)) return false;
            if (!this.StartMode.Equals(objeto2.StartMode)) return false;
            if (!this.OutputMode.Equals(objeto2.OutputMode)) return false;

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
