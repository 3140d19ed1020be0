/*
 * Holds the sensor configuration as two groups of on/off flags, one for lambda sensors and one for
 * Egt sensors, each with cylinder, side and exhaust entries. SensorsSettings owns one instance of
 * each group. Its Clone copies both groups through their own Clone methods. Its == and Equals hand
 * off to the groups' operators, which compare the three flags one by one. FixEmptyTables puts back
 * an all-false group wherever a property is null, so that Clone, which dereferences both groups,
 * can run afterwards.
 */
using System;

namespace FTManager_Bll.FTAdjust.Sensors
{
    /// <summary>
    /// Three Egt sensor flags. Two instances are equal under == and Equals when all three flags
    /// match, whatever their references.
    /// </summary>
    [Serializable()]
    public class SensorEgtFlagsType
    {
        /// <summary>
        /// Bit of each flag in the ECU flag word, named as the converters use it.
        /// </summary>
        public enum Enum { Cyl = 0, Side = 1, Exaust = 2 }
        public bool Cyl_Sensors { get; set; }
        public bool Side_Sensors { get; set; }
        public bool Exaust_Sensor { get; set; }

        /// <summary>
        /// Every flag starts false, which is also the state FixEmptyTables gives a missing group.
        /// </summary>
        public SensorEgtFlagsType()
        {
            Cyl_Sensors = false;
            Side_Sensors = false;
            Exaust_Sensor = false;
        }

        /// <summary>
        /// Copies the three bools into a new instance, so the copy shares no state with the
        /// original. It returns object, so callers cast it back, as SensorsSettings.Clone does with
        /// as.
        /// </summary>
        public object Clone()
        {
            SensorEgtFlagsType sensor = new SensorEgtFlagsType();
            sensor.Cyl_Sensors = this.Cyl_Sensors;
            sensor.Side_Sensors = this.Side_Sensors;
            sensor.Exaust_Sensor = this.Exaust_Sensor;

            return sensor;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators always agree, null cases included.
        /// </summary>
        public static bool operator !=(SensorEgtFlagsType objeto1, SensorEgtFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Sobrecarga do operador igual entre duas instâncias de SensorEgtFlagsType
        /// </summary>
        /// <param name="objeto1">Objeto 1</param>
        /// <param name="objeto2">Objeto 2</param>
        public static bool operator ==(SensorEgtFlagsType objeto1, SensorEgtFlagsType objeto2)
        {
            // Also catches both sides being null, which counts as equal.
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // Casting to object makes these tests plain reference checks instead of calling this
            // overloaded operator again, which would recurse without end.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            // Flags are compared in a fixed order, and the first mismatch returns false.
            if (objeto1.Cyl_Sensors != objeto2.Cyl_Sensors)
                return false;

            if (objeto1.Side_Sensors != objeto2.Side_Sensors)
                return false;

            if (objeto1.Exaust_Sensor != objeto2.Exaust_Sensor)
                return false;

            return true;
        }


        /// <summary>
        /// Same field-by-field rule as ==. A null obj or an object of another type makes the as
        /// cast yield null, which returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((object)this == obj) { return true; }

            var other = obj as SensorEgtFlagsType;

            if ((object)this == null || (object)other == null)
            {
                return false;
            }

            if (this.Cyl_Sensors != other.Cyl_Sensors)
                return false;

            if (this.Side_Sensors != other.Side_Sensors)
                return false;

            if (this.Exaust_Sensor != other.Exaust_Sensor)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }

    /// <summary>
    /// Same layout, defaults and equality rules as SensorEgtFlagsType, but for lambda sensors. The
    /// third enum member is named Exaust_Bank while the matching property is Exaust_Sensor.
    /// </summary>
    [Serializable()]
    public class SensorLambdaFlagsType
    {
        /// <summary>
        /// Bit of each flag in the ECU flag word, named as the converters use it.
        /// </summary>
        public enum Enum { Cyl = 0, Side = 1, Exaust_Bank = 2 }
        public bool Cyl_Sensors { get; set; }
        public bool Side_Sensors { get; set; }
        public bool Exaust_Sensor { get; set; }

        public SensorLambdaFlagsType()
        {
            Cyl_Sensors = false;
            Side_Sensors = false;
            Exaust_Sensor = false;
        }

        /// <summary>
        /// Copies the three bools into a fresh instance, returned as object.
        /// </summary>
        public object Clone()
        {
            SensorLambdaFlagsType sensor = new SensorLambdaFlagsType();
            sensor.Cyl_Sensors = this.Cyl_Sensors;
            sensor.Side_Sensors = this.Side_Sensors;
            sensor.Exaust_Sensor = this.Exaust_Sensor;

            return sensor;
        }

        public static bool operator !=(SensorLambdaFlagsType objeto1, SensorLambdaFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Sobrecarga do operador igual entre duas instâncias de SensorLambdaFlagsType
        /// </summary>
        /// <param name="objeto1">Objeto 1</param>
        /// <param name="objeto2">Objeto 2</param>
        public static bool operator ==(SensorLambdaFlagsType objeto1, SensorLambdaFlagsType objeto2)
        {
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // Same object-cast null test as in SensorEgtFlagsType, so the check does not re-enter
            // this operator.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            if (objeto1.Cyl_Sensors != objeto2.Cyl_Sensors)
                return false;

            if (objeto1.Side_Sensors != objeto2.Side_Sensors)
                return false;

            if (objeto1.Exaust_Sensor != objeto2.Exaust_Sensor)
                return false;

            return true;
        }


        public override bool Equals(object obj)
        {
            if ((object)this == obj) { return true; }

            var other = obj as SensorLambdaFlagsType;

            if ((object)this == null || (object)other == null)
            {
                return false;
            }

            if (this.Cyl_Sensors != other.Cyl_Sensors)
                return false;

            if (this.Side_Sensors != other.Side_Sensors)
                return false;

            if (this.Exaust_Sensor != other.Exaust_Sensor)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }

    [Serializable()]
    public class SensorsSettings
    {
        /// <summary>
        /// ExpandableObjectConverter lets a PropertyGrid show the group's three flags as child
        /// properties under this entry.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public  SensorLambdaFlagsType SensorLambdaFlags { get; set; }
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public SensorEgtFlagsType SensorEgtFlags { get; set; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public SensorsSettings()
        {
            // Both groups start non-null, so Clone can dereference them on a freshly built
            // instance.
            SensorLambdaFlags = new SensorLambdaFlagsType();
            SensorEgtFlags = new SensorEgtFlagsType();
        }

        public object Clone()
        {
            SensorsSettings sensor = new SensorsSettings();
            // Each group is cloned, not shared, so editing the copy's flags leaves this instance
            // unchanged. A null group here throws NullReferenceException, which is why
            // FixEmptyTables exists.
            sensor.SensorLambdaFlags = this.SensorLambdaFlags.Clone() as SensorLambdaFlagsType;
            sensor.SensorEgtFlags = this.SensorEgtFlags.Clone() as SensorEgtFlagsType;           
            return sensor;
        }

        public static bool operator !=(SensorsSettings objeto1, SensorsSettings objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Sobrecarga do operador igual entre duas instâncias de SensorsSettings
        /// </summary>
        /// <param name="objeto1">Objeto 1</param>
        /// <param name="objeto2">Objeto 2</param>
        public static bool operator ==(SensorsSettings objeto1, SensorsSettings objeto2)
        {
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            // These != calls use the flag types' operators, so the groups are compared by flag
            // values. Two null groups count as equal, and a single null group counts as different.
            if (objeto1.SensorLambdaFlags != objeto2.SensorLambdaFlags)
                return false;

            if (objeto1.SensorEgtFlags != objeto2.SensorEgtFlags)
                return false;           

            return true;
        }


        /// <summary>
        /// Follows the same rule as ==, through the same per-group operators.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((object)this == obj) { return true; }

            var other = obj as SensorsSettings;

            if ((object)this == null || (object)other == null)
            {
                return false;
            }

            if (this.SensorLambdaFlags != other.SensorLambdaFlags)
                return false;

            if (this.SensorEgtFlags != other.SensorEgtFlags)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Inicializar os flags de sensores caso estejam nulos
        /// </summary>
        public void FixEmptyTables()
        {
            // Only null groups are replaced; an existing group keeps its current flags.
            if(this.SensorLambdaFlags == null)
                this.SensorLambdaFlags = new SensorLambdaFlagsType();

            if (this.SensorEgtFlags == null)
                this.SensorEgtFlags = new SensorEgtFlagsType();            

        }
    }
}
