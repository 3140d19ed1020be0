using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {
        /// <summary>
        /// Builds the whole configuration block in one fixed field order, and the controller reads
        /// it by position. Inserting, removing, reordering or resizing any field shifts every field
        /// after it. Each Convert.ToInt16 adds one 16-bit word. Each Convert.ToByte adds one byte.
        /// The flag and table helpers add blocks whose sizes are set by those helpers.
        /// </summary>
        ByteArray ConfigGetBuffer()
        {
            ByteArray ba = new ByteArray();
            double factor = 0;
            double factorB = 0;

            // The engine flags block comes first. The controller locates every later field by
            // offset from the start of this block.
            ba.Add(this.EngineFlags_GetBuffer());
            ba.Add(this.InjAngleTable_GetBuffer());
            // Fixed-point fields are sent as value / factor, rounded by Convert.ToInt16 to the
            // nearest integer, with ties going to even. For example, 0.25 ms / 0.01 gives 25.
            // Rounding also absorbs binary error: 0.07 / 0.01 evaluates to 7.000000000000001 and
            // is still sent as 7.
            ba.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01)); // RotaryTimeSplit: Unit [millisecond], Min [0], Max [0.65535], Factor [0.01]
            // Every Convert.ToInt16 throws OverflowException when the value, after scaling, falls
            // outside -32768..32767. One bad field stops the whole buffer, and nothing is
            // returned.
            ba.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM)); // HardCutRPM: Unit [rpm], Min [0], Max [65535], Factor
            ba.Add(this.IgnAngleTable_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.NoCilindros)); // NoCilindros: Unit [], Min [2], Max [12], Factor
            // The enum is sent through Convert.ToUInt16, so its numeric value must be in 0..65535.
            // A negative underlying value throws OverflowException.
            ba.Add(Convert.ToUInt16(Ajuste.Config.WheelType)); // WheelType: Unit [], Min [WheelType.ByTeeth], Max [WheelType.Reserved1], Factor
            ba.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth)); // WheelTeeth: Unit [], Min [2], Max [360], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GapTeeth)); // GapTeeth: Unit [], Min [1], Max [359], Factor
            // Degrees at factor 0.1, so 12.5 degrees becomes 125. The sendable range is
            // -3276.8..3276.7 degrees.
            ba.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1)); // AdditionalToothAngle: Unit [degrees], Min [360], Max [360], Factor [0.1]
            // At factor 0.001, the largest value that can be sent is 32.767. For example, a
            // GapThreshold of 1.5 becomes 1500.
            ba.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001)); // GapThreshold: Unit [], Min [1], Max [4], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1)); // TeethOneAlignment: Unit [degrees], Min [0], Max [360], Factor [0.1]
            ba.Add(this.WheelGapTable_GetBuffer());
            ba.Add(this.EditionModeFlags_GetBuffer());
            // The value is divided by 0.001 before conversion, so only 32.767 or less fits in
            // Int16. For example, 20.5 kPa becomes 20500.
            ba.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001)); // MaxPress: Unit [kilopascal], Min [50], Max [65.535], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.MaxRPM)); // MaxRPM: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.StartRPM)); // StartRPM: Unit [rpm], Min [0], Max [1000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM)); // TwoStepCutRPM: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1)); // TwoStepTPSRetard: Unit [degrees], Min [0], Max [360], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1)); // TwoStepIgnDeg: Unit [degrees], Min [0], Max [360], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1)); // TwoStepEnrich: Unit [%], Min [0], Max [360], Factor [0.1]
            ba.Add(this.LaunchControlFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum)); // BankAOutNum: Unit [], Min [6], Max [8], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum)); // BankBOutNum: Unit [], Min [0], Max [10], Factor

            // One word per element, so the length of FiringOrder sets how many words are sent here
            // and moves every field after it. An empty array sends nothing. A null array throws.
            for (int j = 0; j < Ajuste.Config.FiringOrder.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[j])); // FiringOrder: Unit [], Min [0], Max [0], Factor
            ba.Add(this.ThrottleEtcFlags_GetBuffer());
            // ETC_MaxTpsOpen at factor 0.1, so 85.0 becomes 850.
            ba.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1)); // ETC_MaxTpsOpen: Unit [], Min [20], Max [500], Factor [0.1]
            // The PID gains are sent unscaled. Values with a fraction are rounded to the nearest
            // integer, ties to even, so 2.5 becomes 2.
            ba.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP)); // ETC_1_KP: Unit [], Min [0], Max [65535], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI)); // ETC_1_KI: Unit [], Min [-32768], Max [32767], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD)); // ETC_1_KD: Unit [], Min [-32768], Max [32767], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ETC_Code)); // ETC_Code: Unit [], Min [0], Max [65535], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP)); // ETC_2_KP: Unit [], Min [0], Max [65535], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI)); // ETC_2_KI: Unit [], Min [-32768], Max [32767], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD)); // ETC_2_KD: Unit [], Min [-32768], Max [32767], Factor
            // The raw sensor calibration values are sent unscaled, one word each. The Max and Min
            // of each channel are kept in this pairing order.
            ba.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax)); // Borb1AMax: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin)); // Borb1AMin: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax)); // Borb1BMax: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin)); // Borb1BMin: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax)); // Borb2AMax: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin)); // Borb2AMin: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax)); // Borb2BMax: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin)); // Borb2BMin: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.PedalAMax)); // PedalAMax: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.PedalAMin)); // PedalAMin: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.PedalBMax)); // PedalBMax: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.PedalBMin)); // PedalBMin: Unit [raw], Min [0], Max [4096], Factor
            ba.Add(this.IdleFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.MaxStep)); // MaxStep: Unit [], Min [50], Max [250], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency)); // IdlePWMFrequency: Unit [Hz], Min [50], Max [220], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel)); // IdleReactionLevel: Unit [], Min [0], Max [3], Factor
            // IdleIgnMax at factor 0.1, so 15.0 degrees becomes 150.
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1)); // IdleIgnMax: Unit [degree], Min [0], Max [3600], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1)); // IdleIgnMin: Unit [degree], Min [0], Max [3600], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1)); // FastInjDeltaMaxTps_0: Unit [percentage], Min [0], Max [3500], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1)); // FastInjDeltaMaxTps_50: Unit [percentage], Min [0], Max [3500], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1)); // FastInjColdPercent: Unit [percentage], Min [0], Max [3500], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1)); // StartUpIgnition: Unit [degrees], Min [0], Max [3600], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1)); // StartUpInjectionTpsMax: Unit [percentage], Min [0], Max [1500], Factor [0.1]
            // Injector dead time at factor 0.001, so 0.85 ms becomes 850. The largest value that
            // fits is 32.767 ms.
            ba.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001)); // InjDeadTime_A: Unit [ms], Min [0], Max [65.535], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001)); // InjDeadTime_B: Unit [ms], Min [0], Max [65.535], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM)); // GearChangeOutRPM: Unit [], Min [], Max [], Factor
            ba.Add(this.AuxOutFlags_GetBuffer());
            // Temperatures at factor 0.1, so negative values stay signed. For example, -5.0 °C
            // becomes -50.
            ba.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1)); // EletroHiTemp_1: Unit [°C], Min [-360], Max [2400], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1)); // EletroLoTemp_1: Unit [°C], Min [-360], Max [2400], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1)); // EletroFuelComp_1: Unit [percentage], Min [-100], Max [100], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1)); // EletroHiTemp_2: Unit [°C], Min [-360], Max [2400], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1)); // EletroLoTemp_2: Unit [°C], Min [-360], Max [2400], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1)); // EletroFuelComp_2: Unit [percentage], Min [-100], Max [100], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001)); // MapOutputHi: Unit [kilopascal], Min [10], Max [65.535], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001)); // MapOutputLo: Unit [kilopascal], Min [10], Max [65.535], Factor [0.001]
            // Convert.ToByte adds a single byte and throws OverflowException outside 0..255. This
            // field and the next three make up four consecutive bytes, not words.
            ba.Add(Convert.ToByte(Ajuste.Config.WheelBias)); // WheelBias: Unit [degrees], Min [0], Max [720], Factor
            ba.Add(Convert.ToByte(Ajuste.Config.WheelPeak)); // WheelPeak: Unit [degrees], Min [0], Max [720], Factor
            ba.Add(Convert.ToByte(Ajuste.Config.CamBias)); // CamBias: Unit [degrees], Min [0], Max [720], Factor
            ba.Add(Convert.ToByte(Ajuste.Config.CamPeak)); // CamPeak: Unit [degrees], Min [0], Max [720], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001)); // InjCylTrim_LoMap: Unit [ms], Min [0], Max [65.535], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001)); // InjCylTrim_HiMap: Unit [ms], Min [0], Max [65.535], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1)); // AC_DeligarAcimaDe_TPS: Unit [percentage], Min [0], Max [3500], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM)); // AC_DeligarAbaixoDe_RPM: Unit [], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM)); // AC_DeligarAcimaDe_RPM: Unit [], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1)); // AC_Enrich: Unit [degree], Min [0], Max [3600], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.AC_Delay)); // AC_Delay: Unit [], Min [0], Max [65535], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM)); // VTEC_AcionarAbaixoDe_RPM: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM)); // VTEC_AcionarAcimaDe_RPM: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1)); // Boost_TpsOut_0: Unit [percentage], Min [-100], Max [3500], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1)); // Boost_TpsOut_100: Unit [percentage], Min [-100], Max [3500], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM)); // Boost_PWM: Unit [percentage], Min [0], Max [100], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM)); // TwoStepCutLag_RPM: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM)); // CutOff_RPM: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1)); // CutOff_Delay: Unit [s], Min [0], Max [25], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1)); // Nitro_TpsOut_0: Unit [percentage], Min [-100], Max [3500], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1)); // Nitro_TpsOut_100: Unit [percentage], Min [-100], Max [3500], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM)); // Nitro_PWM: Unit [percentage], Min [0], Max [100], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1)); // Nitro_TempMin: Unit [°C], Min [-360], Max [2400], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM)); // Burnout_CutRPM: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM)); // Burnout_LimitRPM: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1)); // Burnout_IgnDeg: Unit [degrees], Min [0], Max [360], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1)); // Burnout_Enrich: Unit [percentage], Min [-100], Max [100], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM)); // Burnout_DisableRPM: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit)); // SecureRPMLimit: Unit [rpm], Min [0], Max [25000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1)); // BOOST_IncreaseButtonValue: Unit [percentage], Min [0], Max [100], Factor [0.1]
            // The alert flags block comes between the SecureRPMLimit group and the idle reference
            // fields. Its position must stay fixed.
            ba.Add(this.AlertasFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1)); // IdlePositionReference: Unit [degrees], Min [0], Max [360], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1)); // IdleLoadPosComp: Unit [degrees], Min [0], Max [360], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp)); // IdleLoadRPMComp: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1)); // IdleLoadAdvanceComp: Unit [degrees], Min [0], Max [360], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP)); // IdlePID_KP: Unit [], Min [], Max [32767], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI)); // IdlePID_KI: Unit [], Min [], Max [32767], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD)); // IdlePID_KD: Unit [], Min [], Max [32767], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate)); // IdleTargetAproachRate: Unit [], Min [], Max [255], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand)); // IdleRPMDeadBand: Unit [], Min [], Max [255], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm)); // IdleMaxDeltaTargetRpm: Unit [], Min [], Max [255], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm)); // IdleBoundaryCtrlRpm: Unit [], Min [], Max [65535], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1)); // AuxOutIdleStartUp: Unit [percentage], Min [-100], Max [100], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1)); // AuxOutIdleTemp: Unit [percentage], Min [-100], Max [100], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM)); // AuxOutIdleRPM: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry)); // AuxOutIdleRPMRetry: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1)); // AuxOutIdleEnrich: Unit [percentage], Min [-100], Max [100], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed)); // IdleControlSpeed: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1)); // IdleEletro1LoadComp: Unit [percentage], Min [0], Max [100], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1)); // IdleEletro2LoadComp: Unit [percentage], Min [0], Max [100], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1)); // IgnSystemDelay: Unit [degrees], Min [0], Max [100], Factor [0.1]
            ba.Add(this.WheelFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths)); // WheelFrontTeeths: Unit [], Min [0], Max [65535], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth)); // WheelFrontWidth: Unit [], Min [0], Max [65535], Factor
            // WheelFrontHeight at factor 0.1, so the value must not exceed 3276.7 before scaling.
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1)); // WheelFrontHeight: Unit [percentage], Min [0], Max [50000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1)); // WheelFrontRim: Unit [], Min [0], Max [5000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1)); // WheelFrontSlickHeight: Unit [percentage], Min [0], Max [50000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths)); // WheelRearTeeths: Unit [], Min [0], Max [65535], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth)); // WheelRearWidth: Unit [], Min [0], Max [65535], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1)); // WheelRearHeight: Unit [percentage], Min [0], Max [50000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1)); // WheelRearRim: Unit [], Min [0], Max [5000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1)); // WheelRearSlickHeight: Unit [percentage], Min [0], Max [50000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths)); // DriveShaftTeeths: Unit [], Min [1], Max [36], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde)); // Boost1BladeQtde: Unit [], Min [1], Max [10], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider)); // Boost1RPMDivider: Unit [], Min [1], Max [100], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde)); // Boost2BladeQtde: Unit [], Min [1], Max [10], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider)); // Boost2RPMDivider: Unit [], Min [1], Max [100], Factor
            // DriveShaftRatio at factor 0.01, so 3.73 becomes 373. Only ratios up to 327.67 fit.
            ba.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01)); // DriveShaftRatio: Unit [], Min [0], Max [650.49600], Factor [0.01]
            ba.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth)); // DriveShaftWheelWidth: Unit [], Min [500], Max [650], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1)); // DriveShaftWheelHeight: Unit [percentage], Min [400], Max [1000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1)); // DriveShaftWheelRim: Unit [], Min [100], Max [240], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1)); // DriveShaftWheelSlickHeight: Unit [percentage], Min [500], Max [1000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths)); // InputShaftTeeths: Unit [], Min [100], Max [240], Factor
            // The length of GearRPMDrop sets how many words are sent. Changing the gear count
            // moves every field after this one.
            for (int j = 0; j < Ajuste.Config.GearRPMDrop.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[j])); // GearRPMDrop: Unit [], Min [0], Max [0], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01)); // GearChangeDelay: Unit [s], Min [0], Max [3], Factor [0.01]
            ba.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01)); // GearLaunchDelay: Unit [s], Min [0], Max [5], Factor [0.01]
            // Each ratio is sent at factor 0.01, so a ratio of 2.85 becomes 285.
            for (int j = 0; j < Ajuste.Config.GearSpeedRatio.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[j] / 0.01)); // GearSpeedRatio: Unit [], Min [0], Max [10], Factor [0.01]
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1)); // GearChangeRetardTPS: Unit [percentage], Min [-100], Max [100], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1)); // IgnMaxTiming: Unit [degrees], Min [0], Max [360], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1)); // IgnMinTiming: Unit [degrees], Min [-36], Max [360], Factor [0.1]
            // The gear ramp tables sit between the ignition timing limits and the three-step
            // fields. Their size must match what the controller expects at this offset.
            ba.Add(this.GearRamps_GetBuffer());
            // ThreeStepStartPress at factor 0.001, so only values up to 32.767 fit.
            ba.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001)); // ThreeStepStartPress: Unit [kilopascal], Min [50], Max [300], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM)); // ThreeStepCutRPM: Unit [], Min [-32768], Max [32768], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearQtde)); // GearQtde: Unit [], Min [-32768], Max [32768], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM)); // ThreeStepCutLag_RPM: Unit [], Min [-32768], Max [32768], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1)); // ThreeStepTPSRetard: Unit [degree], Min [0], Max [3600], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1)); // ThreeStepIgnDeg: Unit [degree], Min [0], Max [3600], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1)); // ThreeStepEnrich: Unit [percentage], Min [0], Max [3600], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity)); // TwoStepStartVelocity: Unit [km / h], Min [0], Max [999], Factor
            // Voltage levels at factor 0.01, so 2.45 V becomes 245. There is one word per element
            // of the array.
            for (int j = 0; j < Ajuste.Config.GearAnalogLevels.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[j] / 0.01)); // GearAnalogLevels: Unit [volts], Min [0], Max [20.47], Factor [0.01]
            // Single bytes again, limited to 0..255.
            ba.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo)); // WheelPeakLo: Unit [degrees], Min [0], Max [720], Factor
            ba.Add(Convert.ToByte(Ajuste.Config.CamPeakLo)); // CamPeakLo: Unit [degrees], Min [0], Max [720], Factor
            // One word per gear entry. The array length moves the later fields.
            for (int j = 0; j < Ajuste.Config.ShiftAlertOutRpmGear.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[j])); // ShiftAlertOutRpmGear: Unit [], Min [0], Max [0], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01)); // ShiftAlertOutFirstGearTime: Unit [s], Min [0], Max [0], Factor [0.01]
            ba.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages)); // ProNitro_Stages: Unit [], Min [2], Max [8], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1)); // LambdaClosedLoop_Temp: Unit [°C], Min [0], Max [2000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1)); // LambdaClosedLoop_KP: Unit [percentage], Min [0], Max [5000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1)); // LambdaClosedLoop_KI: Unit [percentage], Min [0], Max [5000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1)); // LambdaClosedLoop_KD: Unit [percentage], Min [0], Max [5000], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001)); // LambdaClosedLoop_CutTarget: Unit [lambda], Min [700], Max [2000], Factor [0.001]
            // Both factors are reset to 1 here, so any setting other than 1 or 2 falls back to
            // sending the value unscaled.
            factor = 1;
            factorB = 1;
            // The decimal-places setting picks the scale for bank A total flow. A setting of 2
            // gives x100, 1 gives x10, and any other value keeps x1. For example, 12.34 l/h with a
            // setting of 2 is sent as 1234. This multiplies rather than divides, unlike the fixed
            // factors elsewhere, so the controller has to read the same setting to undo it.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                factor = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                factor = 10;
            // Bank B uses its own decimal-places setting, independent of bank A. One bank can be
            // sent at x100 while the other is at x1.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                factorB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                factorB = 10;
            // The scaled flow must still fit in Int16. At x100, the largest flow that can be sent
            // is 327.67 l/h. Anything larger throws OverflowException.
            ba.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * factor)); // InjBankA_TotalFlow: Unit [l / h], Min [0], Max [0], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * factorB)); // InjBankB_TotalFlow: Unit [l / h], Min [0], Max [0], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime)); // LambdaClosedLoop_LoopTime: Unit [], Min [1], Max [1000], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf)); // LambdaClosedLoop_RpmInf: Unit [rpm], Min [], Max [65535], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup)); // LambdaClosedLoop_RpmSup: Unit [rpm], Min [], Max [65535], Factor

            ba.Add(Convert.ToInt16(Ajuste.Config.FuelType)); // FuelType [gasolina, etanol]
            ba.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM)); // ShiftAlertRPM: Unit [], Min [], Max [], Factor
            // The length of ShiftAlertRpmGear sets how many words follow ShiftAlertRPM.
            for (int j = 0; j < Ajuste.Config.ShiftAlertRpmGear.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[j]));    // ShiftAlertRpmGear: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider)); // LambdaClosedLoop_RangeDivider: Unit [], Min [], Max [], Factor
            // Sent at factor 0.001, not 0.1 like the other percentages here. For example, 1.5
            // becomes 1500.
            ba.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001)); // LambdaClosedLoop_TpsIdleTarget: Unit [percentage], Min [], Max [], Factor
            // Sent through Convert.ToUInt16, so negative values throw.
            ba.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor)); // TwoStepSensor: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue)); // TwoStepSensorValue: Unit [], Min [], Max [], Factor
            ba.Add(this.ProNitroFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1)); // ProNitroTpsOnAbove: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1)); // ProNitroTpsOffBelow: Unit [percentage], Min [], Max [], Factor
            // Stage delays at factor 0.01 seconds, so 0.35 s becomes 35. The injection delays all
            // come before the ignition delays.
            for (int j = 0; j < Ajuste.Config.ProNitroInjStagesDelay.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[j] / 0.01));    // ProNitroInjStagesDelay: Unit [s], Min [], Max [], Factor
            // Same 0.01 scaling as the injection stage delays. The array length sets the word
            // count.
            for (int j = 0; j < Ajuste.Config.ProNitroIgnStagesDelay.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[j] / 0.01));    // ProNitroIgnStagesDelay: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1)); // IdlePositionReferenceHot: Unit [degrees], Min [0], Max [360], Factor [0.1]
            // The second aux output flags block is sent here. The same object supplies the
            // decimal-places settings used earlier for the fuel flow scale.
            ba.Add(this.AuxOutFlags2_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01)); // GearRpmDropTimeout: Unit [s], Min [0], Max [655.35], Factor [0.01]
            ba.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01)); // TimeBasedOutput_Time: Unit [s], Min [0], Max [655.35], Factor [0.01]
            ba.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01)); // TimeBasedOutput_Pulse: Unit [s], Min [0], Max [655.35], Factor [0.01]
            ba.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM)); // TimeBasedOutput_RPM: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1)); // TimeBasedOutput_TPS: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft)); // TimeBasedOutput_DriveShaft: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed)); // TimeBasedOutput_Speed: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM)); // MapOutput_RPM: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1)); // MapOutput_TPS: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1)); // Nitro2StepPWM: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1)); // Boost2StepPWM: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1)); // GearChangeTpsEnrich: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1)); // Nitro2StepEnrich: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1)); // Nitro2StepRetard: Unit [degrees], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin)); // NitroRpmMin: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax)); // NitroRpmMax: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01)); // NitroRetRampTime: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01)); // GearChangeOut_Time: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01)); // GearChangeOut_Pulse: Unit [s], Min [], Max [], Factor
            // Return delays at factor 0.01 seconds, one word per element.
            for (int j = 0; j < Ajuste.Config.ProNitroReturnDelay.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[j] / 0.01));    // ProNitroReturnDelay: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1)); // CamSyncPosition: Unit [degrees], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1)); // WheelieRetardStageHeight: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1)); // WheelieRetardStageYawrate: Unit [deg / s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1)); // WheelieRetardStageRetard: Unit [degrees], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01)); // WheelieRetardStageRetRamp: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1)); // WheelieCutStageHeight: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1)); // WheelieCutStageYawrate: Unit [deg / s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01)); // WheelieCutStageDuration: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01)); // NitroInjOffDelay: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01)); // NitroInjOffRamp: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01)); // NitroIgnOffDelay: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01)); // NitroIgnOffRamp: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel)); // IgnitionMaxCutLevel: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange)); // IgnitionMaxCutRange: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01)); // NitroInjStartDelay: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01)); // NitroIgnStartDelay: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange)); // CrankShaftRevLimiterRpmRange: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange)); // DriveShaftRevLimiterRpmRange: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange)); // DriveShaftSpdLimiterSpdRange: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange)); // CrankShaftRevRetardRpmRange: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1)); // TwoStepLockTime: Unit [s], Min [], Max [], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin)); // TwoStepLockRpmMin: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel)); // TwoStepMaxCutLevel: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange)); // TwoStepMaxCutRange: Unit [], Min [], Max [], Factor
            ba.Add(this.InjLambdaSensorsFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01)); // GearChangeOut_PowerRed_Delay: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01)); // GearChangeOut_PowerRed_Duration: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1)); // GearChangeOut_PowerRed_Timing: Unit [degrees], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel)); // GearChangeOut_PowerRed_CutLevel: Unit [], Min [], Max [], Factor
            // Boost targets in bar at factor 0.001, so 1.2 bar becomes 1200. The largest that fits
            // is 32.767.
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001)); // Wstgt_Target_Single: Unit [bar], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1)); // Wstgt_MinTPS_Value: Unit [percentage], Min [], Max [], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001)); // Wstgt_MinMAP_Value: Unit [bar], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1)); // Wstgt_Progout_MinTPS: Unit [percentage], Min [], Max [], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1)); // Wstgt_Progout_MaxTPS: Unit [percentage], Min [], Max [], Factor [0.1]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01)); // Wstgt_Off_Delay: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001)); // Wstgt_Target_Burnout: Unit [bar], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001)); // Wstgt_Target_TwoStep: Unit [bar], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001)); // Wstgt_Target_ThreeStep: Unit [bar], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001)); // Wstgt_Boostp_Increment: Unit [bar], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq)); // Wstgt_Output_Freq: Unit [Hz], Min [], Max [], Factor
            // The gains are scaled by 0.001 here, unlike the unscaled ETC and idle PID gains. For
            // example, 0.5 becomes 500.
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001)); // Wstgt_P_Gain: Unit [], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001)); // Wstgt_I_Gain: Unit [], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001)); // Wstgt_D_Gain: Unit [], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001)); // Wstgt_Co2Bottle_Press: Unit [bar], Min [], Max [], Factor [0.001]
            ba.Add(this.WstgtFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001)); // Wstgt_Max_MapPress: Unit [bar], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001)); // Wstgt_Max_MapPress_TwoStep: Unit [bar], Min [], Max [], Factor [0.001]
            ba.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1)); // GearCtrl_MinTps_Val: Unit [percentage], Min [], Max [], Factor [0.1]
            // The three gear-cut arrays are written one after another: all durations, then all
            // ignition values, then all levels. They are not interleaved per gear.
            for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Duration.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[j]));    // GearCtrl_Cut_Duration: Unit [], Min [], Max [], Factor
            // Ignition values at factor 0.1. The durations and levels on either side are unscaled.
            for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Ign.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[j] / 0.1));    // GearCtrl_Cut_Ign: Unit [], Min [], Max [], Factor
            for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Level.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[j]));    // GearCtrl_Cut_Level: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain)); // GearDetect_Stgage_Gain: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01)); // GearDetect_Stgage_Lock_Time: Unit [s], Min [], Max [], Factor
            // Forces at factor 0.001, so only values up to 32.767 fit.
            ba.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001)); // GearDetect_Stgage_Force_Forward: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001)); // GearDetect_Stgage_Force_Backwrd: Unit [], Min [], Max [], Factor
            ba.Add(this.AuxOutFlags3_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay)); // TwoStep_Lauch_Delay: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1)); // TransbreakPulse_PWM: Unit [percentage], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ)); // TransbreakPulse_FREQ: Unit [Hz], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1)); // ALERT_EGT_HI_VAL: Unit [°C], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1)); // ALERT_EGT_LO_VAL: Unit [°C], Min [], Max [], Factor

            /* ProNitro_Stages_EN - INICIO */
            BitArray encendidoA = new BitArray(16, false);
            // Bit j takes ProNitro_Stages_EN[j]. Stages past the array's length stay false. An
            // array longer than 16 makes Set throw ArgumentOutOfRangeException, because the
            // BitArray holds exactly 16 bits.
            for (int j = 0; j < Ajuste.Config.ProNitro_Stages_EN.Length; j++)
                encendidoA.Set(j, Ajuste.Config.ProNitro_Stages_EN[j]);
            //DECLARE AN ARRAY THAT WILL BE THE DESTINATION FOR THE BIT VALUES.
            byte[] arreglo = new byte[2];
            //STORE THE ENCENDIDOA IN THE ARRAY.
            encendidoA.CopyTo(arreglo, 0);
            //ADD THE DESTINATION ARRAY IN A BOARD TO SEND TO THE CONTROLLER.;
            ba.Add(arreglo.Reverse().ToArray());
            /* ProNitro_Stages_EN - END */

            ba.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01)); // Accelerometer_Gain: Unit [], Min [], Max [], Factor
            // Sent at factor 0.001, so 1.013 bar becomes 1013.
            ba.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001)); // GenPwmOut_MapMin_Val: Unit [bar], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001)); // WSTGT_Target_Fast_Single: Unit [bar], Min [], Max [], Factor
            // Per-gear fast targets at factor 0.001 bar, one word per element of the array.
            for (int j = 0; j < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; ++j)
                ba.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[j] / 0.001));    // WSTGT_Target_Fast_Gear: Unit [bar], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01)); // FuelPump_Pulse_Time: Unit [s], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value)); // RPMBasedOut_RPM_Value: Unit [], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001)); // WSTGT_Target_PreLaunch: Unit [bar], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level)); // Accel_Filter_Level: Unit [Level], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max)); // DiffCtrl_Speed_Max: Unit [km / h], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ)); // LineLock_FREQ: Unit [Hz], Min [], Max [], Factor
            ba.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window)); // CamSync_Teeth_Window: Unit [teeth], Min [], Max [], Factor

            /* Adjust_Changer_EN - INICIO */
            BitArray Adjust_Changer_EN = new BitArray(16, false);
            // Same packing as the ProNitro stage switches. Bit j takes Adjust_Changer_EN[j],
            // unused bits stay false, and more than 16 entries throws. The two bytes are reversed
            // before they are added, so bits 8-15 go out first.
            for (int j = 0; j < Ajuste.Config.Adjust_Changer_EN.Length; j++)
                Adjust_Changer_EN.Set(j, Ajuste.Config.Adjust_Changer_EN[j]);
            //DECLARE AN ARRAY THAT WILL BE THE DESTINATION FOR THE BIT VALUES.
            byte[] arreglo2 = new byte[2];
            //STORE THE ADJUST_CHANGER_EN IN THE ARRAY.
            Adjust_Changer_EN.CopyTo(arreglo2, 0);
            //ADD THE DESTINATION ARRAY IN A BOARD TO SEND TO THE CONTROLLER.;
            ba.Add(arreglo2.Reverse().ToArray());
            /* Adjust_Changer_EN - FINAL */
            return ba;
        }
    }
}
