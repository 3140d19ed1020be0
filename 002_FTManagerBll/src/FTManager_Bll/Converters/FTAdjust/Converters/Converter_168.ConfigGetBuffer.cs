/*
 * Builds the controller configuration image by reading Ajuste.Config and appending every setting
 * to one ByteArray in a fixed sequence. Most scalars are scaled to fixed point by dividing by a
 * step of 0.1, 0.01 or 0.001, or are taken as whole numbers, and then converted to 16-bit signed
 * integers. A few are written as unsigned 16-bit values or single bytes. Grouped data such as flag
 * sets, tables, generic outputs, fuel stages, VVTI blocks and cam sensors come from *_GetBuffer
 * helpers called without qualification. Arrays are written one element at a time, so the image
 * length follows their lengths, and any value that leaves its target range after scaling throws
 * OverflowException and ends the build.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using static FTManager_Bll.FTAdjust.Configuration.Config;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        /// <summary>
        /// Serializes the whole configuration into a new buffer. The sequence of Add calls defines
        /// the layout of the result: inserting, removing or moving a call shifts every field after
        /// it, so any change has to match the position the reader of this image expects. Ajuste,
        /// Ajuste.Config and every array read below must be non-null, or a NullReferenceException
        /// is thrown partway through.
        /// </summary>
        ByteArray ConfigGetBuffer()
        {
            // A fresh buffer is created on each call, and each section below appends to it in
            // turn, starting with the engine flag block.
            ByteArray buffer = new ByteArray();

            //Engine Flags
            buffer.Add(EngineFlags_GetBuffer());

            //Athlon
            buffer.Add(InjAngleTable_GetBuffer());
            // Fixed-point scaling: dividing by 0.01 stores hundredths, so 1.25 becomes 125.
            // Convert.ToInt16 rounds to the nearest integer instead of truncating, which absorbs
            // floating error: 0.3 / 0.1 evaluates to 2.9999999999999996 and is still written as 3.
            // Exact midpoints round to even, so 2.5 becomes 2 and 3.5 becomes 4.
            buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Values with no divisor are written in whole units. The signed 16-bit range is -32768
            // to 32767, and anything outside it, such as 40000, throws OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            // The ignition angle table comes here, between the hard-cut RPM and the cylinder
            // count, and is not adjacent to the injection angle table; its position is part of the
            // layout.
            buffer.Add(IgnAngleTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // ToUInt16 rather than ToInt16 gives this slot a range of 0 to 65535, and a negative
            // value throws instead of wrapping.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths: an added angle of 7.5 is written as 75, and the largest value that fits is
            // 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths: 0.35 is written as 350. The ceiling is 32.767, so 32.768 or more
            // throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // The wheel gap table closes the wheel-geometry group before the edition-mode flag
            // block.
            buffer.Add(WheelGapTable_GetBuffer());

            //Flags de Configuração de Edição
            buffer.Add(EditionModeFlags_GetBuffer());

            //World Only
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            // The preceding MaxPress value is in thousandths with a 32.767 ceiling. This RPM limit
            // and the two that follow are whole numbers.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            // The two-step retard, ignition and enrichment values all use tenths, so each must lie
            // within -3276.8 to 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));

            //Flags do Controle de Lançamento
            buffer.Add(LaunchControlFlags_GetBuffer());

            //BSimples
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            // The two bank output counts are followed directly by the firing order, with one
            // 16-bit entry per element of FiringOrder. An empty array writes nothing, and the
            // throttle flags then move up.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            //Controle do Acelerador
            buffer.Add(ThrottleEtcFlags_GetBuffer());
            // The maximum throttle opening is in tenths, while the PID gains that follow are whole
            // numbers.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            // ETC_Code sits between the first and second gain triplets, so the two KP/KI/KD groups
            // are not contiguous in the image.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));

            //Ajustes Catalyst
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            // Each sensor channel is written as a max/min pair with the maximum first, for Borb1 A
            // and B, Borb2 A and B, then pedal A and B.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));

            //Controle de Marcha Lenta
            buffer.Add(IdleFlags_GetBuffer());
            // The idle block starts with whole-number step, frequency and reaction settings and
            // then switches to scaled values.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // The idle ignition bounds are in tenths, with the maximum written before the minimum.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Injector dead times use thousandths: 0.85 is written as 850, and the ceiling is
            // 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            // The gear-change output RPM is written inside the idle section, after both dead times
            // and before the aux-out flag block.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));

            //Saidas Auxiliares Gerais
            buffer.Add(AuxOutFlags_GetBuffer());

            //Eletroventilador #1
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            // The low temperature and the fuel compensation for fan 1 are both in tenths, written
            // high temperature first.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));

            //Eletroventilador #2
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            // Fan 2 repeats the fan 1 pattern of high temperature, low temperature and fuel
            // compensation, all in tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));

            //Saida MAP
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            // Both MAP output thresholds use thousandths, so each stays within -32.768 to 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

            //Wheel/Cam Bias and Peak
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            // Bias and peak settings are written as single bytes through Convert.ToByte, so each
            // must be 0 to 255 after rounding; 255.6 rounds to 256 and throws.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));

            //Injetor<-> Trim Injetor
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            // The low-MAP and high-MAP cylinder trims use thousandths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

            //Ar Condicionado
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            // The TPS limit above is in tenths, while these two RPM bounds are whole numbers,
            // written as the lower cut-off and then the upper one.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            // The delay is a whole number, while the enrichment before it is in tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));

            //VTECI2C
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            // The VTEC activation bounds are whole RPM values, lower first.
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));

            //Boost
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            // Boost output at 0 % and at 100 % TPS are in tenths, and the PWM value after them is
            // whole.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));

            //Launch
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            //Corte de Potencia
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            // The cut-off delay is in tenths, and the RPM before it is whole.
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            //Nitro
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            // The nitro fields follow the same order as boost, 0 % output then 100 % output then
            // PWM, with a minimum temperature in tenths added at the end.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            //Burnout
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            // The burnout RPM values are whole numbers, while ignition and enrichment use tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            // The burnout disable RPM closes this group ahead of the safety RPM limiter.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));

            //Limitador RPM Seguranca
            buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            // The boost increase-button value is grouped after the safety limit and uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));

            //Flags Alertas
            buffer.Add(AlertasFlags_GetBuffer());

            //Ajustes Marcha Lenta
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            // After the alert flag block, the idle tuning values mix tenths for position and
            // advance with whole numbers for RPM.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            // The idle PID gains are whole numbers, unlike the lambda gains (tenths) and
            // traction-control gains (thousandths) later on.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            // The idle boundary RPM is the last whole-number idle setting before the idle aux-out
            // group.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));

            //Idle Control Aux Out 
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            // The start-up and temperature thresholds use tenths, and the two RPM values after
            // them are whole.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            // The enrichment value for the idle aux output uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));

            //Idle Speed
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));

            //Idle Load Compensation Eletro
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            // The second fan's idle load compensation mirrors the first and uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));

            // Ign System Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

            // Flags da Roda e Transmissão
            buffer.Add(WheelFlags_GetBuffer());

            //Parametros Roda
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            // Tooth counts and widths are whole numbers, while heights, rims and slick heights use
            // tenths. The front wheel is written first, then the rear in the same order.
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            // The rear wheel block repeats the front wheel field order exactly.
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            // Blade counts and RPM dividers for both boost sensors are interleaved, sensor 1
            // first.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // The drive shaft ratio uses hundredths, so 3.73 is written as 373 and the ceiling is
            // 327.67.
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            // The input shaft tooth count is followed by the GearRPMDrop loop, which writes one
            // whole-number entry per array element.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

            // Gear RPM Drop
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            // Gear Delays and Speed Ratio
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            // Gear delays are in hundredths. The speed-ratio loop that follows also uses
            // hundredths and writes as many entries as GearSpeedRatio holds.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each gear ratio is scaled separately, so a ratio of 4.1 is written as 410.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            // Ignition Retard
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            // The timing limits use tenths, maximum before minimum.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp block is written between the timing limits and the 3-step start
            // pressure.
            buffer.Add(GearRamps_GetBuffer());
            // The 3-step start pressure uses thousandths and is written before the 3-step section
            // proper.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));

            // 3-Step
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));

            // Gear Edition
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));

            // 3-Step, add a cutoff lag control
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));

            // 3-Step, reatard normal and shift, timing / injection enrichment parameterization
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            // The 3-step ignition and enrichment use tenths like their two-step counterparts.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));

            // The two-step start velocity is a whole number written after the 3-step enrichment.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

            // Analógico de Marcha
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            // Wheel/Cam Bias and Peak Lo Timeout
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            // The cam low-peak timeout is a single byte like the wheel one before it, range 0 to
            // 255.
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            // Shift Alert RPM
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            // The first-gear shift alert time uses hundredths and follows one whole-number entry
            // per ShiftAlertOutRpmGear element.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

            // The progressive nitro stage count is written on its own, ahead of the lambda
            // closed-loop block.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

            // LAMBDA Closed Loop
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            // The lambda closed-loop gains use tenths, so a KP of 1.5 is written as 15.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // The cut target uses thousandths: 0.95 is written as 950.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // Injector A/B Flow Calibration
            double InjBankA_Mult = 1, InjBankB_Mult = 1;
            // Unlike the other fields, the total flows use a multiplier chosen from each bank's
            // decimal-count setting: 2 selects ×100, 1 selects ×10 and any other value keeps ×1.
            // With two decimals, 123.45 is written as 12345, while 400.00 would become 40000 and
            // throw OverflowException.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) InjBankA_Mult = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) InjBankA_Mult = 10;
            // Bank B's multiplier is chosen independently of bank A's, so the two flows can use
            // different precisions.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) InjBankB_Mult = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) InjBankB_Mult = 10;
            // Bank A's flow is written before bank B's, each scaled by its own multiplier.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * InjBankA_Mult));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * InjBankB_Mult));

            //Lambda closed loop edit
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));

            // The lower and upper RPM bounds are written in that order, followed by the fuel type
            // as a whole number.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            // FuelType is converted with ToInt16 and therefore has to fit the signed 16-bit range.
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));

            // Shift Alert Specific RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // The single ShiftAlertRPM comes first, followed by one entry per ShiftAlertRpmGear
            // element. This is a different array from ShiftAlertOutRpmGear written earlier.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            // Lambda closed loop calculation over RPM time split
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            // The idle TPS target uses thousandths, while the range divider before it is whole.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));

            // Two Step Dyn RPM
            buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            // The sensor selector is written unsigned and must be 0 to 65535, while its value is
            // signed.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

            // ProNitroFlags
            buffer.Add(ProNitroFlags_GetBuffer());
            // The TPS on and off thresholds use tenths, the "on" threshold first.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // Injection stage delays, then ignition stage delays, are written in hundredths with
            // one entry per element, so the two arrays' lengths set the size of this section.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            // IdlePositionReferenceHot
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));

            //Saidas Auxiliares Gerais 2
            buffer.Add(AuxOutFlags2_GetBuffer());

            // Gear RPM Drop Timeout
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));

            // Time Based Output
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            // Both the time and pulse values use hundredths. RPM, drive shaft and speed are whole
            // numbers, and TPS uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));

            // Generic Map Output
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            // The map output TPS uses tenths, and the RPM before it is whole.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

            // Nitro 2St and Boost 2St PWM
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            // The two-step PWM values for nitro and boost both use tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));

            // Gear Change Retard, Timing / Injection Enrich
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            // Nitro two-step enrichment and retard come after the gear-change enrichment and use
            // tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));

            // Nitro RPM Boundary Activation
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            // The retard ramp time uses hundredths, following the whole-number min/max RPM.
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));

            // Gear Change Output Specific Timing Control
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            // The gear-change output pulse uses hundredths, like the time before it.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            // Progressive Nitro Progressive Return Delay (Each 1 cycle)
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            // Cam Sync Position (BTDC)
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

            // Wheelie Retard Control - Stage 1 (Height Check), Stage 2 (Yawrate Check), Stage 2 (Retard)
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            // Wheelie height and yaw-rate thresholds use tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            // The retard ramp uses hundredths rather than tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));

            // Wheelie Cut Control - Stage 1 (Height Check), Stage 2 (Yawrate Check), Stage 3 (Cut Time)
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            // The cut duration uses hundredths, while height and yaw rate use tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

            // Nitro Off Injection Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));

            // Nitro Off Injection Ramp
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));

            // Nitro Off Ignition Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));

            // Nitro Off Ignition Ramp
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));

            // Cut RPM Level Division Calculator
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            // The cut level and the cut range are whole numbers.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

            // Nitro Start Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            // The nitro start delays use hundredths, injection before ignition.
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

            // Crank | Drive Shaft Rev Limiter Range | Drive Shaft Rev Limiter Range | Crank Retard RPM Range
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            // Four whole-number limiter ranges are written in sequence, and the crank retard range
            // comes last.
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

            // TwoStep Lock Time / RPM Min / ... 
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            // The lock time uses tenths, while the minimum RPM, cut level and cut range are whole
            // numbers.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            // The two-step cut range is the last value before the lambda-sensor flag block.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            // Injection Lambda Sensors Flag
            buffer.Add(InjLambdaSensorsFlags_GetBuffer());

            // Gear Change Out Power Reduction
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            // Delay and duration use hundredths, timing uses tenths, and the cut level is whole.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            // The cut level is the only unscaled member of this power-reduction group.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

            // Wheel Spin TGT Control
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));

            // The TPS thresholds use tenths, and the MAP and target values use thousandths, so
            // each target must stay within ±32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            // The off delay uses hundredths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            // The output frequency is a whole number between the boost increment and the PID
            // gains.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            // The wheel-spin PID gains use thousandths: 0.125 is written as 125.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wheel-spin flag block is written between the CO2 bottle pressure and the two
            // maximum MAP pressures.
            buffer.Add(WstgtFlags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            // The two-step MAP limit follows the general one, both in thousandths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

            // Gear Controller
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // Three per-gear arrays are written in turn, each fully before the next: whole-number
            // cut durations, ignition in tenths, then whole-number cut levels.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            // Gear Detect - Stgage
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            // The lock time uses hundredths, and the forward and backward forces use thousandths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));

            // Aux Out Flags
            buffer.Add(AuxOutFlags3_GetBuffer());

            // TwoStep Lauch Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));

            // Transbreak Pulse
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            // The transbrake frequency is whole, and the PWM before it uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));

            // Alert EGT
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            // The high and low EGT alert values both use tenths, high first.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // ProNitro Stages Enable
            BitArray bitArray = new BitArray(16, false);
            // Up to 16 stage enable flags are packed one bit each, with index i setting bit i. An
            // array longer than 16 makes Set throw ArgumentOutOfRangeException, and bits without
            // an entry stay false.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bitArray.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            // BitArray.CopyTo places bits 0–7 in Arr[0] and bits 8–15 in Arr[1], with the lowest
            // bit in the lowest position.
            byte[] Arr = new byte[2];
            bitArray.CopyTo(Arr, 0);
            // Reversing writes Arr[1] first, so the pair forms a high-byte-first word in which bit
            // i is stage i. Example: stages 0 and 9 enabled give Arr = {0x01, 0x02}, which is
            // written as 0x02, 0x01.
            buffer.Add(Arr.Reverse<byte>().ToArray());

            // Accelerometer Gain
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));

            // Generic PWM Output Min MAP Value
            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));

            // WSTGT Target Fast Single/Gear-1..4
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // One target per element of WSTGT_Target_Fast_Gear follows the single target, all in
            // thousandths.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            // Fuel Pump Pulse Time
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));

            // RPM Based Out RPM Value
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));

            // WSTGT Target PreLaunch
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));

            // Accel Filter Level
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));

            // Diff Ctrl Speed Max
            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));

            // LineLock FREQ
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));

            // CAM TEETH TOLERANCE
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // ADJUST CHANGER
            BitArray bitArray2 = new BitArray(16, false);
            // The adjust-changer enables use the same 16-bit packing as the stage enables above,
            // with the same 16-entry limit.
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                bitArray2.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            // Two bytes hold exactly the 16 bits, low byte at index 0 before reversal.
            byte[] Arr2 = new byte[2];
            bitArray2.CopyTo(Arr2, 0);
            // The bytes are written high first, matching the stage-enable word.
            buffer.Add(Arr2.Reverse<byte>().ToArray());

            //Gear Change Out Power Reduction
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            // The per-gear power-reduction arrays follow the same order as the gear controller
            // ones: whole durations, ignition in tenths, then whole cut levels.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            // Cut levels are written one whole-number entry per element.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            //Gear Detect-Delay
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            // PIT LIMIT Control    
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            // The speed and cut values are whole, and the ETC maximum uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));

            // Map Average Samples
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            // The sample count and filter cutoff are whole numbers.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));

            // The filter Q factor uses hundredths, so 0.71 is written as 71.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));

            // Transbreak Timeout
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));

            // Transbreak PWM | Add | Attempts
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            // The attempt count is written before the PWM, which uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));

            // Eletro 1 - Frequency
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            // The fan 1 frequency is whole, and the A/C duty uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));

            // Aux Out Flags 4
            buffer.Add(AuxOutFlags4_GetBuffer());

            // Lambda Protection Values for Fast Inj Enrichment
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));

            // Speed Wheel Lock
            buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));

            // Traction Ctrl
            buffer.Add(TractionCtrlFlags_GetBuffer());
            // After the traction flag block, RPM and speed bounds are whole numbers, while slip
            // and the two lock times use tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            // The table count is written as a whole number before the analog levels.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // The loop count comes from the class constant, not from the array's Length, so
            // exactly that many levels are written, and the array must hold at least that many
            // entries.
            for (int t = 0; t < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; t++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[t] / 0.001));
            // The reaction level and cut maximum are whole numbers, while the retard and ETC
            // maxima use tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));

            // Two Step Max ETC
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            // General Output Module
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            // Eight generic outputs are serialized one after another by the same helper, in
            // numeric order.
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

            // Idle ETC Starting Reference Position (Proportional along with temperature)
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            // The cold reference position is followed by the hot one, both in tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

            // Tractino Ctrl Parameters
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            // The cut, retard and ETC PID triplets all use thousandths, each in P, I, D order.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));

            // The ETC triplet is the last of the three traction PID groups.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));

            // The PID loop time is a whole number and closes the traction parameters.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

            // 3 Step Locking Parameterization
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            // The lock time uses tenths, and the minimum RPM is whole.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));

            // TwoStep RPM Range Activation Specific
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            // Level and range are whole numbers, and the limit uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));

            // Gear Detect Analog Window
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));

            // Flex Fuel
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

            // Flow Calibration
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            // The pump and return constants are whole numbers, pump A, pump B, return A, then
            // return B.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));

            // Mechatronic Fuel Stage
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            // Eight mechanical fuel stages go through one helper, stages 1 to 8 in order.
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            // ETC Fast Inj DeadZone
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));

            // ETC Decay Inj DeadZone
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));

            // GearChangeout Last Gear Timeout
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));

            // Nitro 2 Baseline Params - Fuel
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            // The second nitro system's baseline fields mirror the first one's: 0 %, 100 %, PWM,
            // then minimum temperature.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));

            // Nitro 2 2Step
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            // The two-step enrichment and retard use tenths, after the two-step PWM.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));

            // Nitro 2 RPM Boundary Activation
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            // The max RPM follows the min, and the ramp time uses hundredths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));

            // Nitro 2 Off Injection Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));

            // Nitro 2 Off Injection Ramp
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));

            // Nitro 2 Off Ignition Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));

            // Nitro 2 Off Ignition Ramp
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));

            // Nitro 2 Start Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            // The ignition start delay follows the injection start delay, both in hundredths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));

            // Gear Controller Launch Block
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));

            // VVTI Control
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            // The VVTI blocks are written intake 1, exhaust 1, intake 2, exhaust 2, so the banks
            // alternate by cam rather than grouping by type.
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));

            // The engine and main flywheel tooth counts are whole numbers.
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));

            // Blip - ETC & Timeout
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            // The blip timeout is whole, and the ETC opening uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));

            // Cam Sync TeethTable for each engine timing teeth (some engines has specific setup on ignition sensor or engine timing system)
            buffer.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));

            // Cam Sync Window Tolerance
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));

            // Cam Sensors
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            // Cam sensors follow the same intake/exhaust alternation as the VVTI blocks.
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The buffer is built anew on every call, so it reflects Ajuste.Config as it stands at
            // the time of the call.
            return buffer;
        }
    }
}
