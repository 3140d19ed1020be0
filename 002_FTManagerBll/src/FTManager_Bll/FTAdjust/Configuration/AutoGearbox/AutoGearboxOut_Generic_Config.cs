/*
 * Holds 13 AutoGearboxOutCompletMapItem entries, each carrying eight numbered solenoid values plus
 * Solenoid_LP and Solenoid_ACC, and provides deep copy, value comparison, in-place copy and reset.
 * The constructor and GenerateDefaultValues build 13 fresh items. Clone fills a new instance with
 * cast clones of this one's items, and CopyFrom writes all ten solenoid values into existing
 * items. Equality checks references and nulls before handing the arrays to Extensions.ItemsEqual.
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
    public class AutoGearboxOut_Generic_Config
    {
        #region Variables

        /// <summary>
        /// Number of items Clone copies; it is kept equal to the 13 items built in the constructor
        /// and GenerateDefaultValues.
        /// </summary>
        public const int CAPACITY = 13; // Edicion del cliente Mapas
        #endregion

        #region Propiedades

        public AutoGearboxOutCompletMapItem[] Items { get; set; }
        #endregion

        #region Constructor
        public AutoGearboxOut_Generic_Config()
        {
            // Each slot gets its own item, so CopyFrom can write into every index up to 12 without
            // a null check.
            Items = new AutoGearboxOutCompletMapItem[] {   new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(),
                         new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(),
                         new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(),
                         new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem()}; // 7AL edicion del cliente Mapas
        }
        #endregion


        #region Métodos propios

        /// <summary>
        /// Clones each item, so the clone shares no item with this config. Throws
        /// IndexOutOfRangeException if Items holds fewer than 13 entries.
        /// </summary>
        public object Clone()
        {
            AutoGearboxOut_Generic_Config autoGearboxOutMap = new AutoGearboxOut_Generic_Config();

            // Each clone is cast back to AutoGearboxOutCompletMapItem so it can be stored in the
            // array; the cast throws InvalidCastException if Clone returns another type.
            for (int i = 0; i < AutoGearboxOut_Generic_Config.CAPACITY; i++)
                autoGearboxOutMap.Items[i] = (AutoGearboxOutCompletMapItem)this.Items[i].Clone();

            return autoGearboxOutMap;
        }

        public static bool operator !=(AutoGearboxOut_Generic_Config objeto1, AutoGearboxOut_Generic_Config objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Equal when null together, the same instance, or holding equal items in the same order.
        /// </summary>
        public static bool operator ==(AutoGearboxOut_Generic_Config objeto1, AutoGearboxOut_Generic_Config objeto2)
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

            // obj is typed object, so this is a reference comparison rather than a call to
            // operator ==.
            if (this == obj)
            {
                returnValue = true;
            }
            else
            {
                AutoGearboxOut_Generic_Config objeto = (AutoGearboxOut_Generic_Config)obj;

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
        /// Writes into existing items over source's length. A source with more than 13 items throws
        /// IndexOutOfRangeException at index 13, with indexes 0 to 12 already written, and a null
        /// source throws NullReferenceException.
        /// </summary>
        public void CopyFrom(AutoGearboxOut_Generic_Config source)
        {
            for (int i = 0; i < source.Items.Length; i++)
            {
                this.Items[i].Solenoid_1 = source.Items[i].Solenoid_1;
                this.Items[i].Solenoid_2 = source.Items[i].Solenoid_2;
                this.Items[i].Solenoid_3 = source.Items[i].Solenoid_3;
                this.Items[i].Solenoid_4 = source.Items[i].Solenoid_4;
                this.Items[i].Solenoid_5 = source.Items[i].Solenoid_5;
                this.Items[i].Solenoid_6 = source.Items[i].Solenoid_6 ;
                this.Items[i].Solenoid_7 = source.Items[i].Solenoid_7;
                this.Items[i].Solenoid_8 = source.Items[i].Solenoid_8;
                // Solenoid_LP and Solenoid_ACC are copied along with the eight numbered values, so
                // all ten travel together.
                this.Items[i].Solenoid_LP = source.Items[i].Solenoid_LP;
                this.Items[i].Solenoid_ACC = source.Items[i].Solenoid_ACC;
            }
        }

        public void GenerateDefaultValues()
        {
            // Replaces the array with 13 fresh items; code holding the previous items keeps their
            // values.
            this.Items = new AutoGearboxOutCompletMapItem[] { new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(),
                         new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem(), new AutoGearboxOutCompletMapItem() }; // 7AL edicion del cliente Mapas

        }



        #endregion
    }
}
