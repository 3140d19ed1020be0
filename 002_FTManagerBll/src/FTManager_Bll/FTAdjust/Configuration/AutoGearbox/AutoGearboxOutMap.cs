/*
 * Holds the output map in a layout of 13 AutoGearboxOutMapItem entries, each with eight solenoid
 * values. The constructor and GenerateDefaultValues build 13 new items. Clone replaces each slot
 * of a new map with a clone of this map's item, and CopyFrom writes the solenoid values into
 * existing items. Equality checks references and nulls, then hands both arrays to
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
    public class AutoGearboxOutMap
    {
        #region Variables

        /// <summary>
        /// Number of items Clone copies; it is kept equal to the 13 items built by the constructor
        /// and GenerateDefaultValues.
        /// </summary>
        public const int AUTOGEARBOXOUTMAPCAPACITY = 13; // Edicion del cliente Mapas
        public AutoGearboxOutMapItem[] Items { get; set; }
        #endregion

        #region Constructor
        public AutoGearboxOutMap()
        {
            Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem()}; // 7AL edicion del cliente Mapas
        }
        #endregion


        #region Métodos propios

        /// <summary>
        /// Clones each item, so edits to an item of the clone leave this map untouched. Throws
        /// IndexOutOfRangeException if Items holds fewer than 13 entries.
        /// </summary>
        public object Clone()
        {
            // The new map's 13 default items are only placeholders, since the loop below replaces
            // each one with a clone.
            AutoGearboxOutMap autoGearboxOutMap = new AutoGearboxOutMap();

            for (int i = 0; i < AutoGearboxOutMap.AUTOGEARBOXOUTMAPCAPACITY; i++)
                autoGearboxOutMap.Items[i] = this.Items[i].Clone();

            return autoGearboxOutMap;
        }

        public static bool operator !=(AutoGearboxOutMap objeto1, AutoGearboxOutMap objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Equal when null together, the same instance, or holding equal items in the same order.
        /// </summary>
        public static bool operator ==(AutoGearboxOutMap objeto1, AutoGearboxOutMap objeto2)
        {
            bool returnValue;

            // The cast to Object makes this a reference comparison; without it this line would
            // call this operator recursively.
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
                AutoGearboxOutMap objeto = (AutoGearboxOutMap)obj;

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
        /// Copies index by index over source's length. A source longer than 13 items throws
        /// IndexOutOfRangeException at index 13, after indexes 0 to 12 are written, and a shorter
        /// one leaves the remaining items unchanged.
        /// </summary>
        public void CopyFrom(AutoGearboxOutMap source)
        {
            for (int i = 0; i < source.Items.Length; i++)
            {
                this.Items[i].Solenoid_1 = source.Items[i].Solenoid_1;
                this.Items[i].Solenoid_2 = source.Items[i].Solenoid_2;
                this.Items[i].Solenoid_3 = source.Items[i].Solenoid_3;
                this.Items[i].Solenoid_4 = source.Items[i].Solenoid_4;
                this.Items[i].Solenoid_5 = source.Items[i].Solenoid_5;
                this.Items[i].Solenoid_6 = source.Items[i].Solenoid_6;
                this.Items[i].Solenoid_7 = source.Items[i].Solenoid_7;
                this.Items[i].Solenoid_8 = source.Items[i].Solenoid_8;
            }
        }

        public void GenerateDefaultValues()
        {
            // Replaces the array, not the items in it, so code holding the previous items keeps
            // their values.
            this.Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem()}; // 7AL edicion del cliente Mapas

        }



        #endregion
    }
}
