/*
 * Holds nine AutoGearboxInMapItem entries, each a set of four boolean sensor flags, and provides
 * value copy, value comparison and reset. The constructor and GenerateDefaultValues both build
 * nine fresh items with every flag false. Clone and CopyFrom move the four flags item by item
 * instead of sharing item objects. Equality first handles identical references and nulls, then
 * hands both arrays to Extensions.ItemsEqual.
 */
using System;

using FTManager_Bll;
using FTManager_Bll.Util;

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
        /// Number of items Clone copies. It must match the nine items built by the constructor and
        /// GenerateDefaultValues: above the array length Clone would throw, and below it the extra
        /// items in a clone would keep their defaults.
        /// </summary>
        public const int AUTOGEARBOXINMAPCAPACITY = 9;
        #endregion

        #region Propiedades

        public AutoGearboxInMapItem[] Items { get; set; }

        #endregion

        #region Constructor

        public AutoGearboxInMap()
        {
            // Every slot gets its own item, so Clone and CopyFrom can write flags into Items[i]
            // without a null check.
            Items = new AutoGearboxInMapItem[] { new AutoGearboxInMapItem(),
                        new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem(),
                        new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem(),
                        new AutoGearboxInMapItem(), new AutoGearboxInMapItem() };
        }
        #endregion

        #region Métodos propios

        /// <summary>
        /// Copies sensor values into the clone's own AutoGearboxInMapItem objects, so the clone is
        /// independent of this map. Throws IndexOutOfRangeException if Items holds fewer than 9 entries.
        /// </summary>
        public object Clone()
        {
            // The new map already holds nine default items, so the loop below only overwrites
            // their flags.
            AutoGearboxInMap autoGearboxInMap = new AutoGearboxInMap();

            for (int i = 0; i < AUTOGEARBOXINMAPCAPACITY; i++)
            {
                autoGearboxInMap.Items[i].PosSensor_A = this.Items[i].PosSensor_A;
                autoGearboxInMap.Items[i].PosSensor_B = this.Items[i].PosSensor_B;
                autoGearboxInMap.Items[i].PosSensor_C = this.Items[i].PosSensor_C;
                autoGearboxInMap.Items[i].PosSensor_D = this.Items[i].PosSensor_D;
            }

            return autoGearboxInMap;
        }

        public static bool operator !=(AutoGearboxInMap objeto1, AutoGearboxInMap objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares the Items arrays item by item, using the value comparison of
        /// AutoGearboxInMapItem.
        /// </summary>
        public static bool operator ==(AutoGearboxInMap objeto1, AutoGearboxInMap objeto2)
        {
            bool returnValue;

            // The cast to Object makes this a reference comparison; comparing the two typed
            // operands here would call this operator again and recurse without end. Two nulls land
            // here and count as equal.
            if (objeto1 == (Object)objeto2)
            {
                returnValue = true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                returnValue = false;
            }
            else if (!Extensions.ItemsEqual(objeto1.Items, objeto2.Items))
                returnValue = false;
            else
                returnValue = true;

            return returnValue;
        }

        /// <summary>
        /// The cast throws InvalidCastException for other types, and a null obj gives false. The
        /// arrays are compared item by item, as in operator ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool returnValue;

            // obj is typed object, so this compares references and does not call operator ==.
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
                else if (!Extensions.ItemsEqual(this.Items, objeto.Items))
                    returnValue = false;
                else
                    returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// The hash comes from object's default implementation, so it follows the instance, not the
        /// flag values.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes source's flags into this map's existing item objects, so references already held
        /// to those items see the new values. The loop runs over source's length: a longer source
        /// throws IndexOutOfRangeException, a shorter one leaves the remaining items unchanged, and
        /// a null source throws NullReferenceException.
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

        public void GenerateDefaultValues()
        {
            // Replaces the array instead of resetting the items in place, so code still holding
            // the old array or its items keeps the old flags.
            this.Items = new AutoGearboxInMapItem[] { new AutoGearboxInMapItem(), new AutoGearboxInMapItem(),
                         new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem(),
                         new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem(), new AutoGearboxInMapItem() };
        }



        #endregion
    }
}
