using System;

using FTManager_Bll;

namespace FTManager_Bll.FTAdjust.Configuration.AutoGearbox
{
    /// <summary>
    /// Clase para gestionar la configuración de entrada del cambio automático
    /// </summary>
    [Serializable]
    public class AutoGearboxInMap
    {
        #region Variables

        /// <summary>
        /// Number of entries. Clone copies exactly this many.
        /// </summary>
        public const int AUTOGEARBOXINMAPCAPACITY = 9;
        #endregion

        #region Propiedades

        public AutoGearboxInMapItem[] Items { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Nine items with every position sensor false.
        /// </summary>
        public AutoGearboxInMap()
        {
            Items = new AutoGearboxInMapItem[] { new AutoGearboxInMapItem(),
                        new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem(),
                        new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem(),
                        new AutoGearboxInMapItem(), new AutoGearboxInMapItem() };
        }
        #endregion

        #region Métodos propios

        /// <summary>
        /// Copies item references, so the clone shares its AutoGearboxInMapItem objects with this
        /// map. Throws ArgumentException if Items holds fewer than 9 entries.
        /// </summary>
        public object Clone()
        {
            AutoGearboxInMap autoGearboxInMap = new AutoGearboxInMap();

            Array.Copy(this.Items, autoGearboxInMap.Items, AUTOGEARBOXINMAPCAPACITY);

            return autoGearboxInMap;
        }

        public static bool operator !=(AutoGearboxInMap objeto1, AutoGearboxInMap objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares the Items arrays by reference only. Item sensor values are not checked, even
        /// though AutoGearboxInMapItem supports value comparison.
        /// </summary>
        public static bool operator ==(AutoGearboxInMap objeto1, AutoGearboxInMap objeto2)
        {
            bool returnValue;

            if ((Object)objeto1 == (Object)objeto2)
            {
                returnValue = true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                returnValue = false;
            }
            else if (objeto1.Items != objeto2.Items)
                returnValue = false;
            else
                returnValue = true;

            return returnValue;
        }

        /// <summary>
        /// The cast throws InvalidCastException for other types, and a null obj gives false. The
        /// arrays are compared by reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool returnValue;

            if (this == obj)
            {
                returnValue = true;
            }
            else
            {
                AutoGearboxInMap objeto = (AutoGearboxInMap)obj;

                if (this == null || objeto == null)
                {
                    returnValue = false;
                }
                else if (!Object.Equals(this.Items, objeto.Items))
                    returnValue = false;
                else
                    returnValue = true;
            }

            return returnValue;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Copies sensor values into the existing items up to the source length. This map needs at
        /// least as many items as the source.
        /// </summary>
        public void CopyFrom(AutoGearboxInMap source)
        {
            for (int i = 0; i < source.Items.Length; i++)
            {
                this.Items[i].PosSensor_A = source.Items[i].PosSensor_A;
                this.Items[i].PosSensor_B = source.Items[i].PosSensor_B;
                this.Items[i].PosSensor_C = source.Items[i].PosSensor_C;
                this.Items[i].PosSensor_D = source.Items[i].PosSensor_D;
            }
        }

        /// <summary>
        /// Swaps in a new 9-item array with every sensor false. Items handed out earlier keep their
        /// old values.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.Items = new AutoGearboxInMapItem[] { new AutoGearboxInMapItem(), new AutoGearboxInMapItem(),
                         new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem(),
                         new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem() };
        }



        #endregion
    }
}
