/*
 * Holds thirteen throttle and pedal settings: eight enum selections from seven nested enums and
 * five booleans. The constructor sets defaults, Clone copies all thirteen into a new instance, and
 * ==, != and Equals compare them one by one. Every property is a value type, so a clone is
 * independent of its source. Reference identity and nulls are decided before any property is read.
 * A property added later has to be added to the constructor, Clone, == and Equals, or it will not
 * survive a copy or affect equality.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType {
    /// <summary>
    /// Makes instances eligible for .NET runtime serialization of the auto-property backing fields.
    /// </summary>
    [Serializable]
    public class ThrottleEtcFlagsType {
        /// <summary>
        /// TpsType defaults to TPS (1). The zero member Nenhum therefore only appears when assigned
        /// explicitly or when a field is left at its runtime default.
        /// </summary>
        public enum TpsTypeEnum {
            Nenhum = 0,
            TPS = 1,
            ETPS = 2,
            Twin_ETPS = 3
        }
        public enum ThrottleSpeedEnum {
            Normal = 0,
            Rapido = 1,
            Suave = 2,
            NormalQuente = 3,
            RapidoQuente = 4,
            Custom = 5
        }
        /// <summary>
        /// ThrottleTypeEnum and PedalTypeEnum have the same member names and values but are
        /// separate types. Throttle_1_Type and Throttle_2_Type share ThrottleTypeEnum while
        /// PedalType uses the other, so moving a value between them needs a cast.
        /// </summary>
        public enum ThrottleTypeEnum {
            TwoReferences = 0,
            OneReference = 1,
        }

        public enum PedalTypeEnum {
            TwoReferences = 0,
            OneReference = 1,
        }

        public enum PedalModeEnum {
            Linear = 0,
            Progressivo = 1,
            Agressivo = 2,
            Custom = 3,
            CustomGearRPM = 4,
        }

        public enum ThrottleInputModeEnum {
            Analog = 0,
            SENT = 1,
            Analog_Sent = 2,
            Sent_Analog = 3,
        }
        public enum ThrottleSENTModelEnum {
            GM_1 = 0,
            FORD_1 = 1,
        }

        public TpsTypeEnum TpsType { get; set; }

        public ThrottleSpeedEnum ThrottleSpeed { get; set; }

        public PedalModeEnum PedalMode { get; set; }

        public Boolean PedalCalibrated { get; set; }

        public PedalTypeEnum PedalType { get; set; }

        /// <summary>
        /// The _1 and _2 properties form parallel pairs for type, calibration and wire inversion.
        /// Each member of a pair is set, copied and compared independently.
        /// </summary>
        public ThrottleTypeEnum Throttle_1_Type { get; set; }

        public ThrottleTypeEnum Throttle_2_Type { get; set; }

        public Boolean Throttle_1_Calibrated { get; set; }

        public Boolean Throttle_2_Calibrated { get; set; }

        public Boolean Motor_1_WireInverted { get; set; }

        public Boolean Motor_2_WireInverted { get; set; }

        public ThrottleInputModeEnum ThrottleInputMode { get; set; }
        public ThrottleSENTModelEnum ThrottleSENTModel { get; set; }

        /// <summary>
        /// Every property except TpsType starts at its zero member or false, so all calibration
        /// flags begin false on a new instance.
        /// </summary>
        public ThrottleEtcFlagsType() {
            // Valores padrao
            TpsType = TpsTypeEnum.TPS;
            ThrottleSpeed = ThrottleSpeedEnum.Normal;
            PedalMode = PedalModeEnum.Linear;
            PedalCalibrated = false;
            PedalType = PedalTypeEnum.TwoReferences;
            Throttle_1_Type = ThrottleTypeEnum.TwoReferences;
            Throttle_2_Type = ThrottleTypeEnum.TwoReferences;
            Throttle_1_Calibrated = false;
            Throttle_2_Calibrated = false;
            Motor_1_WireInverted = false;
            Motor_2_WireInverted = false;
            ThrottleInputMode = ThrottleInputModeEnum.Analog;
            ThrottleSENTModel = ThrottleSENTModelEnum.GM_1;
        }
        /// <summary>
        /// Copies all thirteen properties into a freshly constructed instance, so constructor
        /// defaults never leak into the copy. The method returns object, so callers cast it.
        /// </summary>
        public object Clone() {

            ThrottleEtcFlagsType clone = new ThrottleEtcFlagsType();

            clone.TpsType = this.TpsType;
            clone.ThrottleSpeed = this.ThrottleSpeed;
            clone.PedalMode = this.PedalMode;
            clone.PedalCalibrated = this.PedalCalibrated;
            clone.PedalType = this.PedalType;
            clone.Throttle_1_Type = this.Throttle_1_Type;
            clone.Throttle_2_Type = this.Throttle_2_Type;
            clone.Throttle_1_Calibrated = this.Throttle_1_Calibrated;
            clone.Throttle_2_Calibrated = this.Throttle_2_Calibrated;
            clone.Motor_1_WireInverted = this.Motor_1_WireInverted;
            clone.Motor_2_WireInverted = this.Motor_2_WireInverted;
            clone.ThrottleInputMode = this.ThrottleInputMode;
            clone.ThrottleSENTModel = this.ThrottleSENTModel;

            return clone;
        }

        /// <summary>
        /// Uses the == overload below with typed operands, so it is always its exact negation.
        /// </summary>
        public static Boolean operator !=(ThrottleEtcFlagsType objeto1, ThrottleEtcFlagsType objeto2) {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Value equality: the same reference, or all thirteen properties equal. A single null
        /// operand yields false.
        /// </summary>
        public static Boolean operator ==(ThrottleEtcFlagsType objeto1, ThrottleEtcFlagsType objeto2) {
            // Casting to Object makes this a reference comparison, which avoids recursion into
            // this operator. Two nulls are equal here.
            if (objeto1 == (Object)objeto2) {
                return true;
            }

            // The casts keep these null tests on reference comparison. Reaching the property
            // checks guarantees both operands are non-null.
            if ((Object)objeto1 == null || (Object)objeto2 == null) {
                return false;
            }

            // Example: a default instance and its clone with Throttle_2_Calibrated set true pass
            // eight checks and return false at the ninth.
            if (objeto1.TpsType != objeto2.TpsType) return false;
            if (objeto1.ThrottleSpeed != objeto2.ThrottleSpeed) return false;
            if (objeto1.PedalMode != objeto2.PedalMode) return false;
            if (objeto1.PedalCalibrated != objeto2.PedalCalibrated) return false;
            if (objeto1.PedalType != objeto2.PedalType) return false;
            if (objeto1.Throttle_1_Type != objeto2.Throttle_1_Type) return false;
            if (objeto1.Throttle_2_Type != objeto2.Throttle_2_Type) return false;
            if (objeto1.Throttle_1_Calibrated != objeto2.Throttle_1_Calibrated) return false;
            if (objeto1.Throttle_2_Calibrated != objeto2.Throttle_2_Calibrated) return false;
            if (objeto1.Motor_1_WireInverted != objeto2.Motor_1_WireInverted) return false;
            if (objeto1.Motor_2_WireInverted != objeto2.Motor_2_WireInverted) return false;
            if (objeto1.ThrottleInputMode != objeto2.ThrottleInputMode) return false;
            if (objeto1.ThrottleSENTModel != objeto2.ThrottleSENTModel) return false;

            return true;
        }

        /// <summary>
        /// Runs the same thirteen comparisons as ==, reached through the object signature used by
        /// collections and Object.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            // Checagem direta de referencia
            if (this == obj) {
                return true;
            }

            // A null obj casts to null and yields false below. A non-null object of another type
            // throws InvalidCastException here.
            ThrottleEtcFlagsType objeto2 = (ThrottleEtcFlagsType)obj;

            if ((Object)this == null || (Object)objeto2 == null) {
                return false;
            }

            if (!this.TpsType.Equals(objeto2.TpsType)) return false;
            if (!this.ThrottleSpeed.Equals(objeto2.ThrottleSpeed)) return false;
            if (!this.PedalMode.Equals(objeto2.PedalMode)) return false;
            if (!this.PedalCalibrated.Equals(objeto2.PedalCalibrated)) return false;
            if (!this.PedalType.Equals(objeto2.PedalType)) return false;
            if (!this.Throttle_1_Type.Equals(objeto2.Throttle_1_Type)) return false;
            if (!this.Throttle_2_Type.Equals(objeto2.Throttle_2_Type)) return false;
            if (!this.Throttle_1_Calibrated.Equals(objeto2.Throttle_1_Calibrated)) return false;
            if (!this.Throttle_2_Calibrated.Equals(objeto2.Throttle_2_Calibrated)) return false;
            if (!this.Motor_1_WireInverted.Equals(objeto2.Motor_1_WireInverted)) return false;
            if (!this.Motor_2_WireInverted.Equals(objeto2.Motor_2_WireInverted)) return false;
            if (!this.ThrottleInputMode.Equals(objeto2.ThrottleInputMode)) return false;
            if (!this.ThrottleSENTModel.Equals(objeto2.ThrottleSENTModel)) return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
