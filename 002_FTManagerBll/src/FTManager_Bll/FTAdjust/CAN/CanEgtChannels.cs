/*
 * Records which InSensor.MeasureTypeEnum each of eight channels carries, and gives them
 * value-based copying and comparison. Every channel starts at Nenhum. Clone creates a fresh
 * instance and copies the eight enum values across. The == operator and Equals compare Channel_1
 * through Channel_8 in order and return false at the first channel that differs. Only these eight
 * values decide equality, so two separately built objects with the same channels compare equal.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;

namespace FTManager_Bll.FTAdjust.CAN
{
    [Serializable]
    public class CanEgtChannels
    {
        /// <summary>
        /// Nothing in this class stops two channels from holding the same measure type. Each
        /// channel is set and compared on its own.
        /// </summary>
        public InSensor.MeasureTypeEnum Channel_1
        {
            get;
            set;
        }
        public InSensor.MeasureTypeEnum Channel_2
        {
            get;
            set;
        }
        public InSensor.MeasureTypeEnum Channel_3
        {
            get;
            set;
        }
        public InSensor.MeasureTypeEnum Channel_4
        {
            get;
            set;
        }
        public InSensor.MeasureTypeEnum Channel_5
        {
            get;
            set;
        }
        public InSensor.MeasureTypeEnum Channel_6
        {
            get;
            set;
        }
        public InSensor.MeasureTypeEnum Channel_7
        {
            get;
            set;
        }
        public InSensor.MeasureTypeEnum Channel_8
        {
            get;
            set;
        }

        /// <summary>
        /// Every channel starts at Nenhum, so a freshly built instance equals any other freshly
        /// built one until a channel is assigned.
        /// </summary>
        public CanEgtChannels()
        {
            this.Channel_1 = InSensor.MeasureTypeEnum.Nenhum;
            this.Channel_2 = InSensor.MeasureTypeEnum.Nenhum;
            this.Channel_3 = InSensor.MeasureTypeEnum.Nenhum;
            this.Channel_4 = InSensor.MeasureTypeEnum.Nenhum;
            this.Channel_5 = InSensor.MeasureTypeEnum.Nenhum;
            this.Channel_6 = InSensor.MeasureTypeEnum.Nenhum;
            this.Channel_7 = InSensor.MeasureTypeEnum.Nenhum;
            this.Channel_8 = InSensor.MeasureTypeEnum.Nenhum;
        }

        /// <summary>
        /// Copies all eight channel values into a new instance and returns it typed as Object, so
        /// callers must cast it back. The members are enum values, so the copy shares no state with
        /// the source, and later edits to either object leave the other unchanged.
        /// </summary>
        public Object Clone()
        {
            CanEgtChannels objetoClone = new CanEgtChannels();

            objetoClone.Channel_1 = this.Channel_1;
            objetoClone.Channel_2 = this.Channel_2;
            objetoClone.Channel_3 = this.Channel_3;
            objetoClone.Channel_4 = this.Channel_4;
            objetoClone.Channel_5 = this.Channel_5;
            objetoClone.Channel_6 = this.Channel_6;
            objetoClone.Channel_7 = this.Channel_7;
            objetoClone.Channel_8 = this.Channel_8;

            return objetoClone;
        }

        #region OPERADORES

        /// <summary>
        /// Negates ==, so the two operators always give opposite answers for the same pair.
        /// </summary>
        public static bool operator !=(CanEgtChannels objeto1, CanEgtChannels objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// A pair that is the same reference, including two nulls, is equal. A single null is
        /// unequal and is caught before any channel is read, so comparing against null never reads
        /// a channel.
        /// </summary>
        public static bool operator ==(CanEgtChannels objeto1, CanEgtChannels objeto2)
        {
            if (System.Object.ReferenceEquals(objeto1, objeto2))
                return true;

            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            if (objeto1.Channel_1 != objeto2.Channel_1) return false;

            if (objeto1.Channel_2 != objeto2.Channel_2) return false;

            if (objeto1.Channel_3 != objeto2.Channel_3) return false;

            if (objeto1.Channel_4 != objeto2.Channel_4) return false;

            if (objeto1.Channel_5 != objeto2.Channel_5) return false;

            if (objeto1.Channel_6 != objeto2.Channel_6) return false;

            if (objeto1.Channel_7 != objeto2.Channel_7) return false;

            if (objeto1.Channel_8 != objeto2.Channel_8) return false;

            return true;
        }

        /// <summary>
        /// A null obj casts to null and returns false at the null test. Otherwise each channel is
        /// compared with the enum's Equals, which matches values the same way != does in the
        /// operator.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (System.Object.ReferenceEquals(this, obj))
                return true;

            CanEgtChannels objeto = (CanEgtChannels)obj;

            if (((object)this == null) || ((object)objeto == null))
                return false;

            if (!this.Channel_1.Equals(objeto.Channel_1)) return false;

            if (!this.Channel_2.Equals(objeto.Channel_2)) return false;

            if (!this.Channel_3.Equals(objeto.Channel_3)) return false;

            if (!this.Channel_4.Equals(objeto.Channel_4)) return false;

            if (!this.Channel_5.Equals(objeto.Channel_5)) return false;

            if (!this.Channel_6.Equals(objeto.Channel_6)) return false;

            if (!this.Channel_7.Equals(objeto.Channel_7)) return false;

            if (!this.Channel_8.Equals(objeto.Channel_8)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
