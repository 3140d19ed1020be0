/*
 * Holds output map entries, each an AutoGearboxOutMapItem with eight solenoid values, in one of
 * two layouts of 23 or 25 items. The parameterless constructor and GenerateDefaultValues build 23
 * fresh items, while the int constructor and GenerateDefaultValuesII build 25. Clone reads
 * Items.Length to pick the matching layout. CopyFrom writes values into existing items, so this
 * map must be at least as long as the source. Equality handles references and nulls, then hands
 * both arrays to Extensions.ItemsEqual.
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
    public class AutoGearboxOutIntermMap
    {
        #region Variables

        /// <summary>
        /// Length of the default layout; Clone falls back to it whenever Items does not hold
        /// exactly AUTOGEARBOXOUTMAPFULLCAPACITY entries.
        /// </summary>
        public const int AUTOGEARBOXOUTMAPCAPACITY = 23; // Edicion del cliente Mapas
        /// <summary>
        /// Length of the extended layout, kept by Clone only on an exact match: 25 items clone to
        /// 25, but 24 items clone to 23 and the last one is dropped.
        /// </summary>
        public const int AUTOGEARBOXOUTMAPFULLCAPACITY = 25; // Edicion del cliente Mapas
        public AutoGearboxOutMapItem[] Items { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the 23-item layout. The count here is not tied to AUTOGEARBOXOUTMAPCAPACITY, so
        /// the two must change together.
        /// </summary>
        public AutoGearboxOutIntermMap()
        {
            Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem()}; // 7AL edicion del cliente Mapas
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds 25 items whatever capacity holds, since the argument is not read; Clone gets the
        /// extended layout by calling this with AUTOGEARBOXOUTMAPFULLCAPACITY.
        /// </summary>
        public AutoGearboxOutIntermMap(int capacity)
        {
            Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem() }; // 7AL edicion del cliente Mapas
        }
        #endregion

        #region Métodos propios

        /// <summary>
        /// The clone has 25 items when this map has 25, otherwise 23. That many items are cloned,
        /// so the clone shares no item with this map. Throws IndexOutOfRangeException if Items
        /// holds fewer than 23 entries.
        /// </summary>
        public object Clone()
        {
            AutoGearboxOutIntermMap autoGearboxOutMap = this.Items.Length == AutoGearboxOutIntermMap.AUTOGEARBOXOUTMAPFULLCAPACITY
                ? new AutoGearboxOutIntermMap(AutoGearboxOutIntermMap.AUTOGEARBOXOUTMAPFULLCAPACITY)
                : new AutoGearboxOutIntermMap();

            // The loop bound is the clone's length, not this map's, so every slot of the clone is
            // filled and only a short source array can fail.
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
                autoGearboxOutMap.Items[i] = this.Items[i].Clone();

            return autoGearboxOutMap;
        }

        public static bool operator !=(AutoGearboxOutIntermMap objeto1, AutoGearboxOutIntermMap objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares the Items arrays item by item; arrays of different lengths are unequal.
        /// </summary>
        public static bool operator ==(AutoGearboxOutIntermMap objeto1, AutoGearboxOutIntermMap objeto2)
        {
            bool returnValue;

            // The cast to Object makes this a reference comparison; comparing the typed operands
            // would call this operator again and recurse. Two nulls are equal here.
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
        /// The cast throws InvalidCastException for other types, and a null obj gives false.
        /// The items are compared as in operator ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool returnValue;

            // obj is typed object, so this compares references rather than calling operator ==.
            if (this == obj)
            {
                returnValue = true;
            }
            else
            {
                AutoGearboxOutIntermMap objeto = (AutoGearboxOutIntermMap)obj;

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
        /// Copies the eight solenoid values into this map's existing items, index by index over
        /// source's length. A 25-item source copied into a 23-item map writes indexes 0 to 22, then
        /// throws IndexOutOfRangeException at 23. A 23-item source copied into a 25-item map leaves
        /// items 23 and 24 unchanged.
        /// </summary>
        public void CopyFrom(AutoGearboxOutIntermMap source)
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

        /// <summary>
        /// Resets to the 23-item layout by replacing the array, so a map in the 25-item layout
        /// shrinks and its next Clone yields 23 items; references to the old items keep their
        /// values.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem()}; // 7AL Edicion del cliente
        }

        /// <summary>
        /// Resets to the 25-item layout with fresh items; after this, Clone yields 25 items.
        /// </summary>
        public void GenerateDefaultValuesII()
        {
            this.Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem() }; // 7AL Edicion del cliente
        }

        #endregion
    }
}
