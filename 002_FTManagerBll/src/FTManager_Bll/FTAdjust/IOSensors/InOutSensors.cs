/*
 * Holds a whole input/output sensor configuration as twenty InSensor slots and thirty-two
 * OutSensor slots, each stored in its own named property. The constructor fills every slot with a
 * fresh sensor, and FixEmptyTables refills any slot left null, so the copying, comparing,
 * defaulting and lookup methods can use every slot without checking it first. GetInSensorByIndex
 * and GetOutSensorByIndex map zero-based indices to the named properties. The searches by measure
 * type and by output function loop over those indices up to SENSOR_IN_COUNT and SENSOR_OUT_COUNT
 * and return the first match. Cloning, equality and default generation each apply the matching
 * per-sensor operation to all fifty-two slots.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using System;

namespace FTManager_Bll.FTAdjust.IOSensors
{
    /// <summary>
    /// [Serializable] lets the runtime serialization formatters persist an instance, including the
    /// backing field of every slot property.
    /// </summary>
    [Serializable]
    public class InOutSensors
    {
        #region public const

        /// <summary>
        /// This total is static but not readonly, unlike SENSOR_IN_COUNT, so code anywhere can
        /// reassign it at run time, and every user of the class then sees the new value.
        /// </summary>
        public static int SENSOR_IN_SIZE = 192;     // Sum de los tamaños de todos los InSensores
        /// <summary>
        /// The output total can be reassigned at run time in the same way as SENSOR_IN_SIZE.
        /// </summary>
        public static int SENSOR_OUT_SIZE = 8;      // Sum de los tamaños de todos los OutSensores

        /// <summary>
        /// Bounds the loop in GetInSensorByMeasureType and must equal the number of cases in
        /// GetInSensorByIndex (0 to 19). An index past the last case yields null, which that loop
        /// would then dereference.
        /// </summary>
        public static readonly int SENSOR_IN_COUNT = 20;    // Inputs actuales del FT9
        /// <summary>
        /// Bounds the loop in GetOutSensorByFunction and matches the thirty-two cases (0 to 31) of
        /// GetOutSensorByIndex. Raising it without adding cases makes the loop read a null sensor.
        /// </summary>
        public static readonly int SENSOR_OUT_COUNT = 32;   // Outputs actuales del FT9

        #endregion

        /// <summary>
        /// ExpandableObjectConverter lets a PropertyGrid show this nested sensor as an expandable
        /// node that lists its own properties. Every slot below carries the same attribute.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_1 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_2 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_3 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_4 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_5 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_6 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_7 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_8 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_9 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_10 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_11 { get; set; }

        /// <summary>
        /// Output slots are declared in the same group order that GetOutSensorByIndex numbers them:
        /// A1-A8, B1-B8 and C1-C4 here, then A9-A16 and C5-C8 later.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A1 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A2 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A3 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A4 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A5 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A6 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A7 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A8 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_B1 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_B2 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_B3 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_B4 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_B5 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_B6 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_B7 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_B8 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_C1 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_C2 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_C3 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_C4 { get; set; }

        /// <summary>
        /// Inputs 12 to 20 are declared after the first output groups, but GetInSensorByIndex still
        /// numbers inputs straight through, so Config_In_12 is index 11.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_12 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_13 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_14 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_15 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_16 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_17 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_18 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_19 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public InSensor Config_In_20 { get; set; }

        /// <summary>
        /// A9 to A16 take output indices 20 to 27, after C4 at index 19, not 8 to 15 as their
        /// letter might suggest; index 8 is B1.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A9 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A10 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A11 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A12 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A13 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A14 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A15 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_A16 { get; set; }

        /// <summary>
        /// C5 to C8 take the last output indices, 28 to 31.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_C5 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_C6 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_C7 { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public OutSensor Config_C8 { get; set; }

        /// <summary>
        /// Allocates a separate sensor object for each of the 52 slots, so no slot starts null and
        /// no two slots share an instance. Each sensor keeps only what its own constructor sets,
        /// because GenerateDefaultValues is not called here.
        /// </summary>
        public InOutSensors()
        {
            // Inputs
            this.Config_In_1 = new InSensor();
            this.Config_In_2 = new InSensor();
            this.Config_In_3 = new InSensor();
            this.Config_In_4 = new InSensor();
            this.Config_In_5 = new InSensor();
            this.Config_In_6 = new InSensor();
            this.Config_In_7 = new InSensor();
            this.Config_In_8 = new InSensor();
            this.Config_In_9 = new InSensor();
            this.Config_In_10 = new InSensor();
            this.Config_In_11 = new InSensor();
            this.Config_In_12 = new InSensor();
            this.Config_In_13 = new InSensor();
            this.Config_In_14 = new InSensor();
            this.Config_In_15 = new InSensor();
            this.Config_In_16 = new InSensor();
            this.Config_In_17 = new InSensor();
            this.Config_In_18 = new InSensor();
            this.Config_In_19 = new InSensor();
            this.Config_In_20 = new InSensor();

            // Outputs
            this.Config_A1 = new OutSensor();
            // Outputs are created in name order, but the order has no effect because each slot
            // receives its own new instance.
            this.Config_A2 = new OutSensor();
            this.Config_A3 = new OutSensor();
            this.Config_A4 = new OutSensor();
            this.Config_A5 = new OutSensor();
            this.Config_A6 = new OutSensor();
            this.Config_A7 = new OutSensor();
            this.Config_A8 = new OutSensor();
            this.Config_A9 = new OutSensor();
            this.Config_A10 = new OutSensor();
            this.Config_A11 = new OutSensor();
            this.Config_A12 = new OutSensor();
            this.Config_A13 = new OutSensor();
            this.Config_A14 = new OutSensor();
            this.Config_A15 = new OutSensor();
            this.Config_A16 = new OutSensor();
            this.Config_B1 = new OutSensor();
            this.Config_B2 = new OutSensor();
            this.Config_B3 = new OutSensor();
            this.Config_B4 = new OutSensor();
            this.Config_B5 = new OutSensor();
            this.Config_B6 = new OutSensor();
            this.Config_B7 = new OutSensor();
            this.Config_B8 = new OutSensor();
            this.Config_C1 = new OutSensor();
            this.Config_C2 = new OutSensor();
            this.Config_C3 = new OutSensor();
            this.Config_C4 = new OutSensor();
            this.Config_C5 = new OutSensor();
            this.Config_C6 = new OutSensor();
            this.Config_C7 = new OutSensor();
            this.Config_C8 = new OutSensor();
        }

        #region Metodos privados

        #region cloneable


        /// <summary>
        /// Produces a deep copy. It starts from a new instance and replaces each of that instance's
        /// freshly built sensors with a clone of the matching slot here, so edits to the copy's
        /// sensors do not reach this object. Every slot here must be non-null, since each one is
        /// dereferenced to call Clone.
        /// </summary>
        public object Clone()
        {
            // The constructor's own sensors are overwritten below; building the instance this way
            // guarantees that every slot exists before it is assigned.
            InOutSensors ioSensors = new InOutSensors();

            // If a sensor's Clone returns some other type, the as cast leaves the slot null
            // instead of throwing.
            ioSensors.Config_In_1 = this.Config_In_1.Clone() as InSensor;
            ioSensors.Config_In_2 = this.Config_In_2.Clone() as InSensor;
            ioSensors.Config_In_3 = this.Config_In_3.Clone() as InSensor;
            ioSensors.Config_In_4 = this.Config_In_4.Clone() as InSensor;
            ioSensors.Config_In_5 = this.Config_In_5.Clone() as InSensor;
            ioSensors.Config_In_6 = this.Config_In_6.Clone() as InSensor;
            ioSensors.Config_In_7 = this.Config_In_7.Clone() as InSensor;
            ioSensors.Config_In_8 = this.Config_In_8.Clone() as InSensor;
            ioSensors.Config_In_9 = this.Config_In_9.Clone() as InSensor;
            ioSensors.Config_In_10 = this.Config_In_10.Clone() as InSensor;
            ioSensors.Config_In_11 = this.Config_In_11.Clone() as InSensor;
            ioSensors.Config_In_12 = this.Config_In_12.Clone() as InSensor;
            ioSensors.Config_In_13 = this.Config_In_13.Clone() as InSensor;
            ioSensors.Config_In_14 = this.Config_In_14.Clone() as InSensor;
            ioSensors.Config_In_15 = this.Config_In_15.Clone() as InSensor;
            ioSensors.Config_In_16 = this.Config_In_16.Clone() as InSensor;
            ioSensors.Config_In_17 = this.Config_In_17.Clone() as InSensor;
            ioSensors.Config_In_18 = this.Config_In_18.Clone() as InSensor;
            ioSensors.Config_In_19 = this.Config_In_19.Clone() as InSensor;
            ioSensors.Config_In_20 = this.Config_In_20.Clone() as InSensor;

            // Outputs are copied by name, so the order of these assignments does not change the
            // result.
            ioSensors.Config_A1 = this.Config_A1.Clone() as OutSensor;
            ioSensors.Config_A2 = this.Config_A2.Clone() as OutSensor;
            ioSensors.Config_A3 = this.Config_A3.Clone() as OutSensor;
            ioSensors.Config_A4 = this.Config_A4.Clone() as OutSensor;
            ioSensors.Config_A5 = this.Config_A5.Clone() as OutSensor;
            ioSensors.Config_A6 = this.Config_A6.Clone() as OutSensor;
            ioSensors.Config_A7 = this.Config_A7.Clone() as OutSensor;
            ioSensors.Config_A8 = this.Config_A8.Clone() as OutSensor;
            ioSensors.Config_A9 = this.Config_A9.Clone() as OutSensor;
            ioSensors.Config_A10 = this.Config_A10.Clone() as OutSensor;
            ioSensors.Config_A11 = this.Config_A11.Clone() as OutSensor;
            ioSensors.Config_A12 = this.Config_A12.Clone() as OutSensor;
            ioSensors.Config_A13 = this.Config_A13.Clone() as OutSensor;
            ioSensors.Config_A14 = this.Config_A14.Clone() as OutSensor;
            ioSensors.Config_A15 = this.Config_A15.Clone() as OutSensor;
            ioSensors.Config_A16 = this.Config_A16.Clone() as OutSensor;
            ioSensors.Config_B1 = this.Config_B1.Clone() as OutSensor;
            ioSensors.Config_B2 = this.Config_B2.Clone() as OutSensor;
            ioSensors.Config_B3 = this.Config_B3.Clone() as OutSensor;
            ioSensors.Config_B4 = this.Config_B4.Clone() as OutSensor;
            ioSensors.Config_B5 = this.Config_B5.Clone() as OutSensor;
            ioSensors.Config_B6 = this.Config_B6.Clone() as OutSensor;
            ioSensors.Config_B7 = this.Config_B7.Clone() as OutSensor;
            ioSensors.Config_B8 = this.Config_B8.Clone() as OutSensor;
            ioSensors.Config_C1 = this.Config_C1.Clone() as OutSensor;
            ioSensors.Config_C2 = this.Config_C2.Clone() as OutSensor;
            ioSensors.Config_C3 = this.Config_C3.Clone() as OutSensor;
            ioSensors.Config_C4 = this.Config_C4.Clone() as OutSensor;
            ioSensors.Config_C5 = this.Config_C5.Clone() as OutSensor;
            ioSensors.Config_C6 = this.Config_C6.Clone() as OutSensor;
            ioSensors.Config_C7 = this.Config_C7.Clone() as OutSensor;
            ioSensors.Config_C8 = this.Config_C8.Clone() as OutSensor;

            // The copy is returned typed as object, so callers need a cast to InOutSensors to
            // reach the slots.
            return ioSensors;
        }

        #endregion

        /// <summary>
        /// Defined as the exact negation of ==, so the two operators always agree, including for
        /// null operands.
        /// </summary>
        public static bool operator !=(InOutSensors objeto1, InOutSensors objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares two configurations slot by slot with the sensor types' own != operators, which
        /// fall back to reference inequality if those types define none. It returns false at the
        /// first slot pair that differs.
        /// </summary>
        public static bool operator ==(InOutSensors objeto1, InOutSensors objeto2)
        {
            // The same reference, including two nulls, counts as equal without examining any slot.
            if (ReferenceEquals(objeto1, objeto2))
                return true;

            // Casting to object makes these null tests plain reference checks instead of recursive
            // calls into this operator.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
                return false;

            // Inputs are checked first, then outputs. Since each check returns early, the order
            // affects only how much work is done, not the result.
            if (objeto1.Config_In_1 != objeto2.Config_In_1) return false;
            if (objeto1.Config_In_2 != objeto2.Config_In_2) return false;
            if (objeto1.Config_In_3 != objeto2.Config_In_3) return false;
            if (objeto1.Config_In_4 != objeto2.Config_In_4) return false;
            if (objeto1.Config_In_5 != objeto2.Config_In_5) return false;
            if (objeto1.Config_In_6 != objeto2.Config_In_6) return false;
            if (objeto1.Config_In_7 != objeto2.Config_In_7) return false;
            if (objeto1.Config_In_8 != objeto2.Config_In_8) return false;
            if (objeto1.Config_In_9 != objeto2.Config_In_9) return false;
            if (objeto1.Config_In_10 != objeto2.Config_In_10) return false;
            if (objeto1.Config_In_11 != objeto2.Config_In_11) return false;
            if (objeto1.Config_In_12 != objeto2.Config_In_12) return false;
            if (objeto1.Config_In_13 != objeto2.Config_In_13) return false;
            if (objeto1.Config_In_14 != objeto2.Config_In_14) return false;
            if (objeto1.Config_In_15 != objeto2.Config_In_15) return false;
            if (objeto1.Config_In_16 != objeto2.Config_In_16) return false;
            if (objeto1.Config_In_17 != objeto2.Config_In_17) return false;
            if (objeto1.Config_In_18 != objeto2.Config_In_18) return false;
            if (objeto1.Config_In_19 != objeto2.Config_In_19) return false;
            if (objeto1.Config_In_20 != objeto2.Config_In_20) return false;
            // Outputs are compared in A, B, C name order here, which differs from the index order
            // of GetOutSensorByIndex but covers the same 32 slots.
            if (objeto1.Config_A1 != objeto2.Config_A1) return false;
            if (objeto1.Config_A2 != objeto2.Config_A2) return false;
            if (objeto1.Config_A3 != objeto2.Config_A3) return false;
            if (objeto1.Config_A4 != objeto2.Config_A4) return false;
            if (objeto1.Config_A5 != objeto2.Config_A5) return false;
            if (objeto1.Config_A6 != objeto2.Config_A6) return false;
            if (objeto1.Config_A7 != objeto2.Config_A7) return false;
            if (objeto1.Config_A8 != objeto2.Config_A8) return false;
            if (objeto1.Config_A9 != objeto2.Config_A9) return false;
            if (objeto1.Config_A10 != objeto2.Config_A10) return false;
            if (objeto1.Config_A11 != objeto2.Config_A11) return false;
            if (objeto1.Config_A12 != objeto2.Config_A12) return false;
            if (objeto1.Config_A13 != objeto2.Config_A13) return false;
            if (objeto1.Config_A14 != objeto2.Config_A14) return false;
            if (objeto1.Config_A15 != objeto2.Config_A15) return false;
            if (objeto1.Config_A16 != objeto2.Config_A16) return false;
            if (objeto1.Config_B1 != objeto2.Config_B1) return false;
            if (objeto1.Config_B2 != objeto2.Config_B2) return false;
            if (objeto1.Config_B3 != objeto2.Config_B3) return false;
            if (objeto1.Config_B4 != objeto2.Config_B4) return false;
            if (objeto1.Config_B5 != objeto2.Config_B5) return false;
            if (objeto1.Config_B6 != objeto2.Config_B6) return false;
            if (objeto1.Config_B7 != objeto2.Config_B7) return false;
            if (objeto1.Config_B8 != objeto2.Config_B8) return false;
            if (objeto1.Config_C1 != objeto2.Config_C1) return false;
            if (objeto1.Config_C2 != objeto2.Config_C2) return false;
            if (objeto1.Config_C3 != objeto2.Config_C3) return false;
            if (objeto1.Config_C4 != objeto2.Config_C4) return false;
            if (objeto1.Config_C5 != objeto2.Config_C5) return false;
            if (objeto1.Config_C6 != objeto2.Config_C6) return false;
            if (objeto1.Config_C7 != objeto2.Config_C7) return false;
            if (objeto1.Config_C8 != objeto2.Config_C8) return false;

            // Reached only when all 52 slot pairs have passed the != test.
            return true;
        }

        /// <summary>
        /// Content equality like ==, but each slot is compared with the sensor's Equals method
        /// instead of its != operator, so the result depends on what Equals in the sensor types
        /// decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The same instance returns true at once, without comparing a configuration with
            // itself slot by slot.
            if (ReferenceEquals(this, obj))
                return true;

            // A direct cast: a null argument passes through as null and is caught below, while an
            // object of another type throws InvalidCastException instead of returning false.
            InOutSensors objeto2 = (InOutSensors)obj;

            // For a null argument, objeto2 is null here and the method returns false.
            if (((object)this == null) || ((object)objeto2 == null))
                return false;

            // Equals is called on this instance's slot, so a null slot here throws, while a null
            // slot only in objeto2 is passed as the argument to the sensor's Equals.
            if (!this.Config_In_1.Equals(objeto2.Config_In_1)) return false;
            if (!this.Config_In_2.Equals(objeto2.Config_In_2)) return false;
            if (!this.Config_In_3.Equals(objeto2.Config_In_3)) return false;
            if (!this.Config_In_4.Equals(objeto2.Config_In_4)) return false;
            if (!this.Config_In_5.Equals(objeto2.Config_In_5)) return false;
            if (!this.Config_In_6.Equals(objeto2.Config_In_6)) return false;
            if (!this.Config_In_7.Equals(objeto2.Config_In_7)) return false;
            if (!this.Config_In_8.Equals(objeto2.Config_In_8)) return false;
            if (!this.Config_In_9.Equals(objeto2.Config_In_9)) return false;
            if (!this.Config_In_10.Equals(objeto2.Config_In_10)) return false;
            if (!this.Config_In_11.Equals(objeto2.Config_In_11)) return false;
            if (!this.Config_In_12.Equals(objeto2.Config_In_12)) return false;
            if (!this.Config_In_13.Equals(objeto2.Config_In_13)) return false;
            if (!this.Config_In_14.Equals(objeto2.Config_In_14)) return false;
            if (!this.Config_In_15.Equals(objeto2.Config_In_15)) return false;
            if (!this.Config_In_16.Equals(objeto2.Config_In_16)) return false;
            if (!this.Config_In_17.Equals(objeto2.Config_In_17)) return false;
            if (!this.Config_In_18.Equals(objeto2.Config_In_18)) return false;
            if (!this.Config_In_19.Equals(objeto2.Config_In_19)) return false;
            if (!this.Config_In_20.Equals(objeto2.Config_In_20)) return false;
            if (!this.Config_A1.Equals(objeto2.Config_A1)) return false;
            if (!this.Config_A2.Equals(objeto2.Config_A2)) return false;
            if (!this.Config_A3.Equals(objeto2.Config_A3)) return false;
            if (!this.Config_A4.Equals(objeto2.Config_A4)) return false;
            if (!this.Config_A5.Equals(objeto2.Config_A5)) return false;
            if (!this.Config_A6.Equals(objeto2.Config_A6)) return false;
            if (!this.Config_A7.Equals(objeto2.Config_A7)) return false;
            if (!this.Config_A8.Equals(objeto2.Config_A8)) return false;
            if (!this.Config_A9.Equals(objeto2.Config_A9)) return false;
            if (!this.Config_A10.Equals(objeto2.Config_A10)) return false;
            if (!this.Config_A11.Equals(objeto2.Config_A11)) return false;
            if (!this.Config_A12.Equals(objeto2.Config_A12)) return false;
            if (!this.Config_A13.Equals(objeto2.Config_A13)) return false;
            if (!this.Config_A14.Equals(objeto2.Config_A14)) return false;
            if (!this.Config_A15.Equals(objeto2.Config_A15)) return false;
            if (!this.Config_A16.Equals(objeto2.Config_A16)) return false;
            if (!this.Config_B1.Equals(objeto2.Config_B1)) return false;
            if (!this.Config_B2.Equals(objeto2.Config_B2)) return false;
            if (!this.Config_B3.Equals(objeto2.Config_B3)) return false;
            if (!this.Config_B4.Equals(objeto2.Config_B4)) return false;
            if (!this.Config_B5.Equals(objeto2.Config_B5)) return false;
            if (!this.Config_B6.Equals(objeto2.Config_B6)) return false;
            if (!this.Config_B7.Equals(objeto2.Config_B7)) return false;
            if (!this.Config_B8.Equals(objeto2.Config_B8)) return false;
            if (!this.Config_C1.Equals(objeto2.Config_C1)) return false;
            if (!this.Config_C2.Equals(objeto2.Config_C2)) return false;
            if (!this.Config_C3.Equals(objeto2.Config_C3)) return false;
            if (!this.Config_C4.Equals(objeto2.Config_C4)) return false;
            if (!this.Config_C5.Equals(objeto2.Config_C5)) return false;
            if (!this.Config_C6.Equals(objeto2.Config_C6)) return false;
            if (!this.Config_C7.Equals(objeto2.Config_C7)) return false;
            if (!this.Config_C8.Equals(objeto2.Config_C8)) return false;

            // True only when every slot pair reported equal.
            return true;
        }

        /// <summary>
        /// The hash comes from the base class, which for object is identity based; no slot value
        /// contributes to it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Resets all 52 slots by delegating to each sensor's own GenerateDefaultValues. No slot is
        /// replaced, so the same sensor instances remain, and every slot must be non-null, as it is
        /// after the constructor or FixEmptyTables.
        /// </summary>
        public void GenerateDefaultValues()
        {
            // Inputs are reset first, then outputs. A null slot stops the sequence with an
            // exception, leaving earlier slots already reset and later ones unchanged.
            this.Config_In_1.GenerateDefaultValues();
            this.Config_In_2.GenerateDefaultValues();
            this.Config_In_3.GenerateDefaultValues();
            this.Config_In_4.GenerateDefaultValues();
            this.Config_In_5.GenerateDefaultValues();
            this.Config_In_6.GenerateDefaultValues();
            this.Config_In_7.GenerateDefaultValues();
            this.Config_In_8.GenerateDefaultValues();
            this.Config_In_9.GenerateDefaultValues();
            this.Config_In_10.GenerateDefaultValues();
            this.Config_In_11.GenerateDefaultValues();
            this.Config_In_12.GenerateDefaultValues();
            this.Config_In_13.GenerateDefaultValues();
            this.Config_In_14.GenerateDefaultValues();
            this.Config_In_15.GenerateDefaultValues();
            this.Config_In_16.GenerateDefaultValues();
            this.Config_In_17.GenerateDefaultValues();
            this.Config_In_18.GenerateDefaultValues();
            this.Config_In_19.GenerateDefaultValues();
            this.Config_In_20.GenerateDefaultValues();
            this.Config_A1.GenerateDefaultValues();
            this.Config_A2.GenerateDefaultValues();
            this.Config_A3.GenerateDefaultValues();
            this.Config_A4.GenerateDefaultValues();
            this.Config_A5.GenerateDefaultValues();
            this.Config_A6.GenerateDefaultValues();
            this.Config_A7.GenerateDefaultValues();
            this.Config_A8.GenerateDefaultValues();
            this.Config_A9.GenerateDefaultValues();
            this.Config_A10.GenerateDefaultValues();
            this.Config_A11.GenerateDefaultValues();
            this.Config_A12.GenerateDefaultValues();
            this.Config_A13.GenerateDefaultValues();
            this.Config_A14.GenerateDefaultValues();
            this.Config_A15.GenerateDefaultValues();
            this.Config_A16.GenerateDefaultValues();
            this.Config_B1.GenerateDefaultValues();
            this.Config_B2.GenerateDefaultValues();
            this.Config_B3.GenerateDefaultValues();
            this.Config_B4.GenerateDefaultValues();
            this.Config_B5.GenerateDefaultValues();
            this.Config_B6.GenerateDefaultValues();
            this.Config_B7.GenerateDefaultValues();
            this.Config_B8.GenerateDefaultValues();
            this.Config_C1.GenerateDefaultValues();
            this.Config_C2.GenerateDefaultValues();
            this.Config_C3.GenerateDefaultValues();
            this.Config_C4.GenerateDefaultValues();
            this.Config_C5.GenerateDefaultValues();
            this.Config_C6.GenerateDefaultValues();
            this.Config_C7.GenerateDefaultValues();
            this.Config_C8.GenerateDefaultValues();
        }

        /// <summary>
        /// Maps a zero-based input index to its named slot: index i returns Config_In_(i+1), so 0
        /// gives Config_In_1 and 19 gives Config_In_20.
        /// </summary>
        public InSensor GetInSensorByIndex(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.Config_In_1;
                case 1:
                    return this.Config_In_2;
                case 2:
                    return this.Config_In_3;
                case 3:
                    return this.Config_In_4;
                case 4:
                    return this.Config_In_5;
                case 5:
                    return this.Config_In_6;
                case 6:
                    return this.Config_In_7;
                case 7:
                    return this.Config_In_8;
                case 8:
                    return this.Config_In_9;
                case 9:
                    return this.Config_In_10;
                case 10:
                    return this.Config_In_11;
                case 11:
                    return this.Config_In_12;
                case 12:
                    return this.Config_In_13;
                case 13:
                    return this.Config_In_14;
                case 14:
                    return this.Config_In_15;
                case 15:
                    return this.Config_In_16;
                case 16:
                    return this.Config_In_17;
                case 17:
                    return this.Config_In_18;
                case 18:
                    return this.Config_In_19;
                case 19:
                    return this.Config_In_20;
                // Any other index, negative or 20 and above, returns null instead of throwing, so
                // callers that dereference the result must stay within 0 to SENSOR_IN_COUNT - 1.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps a zero-based output index to a named slot in grouped order: 0-7 are A1-A8, 8-15 are
        /// B1-B8, 16-19 are C1-C4, 20-27 are A9-A16 and 28-31 are C5-C8. For example, index 21
        /// gives Config_A10 and index 29 gives Config_C6.
        /// </summary>
        public OutSensor GetOutSensorByIndex(int idx)
        {
            switch (idx)
            {
                case 0:
                    return this.Config_A1;
                case 1:
                    return this.Config_A2;
                case 2:
                    return this.Config_A3;
                case 3:
                    return this.Config_A4;
                case 4:
                    return this.Config_A5;
                case 5:
                    return this.Config_A6;
                case 6:
                    return this.Config_A7;
                case 7:
                    return this.Config_A8;
                // Index 8 moves to the B group even though A9 exists; A9 is reached only at index
                // 20.
                case 8:
                    return this.Config_B1;
                case 9:
                    return this.Config_B2;
                case 10:
                    return this.Config_B3;
                case 11:
                    return this.Config_B4;
                case 12:
                    return this.Config_B5;
                case 13:
                    return this.Config_B6;
                case 14:
                    return this.Config_B7;
                case 15:
                    return this.Config_B8;
                // C1 to C4 close the first block of twenty outputs, indices 0 to 19.
                case 16:
                    return this.Config_C1;
                case 17:
                    return this.Config_C2;
                case 18:
                    return this.Config_C3;
                case 19:
                    return this.Config_C4;
                // The second block starts here with the remaining A outputs.
                case 20:
                    return this.Config_A9;
                case 21:
                    return this.Config_A10;
                case 22:
                    return this.Config_A11;
                case 23:
                    return this.Config_A12;
                case 24:
                    return this.Config_A13;
                case 25:
                    return this.Config_A14;
                case 26:
                    return this.Config_A15;
                case 27:
                    return this.Config_A16;
                // The last four indices hold C5 to C8.
                case 28:
                    return this.Config_C5;
                case 29:
                    return this.Config_C6;
                case 30:
                    return this.Config_C7;
                case 31:
                    return this.Config_C8;

                // Out-of-range indices, including negatives and 32 or more, yield null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Devuelve el Input que tiene asignado el tipo de medida seleccionado
        /// </summary>
        /// <param name="measure"></param>
        /// <returns></returns>
        public InSensor GetInSensorByMeasureType(InSensor.MeasureTypeEnum measure)
        {
            // A scratch variable is needed only because the other overload takes its index by ref;
            // its value after the call is discarded.
            int temp = -1;

            // Returns only the sensor; use the ref overload when the input's position is also
            // needed.
            return this.GetInSensorByMeasureType(measure, ref temp);
        }

        /// <summary>
        /// Devuelve el Input que tiene asignado el tipo de medida seleccionado y su índice en la IN table
        /// </summary>
        /// <param name="measure"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public InSensor GetInSensorByMeasureType(InSensor.MeasureTypeEnum measure, ref int idx)
        {
            // Stays null when no input carries the requested measure type.
            InSensor sensor = null;

            // Reset before the search so that a caller's old value never survives a miss.
            idx = -1;

            // Scans in index order, so when several inputs share a measure type the lowest index
            // wins. For example, if Config_In_3 and Config_In_7 both match, the result is
            // Config_In_3 with idx 2.
            for (int i = 0; i < SENSOR_IN_COUNT; i++)
            {
                // Every index below SENSOR_IN_COUNT must map to a non-null slot, because
                // MeasureType is read without a null check.
                if (this.GetInSensorByIndex(i).MeasureType == measure)
                {
                    idx = i;

                    sensor = this.GetInSensorByIndex(i);

                    // Stops at the first match; later inputs are not examined.
                    break;
                }
            }

            // Returns either null with idx -1, or the first matching input with its zero-based
            // index.
            return sensor;
        }

        /// <summary>
        /// Finds the first input assigned the given measure type and reports whether its sensor
        /// type is one of the two active-high button variants. Any other sensor type, or no input
        /// with that measure at all, gives false, so false does not tell an active-low button apart
        /// from an input that is not a button or is missing.
        /// </summary>
        public bool IsInputButtonInvertedInput(InSensor.MeasureTypeEnum measure)
        {
            // Uses the index-free overload because the input's position is not needed here.
            InSensor temp = this.GetInSensorByMeasureType(measure);

            // Only the four sensor types listed in the switch return from inside it; every other
            // type falls through to the final return.
            if (temp != null)
                switch (temp.SensorType)
                {
                    // Son NO invertidos
                    case InSensor.SensorTypeEnum.Button_ActiveLo_Index:
                    case InSensor.SensorTypeEnum.Button_ActiveLo_PU_Index:
                        return false;

                    // Son invertidos
                    case InSensor.SensorTypeEnum.Button_ActiveHi_Index:
                    case InSensor.SensorTypeEnum.Button_ActiveHi_PU_Index:
                        return true;
                }

            // Reached when no input has the measure type, or when its sensor type is not one of
            // the listed button variants.
            return false;
        }

        /// <summary>
        /// Devuelve el Output que tenga asignada la Función seleccionada
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        public OutSensor GetOutSensorByFunction(OutSensor.OutputFunctionEnum function)
        {
            // Stays null when no output has the requested function.
            OutSensor sensor = null;

            // Walks outputs in GetOutSensorByIndex order, not by name. If both Config_B1 (index 8)
            // and Config_A9 (index 20) have the function, Config_B1 is returned.
            for (int i = 0; i < SENSOR_OUT_COUNT; i++)
            {
                // As with inputs, each index below SENSOR_OUT_COUNT must map to a non-null slot,
                // because OutputFunction is read directly.
                if (this.GetOutSensorByIndex(i).OutputFunction == function)
                {
                    sensor = this.GetOutSensorByIndex(i);

                    break;
                }
            }

            // Only the first matching output is returned, and the caller gets no index for it.
            return sensor;
        }

        /// <summary>
        /// Pone por defecto los parámetros de In/Out que están en nulos (no existían en versiones del fichero más antiguas)
        /// </summary>
        public void FixEmptyTables()
        {
            // Replaces only null slots with newly constructed sensors and leaves populated ones
            // untouched, so a second call changes nothing. New sensors hold constructor values
            // only, because GenerateDefaultValues is not run on them. Call this before Clone,
            // Equals, GenerateDefaultValues or the lookups, since they all dereference every slot.
            if (this.Config_In_1 == null) this.Config_In_1 = new InSensor();
            if (this.Config_In_2 == null) this.Config_In_2 = new InSensor();
            if (this.Config_In_3 == null) this.Config_In_3 = new InSensor();
            if (this.Config_In_4 == null) this.Config_In_4 = new InSensor();
            if (this.Config_In_5 == null) this.Config_In_5 = new InSensor();
            if (this.Config_In_6 == null) this.Config_In_6 = new InSensor();
            if (this.Config_In_7 == null) this.Config_In_7 = new InSensor();
            if (this.Config_In_8 == null) this.Config_In_8 = new InSensor();
            if (this.Config_In_9 == null) this.Config_In_9 = new InSensor();
            if (this.Config_In_10 == null) this.Config_In_10 = new InSensor();
            if (this.Config_In_11 == null) this.Config_In_11 = new InSensor();
            if (this.Config_In_12 == null) this.Config_In_12 = new InSensor();
            if (this.Config_In_13 == null) this.Config_In_13 = new InSensor();
            if (this.Config_In_14 == null) this.Config_In_14 = new InSensor();
            if (this.Config_In_15 == null) this.Config_In_15 = new InSensor();
            if (this.Config_In_16 == null) this.Config_In_16 = new InSensor();
            if (this.Config_In_17 == null) this.Config_In_17 = new InSensor();
            if (this.Config_In_18 == null) this.Config_In_18 = new InSensor();
            if (this.Config_In_19 == null) this.Config_In_19 = new InSensor();
            if (this.Config_In_20 == null) this.Config_In_20 = new InSensor();

            // Output slots are checked one by one, so an instance missing only some outputs keeps
            // the ones it already has.
            if (this.Config_A1 == null) this.Config_A1 = new OutSensor();
            if (this.Config_A2 == null) this.Config_A2 = new OutSensor();
            if (this.Config_A3 == null) this.Config_A3 = new OutSensor();
            if (this.Config_A4 == null) this.Config_A4 = new OutSensor();
            if (this.Config_A5 == null) this.Config_A5 = new OutSensor();
            if (this.Config_A6 == null) this.Config_A6 = new OutSensor();
            if (this.Config_A7 == null) this.Config_A7 = new OutSensor();
            if (this.Config_A8 == null) this.Config_A8 = new OutSensor();
            if (this.Config_A9 == null) this.Config_A9 = new OutSensor();
            if (this.Config_A10 == null) this.Config_A10 = new OutSensor();
            if (this.Config_A11 == null) this.Config_A11 = new OutSensor();
            if (this.Config_A12 == null) this.Config_A12 = new OutSensor();
            if (this.Config_A13 == null) this.Config_A13 = new OutSensor();
            if (this.Config_A14 == null) this.Config_A14 = new OutSensor();
            if (this.Config_A15 == null) this.Config_A15 = new OutSensor();
            if (this.Config_A16 == null) this.Config_A16 = new OutSensor();
            if (this.Config_B1 == null) this.Config_B1 = new OutSensor();
            if (this.Config_B2 == null) this.Config_B2 = new OutSensor();
            if (this.Config_B3 == null) this.Config_B3 = new OutSensor();
            if (this.Config_B4 == null) this.Config_B4 = new OutSensor();
            if (this.Config_B5 == null) this.Config_B5 = new OutSensor();
            if (this.Config_B6 == null) this.Config_B6 = new OutSensor();
            if (this.Config_B7 == null) this.Config_B7 = new OutSensor();
            if (this.Config_B8 == null) this.Config_B8 = new OutSensor();
            if (this.Config_C1 == null) this.Config_C1 = new OutSensor();
            if (this.Config_C2 == null) this.Config_C2 = new OutSensor();
            if (this.Config_C3 == null) this.Config_C3 = new OutSensor();
            if (this.Config_C4 == null) this.Config_C4 = new OutSensor();
            if (this.Config_C5 == null) this.Config_C5 = new OutSensor();
            if (this.Config_C6 == null) this.Config_C6 = new OutSensor();
            if (this.Config_C7 == null) this.Config_C7 = new OutSensor();
            if (this.Config_C8 == null) this.Config_C8 = new OutSensor();
        }
        #endregion
    }
}
