/*
 * Serializable settings object for wheel setup: front and rear tire type, traction layout, and a
 * driveshaft speed-calculation flag with its own tire type. It also records the source of front
 * and rear speed data. State is seven auto-properties of bool or nested int-backed enums. The
 * constructor sets each one, Clone copies all seven onto a new instance, and ==, != and Equals
 * compare all seven by value. The static constants give SIZE_BYTES = 2 and SIZE_BITS = 16.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    [Serializable]
    public class WheelFlagsType
    {

        #region ENUMERADORES EXTERNOS

        /// <summary>
        /// Enum members carry explicit integer values in all three enums, so the numbers they store
        /// stay fixed even if the members are reordered.
        /// </summary>
        public enum WheelTireTypeEnum : int
        {
            Radial = 0,
            Slick = 1,
        }

        public enum TractionTypeEnum : int
        {
            FWD = 0,
            RWD = 1,
            AWD = 2
        };

        public enum SpeedSourceTypeEnum : int
        {
            WhiteWire = 0,
            CAN = 1,     //OBD-II
            GMLAN = 2,
            FTCAN = 3
        };

        #endregion ENUMERADORES EXTERNOS

        #region ATRIBUTOS

        /// <summary>
        /// Front and rear tire types are independent, so a configuration may mix Radial and Slick.
        /// </summary>
        public WheelTireTypeEnum FrontWheelType { get; set; }
        public WheelTireTypeEnum RearWheelType { get; set; }
        public TractionTypeEnum TractionType { get; set; }
        /// <summary>
        /// DriveshaftWheelType is kept, cloned and compared even while this flag is false.
        /// </summary>
        public bool DriveshaftCalcSpeed_EN { get; set; }
        public WheelTireTypeEnum DriveshaftWheelType { get; set; }
        public SpeedSourceTypeEnum FrontDataSource { get; set; }
        public SpeedSourceTypeEnum RearDataSource { get; set; }
        
        #endregion ATRIBUTOS

        #region CONSTRTOR

        /// <summary>
        /// Every value set here is false or its enum's member with value 0. A new instance
        /// therefore matches the zero-initialized state of its backing fields.
        /// </summary>
        public WheelFlagsType()
        {
            this.FrontWheelType = WheelTireTypeEnum.Radial;
            this.RearWheelType = WheelTireTypeEnum.Radial;
            this.TractionType = TractionTypeEnum.FWD;
            this.DriveshaftCalcSpeed_EN = false;
            this.DriveshaftWheelType = WheelTireTypeEnum.Radial;
            this.FrontDataSource = SpeedSourceTypeEnum.WhiteWire;
            this.RearDataSource = SpeedSourceTypeEnum.WhiteWire;
        }

        #endregion CONSTRUTOR

        #region MÉTODOS BÁSICOS

        /// <summary>
        /// Copies all seven properties. The order differs from the declarations, but each
        /// assignment is independent.
        /// </summary>
        public object Clone()
        {
            WheelFlagsType clone = new WheelFlagsType();
            clone.FrontWheelType = FrontWheelType;
            clone.RearWheelType = RearWheelType;
            clone.DriveshaftWheelType = DriveshaftWheelType;
            clone.TractionType = TractionType;
            clone.DriveshaftCalcSpeed_EN = DriveshaftCalcSpeed_EN;
            clone.FrontDataSource = FrontDataSource;
            clone.RearDataSource = RearDataSource;
            return clone;
        }

        /// <summary>
        /// Negation of ==, so the two operators stay consistent for null and non-null operands.
        /// </summary>
        public static bool operator !=(WheelFlagsType objeto1, WheelFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(WheelFlagsType objeto1, WheelFlagsType objeto2)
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

            // Compares the seven properties with early exit. Enum != compares the underlying
            // integers.
            if (objeto1.FrontWheelType != objeto2.FrontWheelType) return false;
            if (objeto1.RearWheelType != objeto2.RearWheelType) return false;
            if (objeto1.DriveshaftWheelType != objeto2.DriveshaftWheelType) return false;
            if (objeto1.TractionType != objeto2.TractionType) return false;
            if (objeto1.DriveshaftCalcSpeed_EN != objeto2.DriveshaftCalcSpeed_EN) return false;
            if (objeto1.FrontDataSource != objeto2.FrontDataSource) return false;
            if (objeto1.RearDataSource != objeto2.RearDataSource) return false;

            return true;
        }

        /// <summary>
        /// Mixes Enum.Equals and != in its checks. For two values of the same enum type both
        /// compare the underlying integer, so the result matches operator == for non-null
        /// arguments.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If both are the same instance, return true.
            if (System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }


            WheelFlagsType objeto2 = obj as WheelFlagsType;

            // If parameter cannot be cast to WheelFlagsType, return false.
            if ((this == null) || (objeto2 == null))
            {
                // Taken when obj is null or not a WheelFlagsType. Here this == null runs through
                // the overloaded operator and is false for any instance.
                return false;
            }

            // Return true if the fields match:
            if (!this.FrontWheelType.Equals(objeto2.FrontWheelType)) return false;
            if (!this.RearWheelType.Equals(objeto2.RearWheelType)) return false;
            if (!this.DriveshaftWheelType.Equals(objeto2.DriveshaftWheelType)) return false;
            if (this.TractionType != objeto2.TractionType) return false;
            if (this.DriveshaftCalcSpeed_EN != objeto2.DriveshaftCalcSpeed_EN) return false;
            if (this.FrontDataSource != objeto2.FrontDataSource) return false;
            if (this.RearDataSource != objeto2.RearDataSource) return false;

            return true;
        }

        public override int GetHashCode()
        {

            // Only included for FXCop compliance
            return base.GetHashCode();
        }

        #endregion MÉTODOS BÁSICOS

        #region CONSTANTES
        /// <summary>
        /// SIZE_BITS is computed from SIZE_BYTES during type initialization: 0x02 * 8 = 16. Static
        /// initializers run in text order, so SIZE_BYTES must stay above SIZE_BITS. If the two were
        /// swapped, SIZE_BITS would read an unset 0 and become 0.
        /// </summary>
        public static readonly int SIZE_BYTES = 0x02;
        public static readonly int SIZE_BITS = WheelFlagsType.SIZE_BYTES * 8;
        #endregion CONSTANTES

        #region MÉTODOS PROPRIETÁRIOS

        #endregion MÉTODOS PROPRIETÁRIOS
    }
}
