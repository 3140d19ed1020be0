/*
 * Holds fifteen launch-related settings: eight booleans and seven enum selections drawn from five
 * nested enums. The constructor supplies defaults and Clone copies every property into a new
 * instance. ==, != and Equals call two instances equal only when all fifteen values match; the
 * comparisons run in an order that differs from the declaration order but still cover each
 * property once. The class does no cross-checks between properties. For example,
 * ThreeStepInputMode can be set while ThreeStepEnabled is false, and nothing here rejects it. A
 * property added later must go into the constructor, Clone, == and Equals.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType {
    /// <summary>
    /// Makes instances eligible for .NET runtime serialization of the auto-property backing fields.
    /// </summary>
    [Serializable]
    public class LaunchControlFlagsType {
        /// <summary>
        /// ThreeInputModeEnum and TwoInputModeEnum are separate types. A TwoStepInputMode value
        /// cannot be assigned to ThreeStepInputMode without a cast, even where names match, as with
        /// Botao = 0 in both.
        /// </summary>
        public enum ThreeInputModeEnum {
            Botao = 0,
            Automatico = 1,
            GearChange = 2,
        }
        public enum TwoInputModeEnum {
            Botao = 0,
            Velocidade = 1,
            SensorEntrada = 2,
            FT_CAN_20 = 3,
        }
        /// <summary>
        /// One enum is reused by TwoStepRetardAdvancedMode, ThreeStepRetardAdvancedMode and
        /// BurnoutRetardAdvancedMode, so all three offer the same two choices.
        /// </summary>
        public enum LaunchAdvancedModeEnum {
            Simples = 0,
            Avancado = 1,
        }

        public enum LaunchSpeedReferenceModeEnum {
            Roda_Dianteira = 0,
            Roda_Traseira = 1,
        }

        /// <summary>
        /// Only TwoSensorRef uses this enum, and the constructor defaults it to AcimaCal (1), not
        /// to the zero member.
        /// </summary>
        public enum TwoSensorRefEnum {
            AbaixoCal = 0,
            AcimaCal = 1,
        }

        public Boolean TwoStepEnabled { get; set; }
        public Boolean TwoStepEnabledOnStop { get; set; }

        public Boolean TwoStepUseTPS { get; set; }

        public Boolean BurnoutEnabled { get; set; }
        public Boolean BurnoutRPMDisable { get; set; }

        public Boolean ThreeStepEnabled { get; set; }
        public LaunchAdvancedModeEnum TwoStepRetardAdvancedMode { get; set; }
        public TwoSensorRefEnum TwoSensorRef { get; set; }
        public LaunchSpeedReferenceModeEnum TwoStepSpeedReference { get; set; }

        public LaunchAdvancedModeEnum ThreeStepRetardAdvancedMode { get; set; }
        public ThreeInputModeEnum ThreeStepInputMode { get; set; }

        public Boolean ThreeStepUseTPS { get; set; }
        public LaunchAdvancedModeEnum BurnoutRetardAdvancedMode { get; set; }
        public TwoInputModeEnum TwoStepInputMode { get; set; }

        public Boolean TwoStepLockTimeEN { get; set; }
        /// <summary>
        /// TwoStepEnabled = true, TwoSensorRef = AcimaCal and ThreeStepInputMode = Automatico are
        /// the defaults that differ from zero values. A constructed instance therefore differs from
        /// one whose fields were left at their runtime defaults in exactly those three properties.
        /// </summary>
        public LaunchControlFlagsType() {
            // Valores padrao
            TwoStepEnabled = true;
            TwoStepEnabledOnStop = false;
            TwoStepUseTPS = false;
            BurnoutEnabled = false;
            BurnoutRPMDisable = false;
            ThreeStepEnabled = false;
            TwoStepRetardAdvancedMode = LaunchAdvancedModeEnum.Simples;
            TwoSensorRef = TwoSensorRefEnum.AcimaCal;
            TwoStepInputMode = TwoInputModeEnum.Botao;
            TwoStepSpeedReference = LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            ThreeStepRetardAdvancedMode = LaunchAdvancedModeEnum.Simples;
            ThreeStepInputMode = ThreeInputModeEnum.Automatico;
            ThreeStepUseTPS = false;
            BurnoutRetardAdvancedMode = LaunchAdvancedModeEnum.Simples;
            TwoStepLockTimeEN = false;
        }

        /// <summary>
        /// Copies all fifteen properties onto a freshly constructed instance. Each is a bool or an
        /// enum, so later changes to either object do not affect the other. The method returns
        /// object, so callers cast.
        /// </summary>
        public object Clone() {

            LaunchControlFlagsType clone = new LaunchControlFlagsType();
            clone.TwoStepEnabled = this.TwoStepEnabled;
            clone.TwoStepEnabledOnStop = this.TwoStepEnabledOnStop;
            clone.TwoStepUseTPS = this.TwoStepUseTPS;
            clone.BurnoutEnabled = this.BurnoutEnabled;
            clone.BurnoutRPMDisable = this.BurnoutRPMDisable;
            clone.ThreeStepEnabled = this.ThreeStepEnabled;
            clone.TwoStepRetardAdvancedMode = this.TwoStepRetardAdvancedMode;
            clone.TwoSensorRef = this.TwoSensorRef;
            clone.TwoStepInputMode = this.TwoStepInputMode;
            clone.TwoStepSpeedReference = this.TwoStepSpeedReference;
            clone.ThreeStepRetardAdvancedMode = this.ThreeStepRetardAdvancedMode;
            clone.ThreeStepInputMode = this.ThreeStepInputMode;
            clone.ThreeStepUseTPS = this.ThreeStepUseTPS;
            clone.BurnoutRetardAdvancedMode = this.BurnoutRetardAdvancedMode;
            clone.TwoStepLockTimeEN = this.TwoStepLockTimeEN;

            return clone;
        }

        /// <summary>
        /// Calls == with both operands typed as LaunchControlFlagsType, so it uses the overload
        /// below and is always its negation.
        /// </summary>
        public static Boolean operator !=(LaunchControlFlagsType objeto1, LaunchControlFlagsType objeto2) {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Two instances are equal when they are the same reference or when all fifteen properties
        /// match.
        /// </summary>
        public static Boolean operator ==(LaunchControlFlagsType objeto1, LaunchControlFlagsType objeto2) {
            // Casting to Object forces the built-in reference comparison, which avoids a recursive
            // call to this operator. Two nulls return true here.
            if (objeto1 == (Object)objeto2) {
                return true;
            }

            // One null operand and one non-null operand are never equal. The casts again keep
            // these tests off the overload.
            if ((Object)objeto1 == null || (Object)objeto2 == null) {
                return false;
            }

            // Example: instances differing only in TwoSensorRef pass thirteen checks and fail at
            // the fourteenth, since the checks follow this order rather than the declaration
            // order.
            if (objeto1.TwoStepEnabled != objeto2.TwoStepEnabled) return false;
            if (objeto1.TwoStepEnabledOnStop != objeto2.TwoStepEnabledOnStop) return false;
            if (objeto1.TwoStepUseTPS != objeto2.TwoStepUseTPS) return false;
            if (objeto1.BurnoutEnabled != objeto2.BurnoutEnabled) return false;
            if (objeto1.BurnoutRPMDisable != objeto2.BurnoutRPMDisable) return false;
            if (objeto1.ThreeStepEnabled != objeto2.ThreeStepEnabled) return false;
            if (objeto1.TwoStepRetardAdvancedMode != objeto2.TwoStepRetardAdvancedMode) return false;
            if (objeto1.ThreeStepRetardAdvancedMode != objeto2.ThreeStepRetardAdvancedMode) return false;
            if (objeto1.ThreeStepInputMode != objeto2.ThreeStepInputMode) return false;
            if (objeto1.ThreeStepUseTPS != objeto2.ThreeStepUseTPS) return false;
            if (objeto1.BurnoutRetardAdvancedMode != objeto2.BurnoutRetardAdvancedMode) return false;
            if (objeto1.TwoStepInputMode != objeto2.TwoStepInputMode) return false;
            if (objeto1.TwoStepSpeedReference != objeto2.TwoStepSpeedReference) return false;
            if (objeto1.TwoSensorRef != objeto2.TwoSensorRef) return false;
            if (objeto1.TwoStepLockTimeEN != objeto2.TwoStepLockTimeEN) return false;

            return true;
        }

        /// <summary>
        /// Runs the same fifteen comparisons as ==, in the same order, for callers using
        /// Object.Equals or collections.
        /// </summary>
        public override bool Equals(object obj) {
            // Checagem direta de referencia
            if (this == obj) {
                return true;
            }

            // A null obj casts to null and gives false below. A non-null obj of another type
            // throws InvalidCastException at this cast.
            LaunchControlFlagsType objeto2 = (LaunchControlFlagsType)obj;

            if ((Object)this == null || (Object)objeto2 == null) {
                return false;
            }

            if (!this.TwoStepEnabled.Equals(objeto2.TwoStepEnabled)) return false;
            if (!this.TwoStepEnabledOnStop.Equals(objeto2.TwoStepEnabledOnStop)) return false;
            if (!this.TwoStepUseTPS.Equals(objeto2.TwoStepUseTPS)) return false;
            if (!this.BurnoutEnabled.Equals(objeto2.BurnoutEnabled)) return false;
            if (!this.BurnoutRPMDisable.Equals(objeto2.BurnoutRPMDisable)) return false;
            if (!this.ThreeStepEnabled.Equals(objeto2.ThreeStepEnabled)) return false;
            if (!this.TwoStepRetardAdvancedMode.Equals(objeto2.TwoStepRetardAdvancedMode)) return false;
            if (!this.ThreeStepRetardAdvancedMode.Equals(objeto2.ThreeStepRetardAdvancedMode)) return false;
            if (!this.ThreeStepInputMode.Equals(objeto2.ThreeStepInputMode)) return false;
            if (!this.ThreeStepUseTPS.Equals(objeto2.ThreeStepUseTPS)) return false;
            if (!this.BurnoutRetardAdvancedMode.Equals(objeto2.BurnoutRetardAdvancedMode)) return false;
            if (!this.TwoStepInputMode.Equals(objeto2.TwoStepInputMode)) return false;
            if (!this.TwoStepSpeedReference.Equals(objeto2.TwoStepSpeedReference)) return false;
            if (!this.TwoSensorRef.Equals(objeto2.TwoSensorRef)) return false;
            if (!this.TwoStepLockTimeEN.Equals(objeto2.TwoStepLockTimeEN)) return false;

            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
