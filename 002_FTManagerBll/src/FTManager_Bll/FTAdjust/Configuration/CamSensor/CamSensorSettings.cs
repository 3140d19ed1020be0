/*
 * Groups the cam sensor settings into one 40-byte block: the flag set, three double values and a
 * tooth table. Clone copies deeply by cloning the flags and the table rather than sharing them.
 * Equality compares the flags and the table through their own operators or Equals, and the doubles
 * exactly. GenerateDefaultValues reaches only the table.
 */
using System;
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.Configuration.CamSensor
{
    [Serializable]
    public class CamSensorSettings
    {

        #region Constants

        public static readonly int SIZE_BYTES = 40; //0x00 to 0x27
        /// <summary>
        /// 40 × 8 gives 320. This relies on SIZE_BYTES being initialised first, since static
        /// readonly fields are set in textual order.
        /// </summary>
        public static readonly int SIZE_BITS = SIZE_BYTES * 8;

        #endregion Constants

        #region Properties
        /// <summary>
        /// ExpandableObjectConverter lets a PropertyGrid show the nested flags as an expandable
        /// node with their own editable members, instead of as a single text value.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public CamSensorFlagsType CamSensorFlags { get; set; }
        public double Sensor_Position { get; set; }
        public double Sensor_Window { get; set; }
        public double Teeth_Tolerance { get; set; }
        public CamSyncSetupTable Teeth_Table { get; set; }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Every reference member is created here, so a new instance never holds null flags or a
        /// null table, both of which Clone, == and Equals dereference.
        /// </summary>
        public CamSensorSettings()
        {
            CamSensorFlags = new CamSensorFlagsType();
            Sensor_Position = 50.0;
            Sensor_Window = 90.0;
            Teeth_Tolerance = 40.0;
            Teeth_Table = new CamSyncSetupTable(true);
        }
        #endregion Constructor


        #region Methods 

        /// <summary>
        /// Regenerates only the tooth table. The flags and the three doubles keep whatever values
        /// they currently hold.
        /// </summary>
        public void GenerateDefaultValues()
        {
            Teeth_Table.GenerateDefaultValues();
        }

        /// <summary>
        /// The constructor's freshly built flags and table are replaced by clones of this
        /// instance's, so the copy shares no objects with the source. Each as cast yields null if
        /// that Clone returns an object of another type.
        /// </summary>
        public object Clone()
        {
            CamSensorSettings objeto;
            objeto = new CamSensorSettings();
            objeto.CamSensorFlags = CamSensorFlags.Clone() as CamSensorFlagsType;
            objeto.Sensor_Position = Sensor_Position;
            objeto.Sensor_Window = Sensor_Window;
            objeto.Teeth_Tolerance = Teeth_Tolerance;
            objeto.Teeth_Table = Teeth_Table.Clone() as CamSyncSetupTable;
            return objeto;
        }

        public static bool operator ==(CamSensorSettings objeto1, CamSensorSettings objeto2)
        {
            // Identity also covers two null arguments, which compare equal.
            if (object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                return false;
            }
            else
            {
                // Both operands are typed CamSensorFlagsType, so this calls that class's
                // value-comparing operator rather than a reference test.
                if (objeto1.CamSensorFlags != objeto2.CamSensorFlags) return false;
                // The doubles are compared exactly. A NaN in any of them makes == return false
                // even against an exact clone.
                if (objeto1.Sensor_Position != objeto2.Sensor_Position) return false;
                if (objeto1.Sensor_Window != objeto2.Sensor_Window) return false;
                if (objeto1.Teeth_Tolerance != objeto2.Teeth_Tolerance) return false;
                if (objeto1.Teeth_Table != objeto2.Teeth_Table) return false;
                return true;
            }
        }

        public static bool operator !=(CamSensorSettings objeto1, CamSensorSettings objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            else
            {
                // Throws InvalidCastException for an argument of another type. A null argument
                // reaches the false branch below.
                CamSensorSettings objeto2 = (CamSensorSettings)obj;
                if ((Object)this == null || (Object)objeto2 == null)
                {
                    return false;
                }
                else
                {
                    if (!CamSensorFlags.Equals(objeto2.CamSensorFlags)) return false;
                    // double.Equals treats two NaN values as equal, unlike the != used by ==.
                    // Equals and == can therefore disagree when one of the doubles is NaN.
                    if (!Sensor_Position.Equals(objeto2.Sensor_Position)) return false;
                    if (!Sensor_Window.Equals(objeto2.Sensor_Window)) return false;
                    if (!Teeth_Tolerance.Equals(objeto2.Teeth_Tolerance)) return false;
                    if (!Teeth_Table.Equals(objeto2.Teeth_Table)) return false;
                    return true;
                }
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
