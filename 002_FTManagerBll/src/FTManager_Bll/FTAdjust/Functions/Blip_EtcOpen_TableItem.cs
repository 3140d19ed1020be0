using System;

namespace FTManager_Bll.FTAdjust.Functions
{
    /// <summary>
    /// One row of the throttle-opening blip table. It holds four TPS breakpoints and four TIME
    /// values, with TIME_n paired with TPS_n. All eight fields feed the constructors, Clone, == and
    /// Equals, so a new field must be added to each.
    /// </summary>
    [Serializable]
    public class Blip_EtcOpen_TableItem
    {
        /// <summary>
        /// TPS mínimo relativo para definir o comportamento do DELAY
        /// </summary>
        public double TPS_1
        {
            get;
            set;
        }
        /// <summary>
        /// TPS mínimo relativo para definir o comportamento DURATION e a velocidade da subida da abertura da válvula de borboleta eletrônica em OPEN.
        /// </summary>
        public double TPS_2
        {
            get;
            set;
        }
        /// <summary>
        /// TPS máximo relativo para definir o comportamento DURATION e a velocidade de subida da abertura da válvula de borboleta eletrônica em OPEN.
        /// </summary>
        public double TPS_3
        {
            get;
            set;
        }
        /// <summary>
        /// TPS máximo relativo para definir o comportamento do DELAY, e o limite superior da tabela.
        /// </summary>
        public double TPS_4
        {
            get;
            set;
        }
        /// <summary>
        /// Delay mínimo para o TPS_1, ajuste em segundos.
        /// </summary>
        public double TIME_1
        {
            get;
            set;
        }
        /// <summary>
        /// Velocidade máxima de abertura da válvula de borboleta eletrônica para o TPS_2 (posição 15%). Quanto maior o valor na tabela, maior a rapidez de subida da válvula.
        /// </summary>
        public double TIME_2
        {
            get;
            set;
        }
        /// <summary>
        /// Velocidade máxima de abertura da válvula de borboleta eletrônica para o TPS_2 (posição 100%). Quanto maior o valor na tabela, maior a rapidez de subida da válvula.
        /// </summary>
        public double TIME_3
        {
            get;
            set;
        }
        /// <summary>
        /// Delay máximo para o TPS_4 , ajuste em segundos.
        /// </summary>
        public double TIME_4
        {
            get;
            set;
        }

        /// <summary>
        /// Construtor da classe onde já inicializa a classe
        /// </summary>
        public Blip_EtcOpen_TableItem()
        {
            // Defaults put TPS_1 and TPS_2 at 0 and TPS_3 and TPS_4 at 15, which keeps the
            // breakpoints non-decreasing. All four times are set to 0.2.
            TPS_1 = 0;
            TPS_2 = 0;
            TPS_3 = 15;
            TPS_4 = 15;
            TIME_1 = 0.2;
            TIME_2 = 0.2;
            TIME_3 = 0.2;
            TIME_4 = 0.2;
        }

        /// <summary>
        /// Construtor onde os parametros serão passados
        /// </summary>
        public Blip_EtcOpen_TableItem(double tps1, double tps2, double tps3, double tps4, double time1,double time2, double time3, double time4)
        {
            // Arguments are stored as given, and no ordering of the breakpoints or range of the
            // times is checked here.
            TPS_1 = tps1;
            TPS_2 = tps2;
            TPS_3 = tps3;
            TPS_4 = tps4;
            TIME_1 = time1;
            TIME_2 = time2;
            TIME_3 = time3;
            TIME_4 = time4;
        }

        /// <summary>
        /// Provides an easy way to clone the current instance.
        /// </summary>
        /// <returns>
        /// A new copy of itself.
        /// </returns>
        public object Clone()
        {
            // The clone starts from the constructor defaults and then overwrites all eight fields,
            // so none of those defaults survive.
            Blip_EtcOpen_TableItem item = new Blip_EtcOpen_TableItem();
            item.TPS_1 = TPS_1;
            item.TPS_2 = TPS_2;
            item.TPS_3 = TPS_3;
            item.TPS_4 = TPS_4;
            item.TIME_1 = TIME_1;
            item.TIME_2 = TIME_2;
            item.TIME_3 = TIME_3;
            item.TIME_4 = TIME_4;
            return item;
        }

        /// <summary>
        /// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.Blip_EtcOpen_TableItem" />  objects are unequal.
        /// </summary>
        /// <param name="objeto1">The objeto1.</param>
        /// <param name="objeto2">The objeto2.</param>
        /// <returns>
        /// true if the values of <c>objeto1</c> and <c>objeto2</c> are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=(Blip_EtcOpen_TableItem objeto1, Blip_EtcOpen_TableItem objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.Blip_EtcOpen_TableItem" />  objects are equal.
        /// </summary>
        /// <param name="objeto1">The objeto1.</param>
        /// <param name="objeto2">The objeto2.</param>
        /// <returns>
        /// true if the values of <c>objeto1</c> and <c>objeto2</c> are equal; otherwise, false.
        /// </returns>
        public static bool operator ==(Blip_EtcOpen_TableItem objeto1, Blip_EtcOpen_TableItem objeto2)
        {
            // The same reference, including two nulls, counts as equal before any field is read.
            if ((object)objeto1 == (object)objeto2)
            {
                return true;
            }
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }
            // Fields are compared with the double operator. A NaN field makes two rows differ
            // here, although Equals treats NaN as matching NaN.
            if (objeto1.TPS_1 != objeto2.TPS_1) return false;
            if (objeto1.TPS_2 != objeto2.TPS_2) return false;
            if (objeto1.TPS_3 != objeto2.TPS_3) return false;
            if (objeto1.TPS_4 != objeto2.TPS_4) return false;
            if (objeto1.TIME_1 != objeto2.TIME_1) return false;
            if (objeto1.TIME_2 != objeto2.TIME_2) return false;
            if (objeto1.TIME_3 != objeto2.TIME_3) return false;
            if (objeto1.TIME_4 != objeto2.TIME_4) return false;
            return true;
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:VelnoTor.Coding.Configuration.Functions.Blip_EtcOpen_TableItem" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:VelnoTor.Coding.Configuration.Functions.Blip_EtcOpen_TableItem" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the <see cref="T:VelnoTor.Coding.Configuration.Functions.Blip_EtcOpen_TableItem" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // obj is typed object, so this comparison is by reference and does not go through the
            // operator.
            if (this == obj)
            {
                return true;
            }
            // A null obj gives false below. An object of another type throws InvalidCastException
            // at this cast.
            Blip_EtcOpen_TableItem objeto2 = (Blip_EtcOpen_TableItem)obj;
            if (this == null || objeto2 == null)
            {
                return false;
            }
            if (!this.TPS_1.Equals(objeto2.TPS_1)) return false;
            if (!this.TPS_2.Equals(objeto2.TPS_2)) return false;
            if (!this.TPS_3.Equals(objeto2.TPS_3)) return false;
            if (!this.TPS_4.Equals(objeto2.TPS_4)) return false;
            if (!this.TIME_1.Equals(objeto2.TIME_1)) return false;
            if (!this.TIME_2.Equals(objeto2.TIME_2)) return false;
            if (!this.TIME_3.Equals(objeto2.TIME_3)) return false;
            if (!this.TIME_4.Equals(objeto2.TIME_4)) return false;
            return true;
        }
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + TPS_1.GetHashCode();
                hash = hash * 31 + TPS_2.GetHashCode();
                hash = hash * 31 + TPS_3.GetHashCode();
                hash = hash * 31 + TPS_4.GetHashCode();
                hash = hash * 31 + TIME_1.GetHashCode();
                hash = hash * 31 + TIME_2.GetHashCode();
                hash = hash * 31 + TIME_3.GetHashCode();
                hash = hash * 31 + TIME_4.GetHashCode();
                return hash;
            }
        }
    }
}
