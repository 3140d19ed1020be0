/*
 * Holds the output map in a fixed layout of 25 AutoGearboxOutMapItem entries, each with eight
 * solenoid values. The constructor and GenerateDefaultValues build 25 fresh items. Clone fills a
 * new map with a clone of each item, while CopyFrom writes values into this map's existing items.
 * Equality checks references and nulls first, then passes both arrays to Extensions.ItemsEqual.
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
    public class AutoGearboxOutIntermMapFull
    {
        #region Variables

        /// <summary>
        /// Number of items Clone copies. It matches the 25 items that the constructor and
        /// GenerateDefaultValues build and must stay in step with them.
        /// </summary>
        public const int AUTOGEARBOXOUTMAPCAPACITY = 25; // Edicion del cliente Mapas
        public AutoGearboxOutMapItem[] Items { get; set; }
        #endregion

        #region Constructor
        public AutoGearboxOutIntermMapFull()
        {
            Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem() }; // 7AL edicion del cliente Mapas
        }
        #endregion

        #region Métodos propios

        /// <summary>
        /// Clones each AutoGearboxOutMapItem, so an item edited through either map leaves the other
        /// untouched. Throws IndexOutOfRangeException if Items holds fewer than 25 entries.
        /// </summary>
        public object Clone()
        {
            // The new map's default items are replaced by the clones below, not updated.
            AutoGearboxOutIntermMapFull autoGearboxOutMap = new AutoGearboxOutIntermMapFull();

            for (int i = 0; i < AutoGearboxOutIntermMapFull.AUTOGEARBOXOUTMAPCAPACITY; i++)
                autoGearboxOutMap.Items[i] = this.Items[i].Clone();

            return autoGearboxOutMap;
        }

        public static bool operator !=(AutoGearboxOutIntermMapFull objeto1, AutoGearboxOutIntermMapFull objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Equal when both are null, both are the same instance, or both hold equal items in the
        /// same order.
        /// </summary>
        public static bool operator ==(AutoGearboxOutIntermMapFull objeto1, AutoGearboxOutIntermMapFull objeto2)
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

        /// <summary>
        /// The cast throws InvalidCastException when obj is of another type, and a null obj gives
        /// false. The items are compared as in operator ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool returnValue;

            // obj is typed object, so this is a reference comparison.
            if (this == obj)
            {
                returnValue = true;
            }
            else
            {
                AutoGearboxOutIntermMapFull objeto = (AutoGearboxOutIntermMapFull)obj;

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
        /// Runs over source's length and writes into existing items, so held references see the new
        /// values. A source longer than this map throws IndexOutOfRangeException once its length
        /// passes this map's, after the earlier indexes are written. A null source throws
        /// NullReferenceException.
        /// </summary>
        public void CopyFrom(AutoGearboxOutIntermMapFull source)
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
        /// Swaps in a new array of 25 default items; code holding the old items keeps their values.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.Items = new AutoGearboxOutMapItem[] { new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),
                         new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(), new AutoGearboxOutMapItem(),new AutoGearboxOutMapItem()}; // 7AL Edicion del cliente 
        }

        #endregion
    }
}
