/*
 * Holds the settings of one device wired to a measurement input: general type and offset, analog
 * range and linearization table, digital trigger and frequency scaling, and text and filter
 * values. The constructor and GenerateDefaultValues set the same defaults. Clone builds a new
 * instance from this one, and CopyFrom overwrites this one from another. Both give ChConfig and
 * LineaTable whatever those objects' own Clone methods return, cast with as. Equality is by field
 * values through == and Equals, while GetHashCode keeps the base Object hash.
 */
using System;
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    /// <summary>
    /// Dispositivo ligado as entradas de medida
    /// </summary>
    [Serializable]
    public partial class InSensor
    {
        // -----------------------------------------------
        // tudo
        // -----------------------------------------------
        /// <summary>
        /// Tipo de sensor que eh conectado em cada entrada de medida
        /// </summary>
        public SensorTypeEnum SensorType { get; set; }

        /// <summary>
        /// Starts as MeasureTypeEnum.Nenhum, both in the constructor and in GenerateDefaultValues.
        /// </summary>
        public MeasureTypeEnum MeasureType { get; set; }

        /// <summary>
        /// Defaults to 0.0, and is compared with exact floating-point equality in == and Equals.
        /// </summary>
        public double OffSet { get; set; }

        /// <summary>
        /// ExpandableObjectConverter lets a property grid show the flags object as an expandable
        /// node with its own members.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ChConfigFlagsType ChConfig { get; set; }
        


        // -----------------------------------------------
        // analogico
        // -----------------------------------------------
        public double Maximum { get; set; }

        /// <summary>
        /// Assigned the int literal 0, which converts to 0.0, so the default range is 0.0 to 0.0
        /// together with Maximum.
        /// </summary>
        public double Minimum { get; set; }

        /// <summary>
        /// Replaced by a new InSensorLineaTable on reset and by a Clone result on copy.
        /// </summary>
        public InSensorLineaTable LineaTable { get; set; }

        /// <summary>
        /// Kept apart from the table object and defaults to InSensorLineaTable.IN_SENSOR_SIZE.
        /// </summary>
        public int LineaTableSize { get; set; }

        public int AvrgPoints { get; set; }

        public int DeltaPercentSamples { get; set; }

        // -----------------------------------------------
        // digital
        // -----------------------------------------------
        public double DigitalTriggerHi { get; set; }

        /// <summary>
        /// Defaults to 0.0, the same as DigitalTriggerHi.
        /// </summary>
        public double DigitalTriggerLo { get; set; }

        /// <summary>
        /// Not assigned by the constructor or GenerateDefaultValues, so a new instance holds the
        /// language default 0.0. Clone and CopyFrom copy it, but == and Equals do not compare it.
        /// </summary>
        public double DigitalFrequency { get; set; }

        /// <summary>
        /// FreqMult and FreqDiv both default to 1.0.
        /// </summary>
        public double FreqMult { get; set; }

        public double FreqDiv { get; set; }

        /// <summary>
        /// Defaults to DigitalConfigEnum.An_Level.
        /// </summary>
        public DigitalConfigEnum DigitalConfig { get; set; }

        // -----------------------------------------------
        // default
        // -----------------------------------------------

        public string SensorUnit { get; set; }

        /// <summary>
        /// The three text fields start as String.Empty rather than null.
        /// </summary>
        public string SensorDescription { get; set; }

        public string SensorShortDesc { get; set; }

        /// <summary>
        /// Defaults to 1.
        /// </summary>
        public int SensorDivider { get; set; }


        /// <summary>
        /// Defaults to 50.0, with DigFilterQ at 0.6.
        /// </summary>
        public double DigFilterFc { get; set; }

        public double DigFilterQ { get; set; }

        public double CalibrationConstant { get; set; }

        /// <summary>
        /// Copied by Clone and CopyFrom but left out of == and Equals, so two sensors differing
        /// only here compare equal.
        /// </summary>
        public UInt16 Vago_01 { get; set; }

        /// <summary>
        /// DigitalFrequency is the one property not set here.
        /// </summary>
        public InSensor()
        {
            this.SensorType = SensorTypeEnum.Custom;
            this.MeasureType = MeasureTypeEnum.Nenhum;
            this.OffSet = 0.0;
            this.ChConfig = new ChConfigFlagsType();
            this.Maximum = 0.0;
            this.Minimum = 0;
            this.LineaTable = new InSensorLineaTable();
            this.LineaTableSize = InSensorLineaTable.IN_SENSOR_SIZE;
            this.AvrgPoints = 0;
            this.DeltaPercentSamples = 0;
            this.DigitalTriggerHi = 0.0;
            this.DigitalTriggerLo = 0.0;
            this.FreqMult = 1.0;
            this.FreqDiv = 1.0;
            this.DigitalConfig = DigitalConfigEnum.An_Level;
            this.SensorUnit = String.Empty;
            this.SensorDescription = String.Empty;
            this.SensorShortDesc = String.Empty;
            this.SensorDivider = 1;

            this.DigFilterFc = 50.0;
            this.DigFilterQ = 0.6;

            this.CalibrationConstant = 0.0;
            this.Vago_01 = 0;
        }


        /// <summary>
        /// Returns object, so callers cast the result back to InSensor. The new instance first runs
        /// the constructor, and every default is then overwritten. ChConfig and LineaTable take the
        /// results of their own Clone calls. A result of another type would leave the field null,
        /// because the casts use as. Strings are assigned by reference, which shares nothing
        /// mutable since strings are immutable.
        /// </summary>
        public object Clone()
        {
            InSensor _insensor = new InSensor();
            _insensor.SensorType = this.SensorType;
            _insensor.MeasureType = this.MeasureType;
            _insensor.OffSet = this.OffSet;
            _insensor.ChConfig = this.ChConfig.Clone() as ChConfigFlagsType;
            _insensor.Maximum = this.Maximum;
            _insensor.Minimum = this.Minimum;
            _insensor.LineaTable = this.LineaTable.Clone() as InSensorLineaTable;
            _insensor.LineaTableSize = this.LineaTableSize;
            _insensor.AvrgPoints = this.AvrgPoints;
            _insensor.DeltaPercentSamples = this.DeltaPercentSamples;
            _insensor.DigitalTriggerHi = this.DigitalTriggerHi;
            _insensor.DigitalTriggerLo = this.DigitalTriggerLo;
            _insensor.DigitalFrequency = this.DigitalFrequency;
            _insensor.FreqMult = this.FreqMult;
            _insensor.FreqDiv = this.FreqDiv;
            _insensor.DigitalConfig = this.DigitalConfig;
            _insensor.SensorUnit = this.SensorUnit;
            _insensor.SensorDescription = this.SensorDescription;
            _insensor.SensorShortDesc = this.SensorShortDesc;
            _insensor.SensorDivider = this.SensorDivider;
            _insensor.DigFilterFc = this.DigFilterFc;
            _insensor.DigFilterQ = this.DigFilterQ;
            _insensor.CalibrationConstant = this.CalibrationConstant;
            _insensor.Vago_01 = this.Vago_01;

            return _insensor;
        }


        /// <summary>
        /// Defined as the negation of ==, so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=(InSensor objeto1, InSensor objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Same reference, including both null, gives true. Exactly one null gives false. Otherwise
        /// the fields are compared in order and the first difference returns false. The object
        /// casts make the null tests plain reference checks instead of recursive calls to this
        /// operator. ChConfig and LineaTable are compared with their own types' != operators.
        /// </summary>
        public static bool operator ==(InSensor objeto1, InSensor objeto2)
        {
            if (object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (objeto1.SensorType != objeto2.SensorType) return false;
            if (objeto1.MeasureType != objeto2.MeasureType) return false;
            if (objeto1.OffSet != objeto2.OffSet) return false;
            if (objeto1.ChConfig != objeto2.ChConfig) return false;
            if (objeto1.Maximum != objeto2.Maximum) return false;
            if (objeto1.Minimum != objeto2.Minimum) return false;
            if (objeto1.LineaTable != objeto2.LineaTable) return false;
            if (objeto1.LineaTableSize != objeto2.LineaTableSize) return false;
            if (objeto1.AvrgPoints != objeto2.AvrgPoints) return false;
            if (objeto1.DeltaPercentSamples != objeto2.DeltaPercentSamples) return false;
            if (objeto1.DigitalTriggerHi != objeto2.DigitalTriggerHi) return false;
            if (objeto1.DigitalTriggerLo != objeto2.DigitalTriggerLo) return false;
            if (objeto1.FreqMult != objeto2.FreqMult) return false;
            if (objeto1.FreqDiv != objeto2.FreqDiv) return false;
            if (objeto1.DigitalConfig != objeto2.DigitalConfig) return false;
            if (objeto1.SensorUnit != objeto2.SensorUnit) return false;
            if (objeto1.SensorDescription != objeto2.SensorDescription) return false;
            if (objeto1.SensorShortDesc != objeto2.SensorShortDesc) return false;
            if (objeto1.SensorDivider != objeto2.SensorDivider) return false;
            if (objeto1.DigFilterFc != objeto2.DigFilterFc) return false;
            if (objeto1.DigFilterQ != objeto2.DigFilterQ) return false;
            if (objeto1.CalibrationConstant != objeto2.CalibrationConstant) return false;

            return true;
        }

        /// <summary>
        /// Checks the same fields in the same order as ==, but through each member's Equals. For
        /// doubles this differs: double.NaN.Equals(double.NaN) is true while NaN == NaN is false.
        /// So a sensor whose Maximum is NaN equals a copy of itself here but not under ==. The
        /// argument is cast straight to InSensor.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            else if ((this == null) || (obj == null))
            {
                return false;
            }
            InSensor outroInSensor = (InSensor)obj;

            if (!this.SensorType.Equals(outroInSensor.SensorType)) return false;
            if (!this.MeasureType.Equals(outroInSensor.MeasureType)) return false;
            if (!this.OffSet.Equals(outroInSensor.OffSet)) return false;
            if (!this.ChConfig.Equals(outroInSensor.ChConfig)) return false;
            if (!this.Maximum.Equals(outroInSensor.Maximum)) return false;
            if (!this.Minimum.Equals(outroInSensor.Minimum)) return false;
            if (!this.LineaTable.Equals(outroInSensor.LineaTable)) return false;
            if (!this.LineaTableSize.Equals(outroInSensor.LineaTableSize)) return false;
            if (!this.AvrgPoints.Equals(outroInSensor.AvrgPoints)) return false;
            if (!this.DeltaPercentSamples.Equals(outroInSensor.DeltaPercentSamples)) return false;
            if (!this.DigitalTriggerHi.Equals(outroInSensor.DigitalTriggerHi)) return false;
            if (!this.DigitalTriggerLo.Equals(outroInSensor.DigitalTriggerLo)) return false;
            if (!this.FreqMult.Equals(outroInSensor.FreqMult)) return false;
            if (!this.FreqDiv.Equals(outroInSensor.FreqDiv)) return false;
            if (!this.DigitalConfig.Equals(outroInSensor.DigitalConfig)) return false;
            if (!this.SensorUnit.Equals(outroInSensor.SensorUnit)) return false;
            if (!this.SensorDescription.Equals(outroInSensor.SensorDescription)) return false;
            if (!this.SensorShortDesc.Equals(outroInSensor.SensorShortDesc)) return false;
            if (!this.SensorDivider.Equals(outroInSensor.SensorDivider)) return false;
            if (!this.DigFilterFc.Equals(outroInSensor.DigFilterFc)) return false;
            if (!this.DigFilterQ.Equals(outroInSensor.DigFilterQ)) return false;
            if (!this.CalibrationConstant.Equals(outroInSensor.CalibrationConstant)) return false;

            return true;
        }

        /// <summary>
        /// The base Object hash depends on the instance, not on the fields Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// A default sensor prints MeasureType Nenhum, SensorType Custom, Minimum 0 and Maximum 0,
        /// with LineaTableSize showing the value of InSensorLineaTable.IN_SENSOR_SIZE.
        /// </summary>
        public override string ToString()
        {
            return string.Format("InSensor => MeasureType: {0} | SensorType: {1} | LineaTableSize: {2} | Minimum: {3} | Maximum: {4}",
                                 this.MeasureType, this.SensorType, this.LineaTableSize, this.Minimum, this.Maximum);
        }

        /// <summary>
        /// Overwrites this instance in place, so references already held to it see the new values.
        /// The other sensor must not be null, since its first property read would throw. ChConfig
        /// and LineaTable receive their Clone results, the same as in Clone.
        /// </summary>
        public void CopyFrom(InSensor sensor)
        {
            this.SensorType = sensor.SensorType;
            this.MeasureType = sensor.MeasureType;
            this.OffSet = sensor.OffSet;
            this.ChConfig = sensor.ChConfig.Clone() as ChConfigFlagsType;
            this.Maximum = sensor.Maximum;
            this.Minimum = sensor.Minimum;
            this.LineaTable = sensor.LineaTable.Clone() as InSensorLineaTable;
            this.LineaTableSize = sensor.LineaTableSize;
            this.AvrgPoints = sensor.AvrgPoints;
            this.DeltaPercentSamples = sensor.DeltaPercentSamples;
            this.DigitalTriggerHi = sensor.DigitalTriggerHi;
            this.DigitalTriggerLo = sensor.DigitalTriggerLo;
            this.DigitalFrequency = sensor.DigitalFrequency;
            this.FreqMult = sensor.FreqMult;
            this.FreqDiv = sensor.FreqDiv;
            this.DigitalConfig = sensor.DigitalConfig;
            this.SensorUnit = sensor.SensorUnit;
            this.SensorDescription = sensor.SensorDescription;
            this.SensorShortDesc = sensor.SensorShortDesc;
            this.SensorDivider = sensor.SensorDivider;
            this.DigFilterFc = sensor.DigFilterFc;
            this.DigFilterQ = sensor.DigFilterQ;
            this.CalibrationConstant = sensor.CalibrationConstant;
            this.Vago_01 = sensor.Vago_01;
        }

        /// <summary>
        /// Restores the constructor's defaults on an existing instance without replacing it.
        /// ChConfig and LineaTable become new objects, and any prior references to the old ones
        /// stop affecting this sensor. DigitalFrequency is not touched and keeps its current value.
        /// </summary>
        public void GenerateDefaultValues()
        {
            this.ChConfig = new ChConfigFlagsType();
            this.SensorType = SensorTypeEnum.Custom;
            this.MeasureType = MeasureTypeEnum.Nenhum;
            this.OffSet = 0.0;
            this.ChConfig = new ChConfigFlagsType();
            this.Maximum = 0.0;
            this.Minimum = 0;
            this.LineaTable = new InSensorLineaTable();
            this.LineaTableSize = InSensorLineaTable.IN_SENSOR_SIZE;
            this.AvrgPoints = 0;
            this.DeltaPercentSamples = 0;
            this.DigitalTriggerHi = 0.0;
            this.DigitalTriggerLo = 0.0;
            this.FreqMult = 1.0;
            this.FreqDiv = 1.0;
            this.DigitalConfig = DigitalConfigEnum.An_Level;
            this.SensorUnit = String.Empty;
            this.SensorDescription = String.Empty;
            this.SensorShortDesc = String.Empty;
            this.SensorDivider = 1;

            this.DigFilterFc = 50.0;
            this.DigFilterQ = 0.6;

            this.CalibrationConstant = 0.0;
            this.Vago_01 = 0;
        }
    }
}
