/*
 * Holds exactly two AutoGearboxOutMapItem entries, each with eight solenoid values, in the same
 * shape as the larger output maps. The constructor and GenerateDefaultValues build two fresh
 * items. Clone fills a new instance with clones of this one's items, and CopyFrom writes solenoid
 * values into existing items. Equality checks references and nulls, then passes both arrays to
 * Extensions.ItemsEqual.
 */
using System;

using FTManager_Bll;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Configuration.AutoGearbox
{
    /// <summary>
    /// Clase para gestionar la configuración de salida del cambio automático
    /// </summary>
    [Serializable]
    public class AutoGearboxOutTransbreak
    {
        #region Variables

        /// <summary>
        /// Number of items Clone copies; it must match the two items built by the constructor and
        /// GenerateDefaultValues.
        /// </summary>
        public const int AUTOGEARBOXOUTTRANSBREAKCAPACITY = 2;
        #endregion

        #region Propiedades

        public AutoGearboxOutMapItem[] Items { get; set; }

        #endregion

        #region Constructor

        public AutoGearboxOutTransbreak()
        {
            // Each slot gets its own item, so CopyFrom can write into Items[0] and Items[1]
            // without a null check.
            Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem() };
        }
        #endregion

        #region Métodos propios

        /// <summary>
        /// Both items are cloned, so the clone and this instance share no item. Throws
        /// IndexOutOfRangeException if Items holds fewer than 2 entries.
        /// </summary>
        public object Clone()
        {
            AutoGearboxOutTransbreak autoGearboxOutMap = new AutoGearboxOutTransbreak();

            for (int i = 0; i < AutoGearboxOutTransbreak.AUTOGEARBOXOUTTRANSBREAKCAPACITY; i++)
                autoGearboxOutMap.Items[i] = this.Items[i].Clone();

            return autoGearboxOutMap;
        }

        public static bool operator !=(AutoGearboxOutTransbreak objeto1, AutoGearboxOutTransbreak objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares the Items arrays item by item.
        /// </summary>
        public static bool operator ==(AutoGearboxOutTransbreak objeto1, AutoGearboxOutTransbreak objeto2)
        {
            bool returnValue;

            // The cast to Object makes this a reference comparison; comparing the typed operands
            // would re-enter this operator without end.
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

        public override bool Equals(object obj)
        {
            bool returnValue;

            if (this == obj)
            {
                returnValue = true;
            }
            else
            {
                // Throws InvalidCastException for an obj of another type; a null obj casts to null
                // and gives false below.
                AutoGearboxOutTransbreak objeto = (AutoGearboxOutTransbreak)obj;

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
        /// The hash comes from object's default implementation, so it follows the instance rather
        /// than the items.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Loops over source's length, so a source with more than two items throws
        /// IndexOutOfRangeException at index 2, after both existing items have been written. Values
        /// go into existing items, so held references see them.
        /// </summary>
        public void CopyFrom(AutoGearboxOutTransbreak source)
        {
            for (int i = 0; i < source.Items.Length; i++)
            {
                this.Items[i].Solenoid_1 = source.Items[i].Solenoid_1;
                this.Items[i].Solenoid_2 = source.Items[i].Solenoid_2;
                this.Items[i].Solenoid_3 = source.Items[i].Solenoid_3;
                this.Items[i].Solenoid_4 = source.Items[i].Solenoid_4;
                this.Items[i].Solenoid_5 = source.Items[i].Solenoid_5;
                this.Items[i].Solenoid_6= source.Items[i].Solenoid_6;
                this.Items[i].Solenoid_7= source.Items[i].Solenoid_7;
                this.Items[i].Solenoid_8= source.Items[i].Solenoid_8;
            }
        }

        public void GenerateDefaultValues()
        {
            // A new array with new items, so references to the previous items keep their values.
            this.Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem() };
        }
        #endregion
    }
}
