using System;

using FTManager_Bll;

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
        /// Number of entries in the full intermediate map. Clone copies exactly this many, so it
        /// has to match the length of the arrays built below.
        /// </summary>
        public const int AUTOGEARBOXOUTMAPCAPACITY = 25; // Edicion del cliente Mapas
        public AutoGearboxOutMapItem[] Items { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Starts with 25 items, each with every solenoid off.
        /// </summary>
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
        /// Array.Copy copies item references, so the clone shares its AutoGearboxOutMapItem objects
        /// with this map, and an item edited through either map changes in both. Throws
        /// ArgumentException if Items holds fewer than 25 entries.
        /// </summary>
        public object Clone()
        {
            AutoGearboxOutIntermMapFull autoGearboxOutMap = new AutoGearboxOutIntermMapFull();

            Array.Copy(this.Items, autoGearboxOutMap.Items, AutoGearboxOutIntermMapFull.AUTOGEARBOXOUTMAPCAPACITY);

            return autoGearboxOutMap;
        }

        public static bool operator !=(AutoGearboxOutIntermMapFull objeto1, AutoGearboxOutIntermMapFull objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Equal only when both are null, both are the same instance, or both hold the very same
        /// Items array. Item contents are never compared, so two maps with identical solenoid
        /// values in separate arrays are unequal.
        /// </summary>
        public static bool operator ==(AutoGearboxOutIntermMapFull objeto1, AutoGearboxOutIntermMapFull objeto2)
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
        /// The cast throws InvalidCastException when obj is of another type, and a null obj gives
        /// false. Object.Equals on two arrays compares references, so the result agrees with
        /// operator ==.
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
                AutoGearboxOutIntermMapFull objeto = (AutoGearboxOutIntermMapFull)obj;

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
        /// Writes solenoid values into the items this map already holds instead of replacing them,
        /// so anyone holding these items sees the new values. The loop runs to the source length,
        /// so this map needs at least as many items as the source or IndexOutOfRangeException stops
        /// the copy partway.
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
        /// Swaps in a new 25-item array with every solenoid off. Items handed out before the reset
        /// keep their old values and are no longer part of this map.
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
