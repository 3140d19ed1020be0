/*
 * Builds the configuration block of a binary image by appending, in one fixed order, every setting
 * held in this.Ajuste.Config to a single ByteArray. Helper methods of the same partial class
 * supply the large tables and the packed flag words, while this method handles the scalar settings
 * and the per-gear or per-stage arrays itself. Most numeric settings are stored as fixed-point
 * 16-bit integers: the value is divided by a step of 0.1, 0.01 or 0.001 and then rounded, and a
 * few go out as single bytes. The layout has no tags or length prefixes, so the position and width
 * of each append define the format.
 */
using System;
using System.Collections;
using System.Linq;

using FTManager_Bll.Util;

using FTManager_Bll.FTAdjust.Configuration;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor da versão [14.6]
    /// </summary>
    public partial class Converter_146 : IConverter
    {
        /// <summary>
        /// Gera o ByteArray para a configuração
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // The buffer starts empty and grows with each Add, so its final length is the sum of
            // every append below. A conversion that throws, such as an OverflowException from
            // Convert, leaves the method, and no partial buffer is returned.
            ByteArray data = new ByteArray();

            // The engine flag word comes first, packed by its own helper. Nothing in the stream
            // labels any field, so inserting, removing or reordering any append here shifts the
            // offset of every field after it.
            data.Add(EngineFlags_GetBuffer());                                        // 2 bytes

            // The injection angle table is written whole by its helper. The trailing size note is
            // the only record in this method of the table's expected length, so a helper returning
            // a different size would misalign every later field.
            data.Add(this.InjAngleTable_GetBuffer());                                 // 96 bytes

            // Fixed-point step 0.01: the value is divided by the step, and Convert.ToInt16 rounds
            // the quotient to the nearest integer, so 1.25 becomes 125. Rounding matters because
            // the quotient is a double and can land a hair below the intended integer. Results
            // outside -32768 to 32767 throw OverflowException, which here means a setting above
            // 327.67.
            data.Add(Convert.ToInt16(this.Ajuste.Config.RotaryTimeSplit / 0.01));     // 2 bytes

            // Settings with no divisor are sent as plain 16-bit integers. If the property holds a
            // fraction, Convert.ToInt16 rounds it, with exact halves going to the even neighbour,
            // so 2.5 gives 2.
            data.Add(Convert.ToInt16(this.Ajuste.Config.HardCutRPM));                 // 2 bytes

            data.Add(this.IgnAngleTable_GetBuffer());                                 // 96 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.NoCilindros));                // 2 bytes

            // WheelType and WheelTeeth are converted to UInt16 rather than Int16. They therefore
            // accept 0 to 65535 and throw OverflowException on negative input.
            data.Add(Convert.ToUInt16(this.Ajuste.Config.WheelType));                 // 2 bytes

            data.Add(Convert.ToUInt16(this.Ajuste.Config.WheelTeeth));                // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GapTeeth));                   // 2 bytes

            // Step 0.1 keeps one decimal. An angle of 6.5 is sent as 65, and the largest value
            // that still fits is 3276.7.
            data.Add(Convert.ToInt16(this.Ajuste.Config.AdditionalToothAngle / 0.1)); // 2 bytes

            // Step 0.001 keeps three decimals, which narrows the usable range to about ±32.767.
            // For example, 0.450 is sent as 450.
            data.Add(Convert.ToInt16(this.Ajuste.Config.GapThreshold / 0.001));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TeethOneAlignment / 0.1));    // 2 bytes

            // The wheel gap table follows the tooth-alignment word. Like the other tables, its
            // size is set entirely by its helper.
            data.Add(WheelGapTable_GetBuffer());                                      // 126 bytes

            // The edit-mode flag word is packed by its helper and takes one word in the stream.
            data.Add(EditionModeFlags_GetBuffer());                                   // 2 bytes

            // MaxPress uses the 0.001 step, so a pressure of 3.5 is sent as 3500. Anything above
            // 32.767 overflows.
            data.Add(Convert.ToInt16(this.Ajuste.Config.MaxPress / 0.001));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.MaxRPM));                     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.StartRPM));                   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutRPM));              // 2 bytes

            // The two-step retard, ignition and enrichment values all use the 0.1 step. For
            // example, a retard of 12.3 is sent as 123.
            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepTPSRetard / 0.1));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepIgnDeg / 0.1));        // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepEnrich / 0.1));        // 2 bytes

            // Launch-control flags are packed into one word by their helper and sit between the
            // two-step values and the bank output counts.
            data.Add(LaunchControlFlags_GetBuffer());                                // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.BankAOutNum));                // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.BankBOutNum));                // 2 bytes

            // FiringOrder is written as one 16-bit word per element, for however many elements the
            // array holds. The trailing note expects eight entries. Any other length changes the
            // size of this block and shifts everything after it.
            for (int cont = 0; cont < this.Ajuste.Config.FiringOrder.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.FiringOrder[cont]));      // 2 bytes * 8
            }

            // The throttle flag word opens the electronic-throttle group. The values that follow
            // are read by position relative to it.
            data.Add(ThrottleEtcFlags_GetBuffer());                                   // 2 bytes

            // The maximum throttle opening uses the 0.1 step, so 85.5 is sent as 855.
            data.Add(Convert.ToInt16(this.Ajuste.Config.ETC_MaxTpsOpen / 0.1));       // 2 bytes

            // Both sets of throttle PID gains are sent unscaled, so any fractional part would be
            // rounded away by Convert.ToInt16.
            data.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KP));                   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KI));                   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KD));                   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ETC_Code));                   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KP));                   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KI));                   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KD));                   // 2 bytes

            // The throttle-body and pedal calibration points follow as twelve consecutive unscaled
            // words, written as max/min pairs per channel. Their order within the group is part of
            // the layout.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMax));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMin));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMax));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMin));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMax));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMin));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMax));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMin));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMax));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMin));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMax));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMin));                  // 2 bytes

            // The idle flag word starts the idle group, which is followed by the step count, the
            // PWM frequency and the reaction level.
            data.Add(IdleFlags_GetBuffer());                                          // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.MaxStep));                    // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdlePWMFrequency));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleReactionLevel));          // 2 bytes

            // The idle ignition limits use the 0.1 step, so an advance of 15.5 is sent as 155.
            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMax / 0.1));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMin / 0.1));           // 2 bytes

            // The fast-injection and start-up values in this run all use the 0.1 step. For
            // example, a cold percentage of 20.0 is sent as 200.
            data.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));    // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.FastInjColdPercent / 0.1));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.StartUpIgnition / 0.1));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.StartUpInjectionTpsMax / 0.1));// 2 bytes

            // Injector dead times use the 0.001 step, so 0.850 is sent as 850. Values above 32.767
            // overflow.
            data.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_A / 0.001));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_B / 0.001));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOutRPM));           // 2 bytes

            // The auxiliary-output flag word precedes the electro temperature and compensation
            // settings that follow it.
            data.Add(AuxOutFlags_GetBuffer());                                        // 2 bytes

            // Both electro channels send their high temperature, low temperature and fuel
            // compensation at the 0.1 step. A temperature of 95.0 is sent as 950.
            data.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_1 / 0.1));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_1 / 0.1));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_1 / 0.1));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_2 / 0.1));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_2 / 0.1));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_2 / 0.1));     // 2 bytes

            // The map output levels use the 0.001 step, so 4.5 is sent as 4500.
            data.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputHi / 0.001));        // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputLo / 0.001));        // 2 bytes

            // These four sensor values are single bytes. Convert.ToByte accepts 0 to 255, rounds
            // fractions, and throws OverflowException on anything outside that range. Together
            // they take four bytes, so dropping or widening any one of them would put every
            // following word on a different offset.
            data.Add(Convert.ToByte(this.Ajuste.Config.WheelBias));                   // 1 bytes

            data.Add(Convert.ToByte(this.Ajuste.Config.WheelPeak));                   // 1 bytes

            data.Add(Convert.ToByte(this.Ajuste.Config.CamBias));                     // 1 bytes

            data.Add(Convert.ToByte(this.Ajuste.Config.CamPeak));                     // 1 bytes

            // The cylinder trim map limits use the 0.001 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_LoMap / 0.001));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_HiMap / 0.001));   // 2 bytes

            // The air-conditioning cut-off throttle and enrichment values use the 0.1 step, while
            // its RPM thresholds and delay are sent unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAbaixoDe_RPM));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_RPM));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.AC_Enrich / 0.1));            // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.AC_Delay));                   // 2 bytes

            // The VTEC engage thresholds are plain RPM words.
            data.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAcimaDe_RPM));    // 2 bytes

            // The boost output throttle points use the 0.1 step, while the boost PWM value that
            // follows is unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_0 / 0.1));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_100 / 0.1));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Boost_PWM));                  // 2 bytes

            // The two-step cut lag and the cut-off RPM are unscaled. The cut-off delay right after
            // them uses the 0.1 step, so 1.5 is sent as 15.
            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutLag_RPM));          // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_RPM));                 // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_Delay / 0.1));         // 2 bytes

            // The nitro output settings mirror the boost group: throttle points and minimum
            // temperature at the 0.1 step, and PWM unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_0 / 0.1));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_100 / 0.1));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_PWM));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TempMin / 0.1));        // 2 bytes

            // The burnout RPM values are plain words, while its ignition and enrichment use the
            // 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_CutRPM));             // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_LimitRPM));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_IgnDeg / 0.1));         // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_Enrich / 0.1));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_DisableRPM));         // 2 bytes

            // SecureRPMLimit is unscaled. The boost increase step after it uses the 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.SecureRPMLimit));             // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.BOOST_IncreaseButtonValue / 0.1)); // 2 bytes

            // The alert flag word is packed by its helper and precedes the idle position and load
            // compensation values.
            data.Add(AlertasFlags_GetBuffer());                                       // 2 bytes

            // The idle position reference and load compensations use the 0.1 step, except
            // IdleLoadRPMComp, which is a plain RPM word.
            data.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReference / 0.1)); // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadPosComp / 0.1));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadRPMComp));            // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadAdvanceComp / 0.1));  // 2 bytes

            // The idle PID gains are sent unscaled, like the throttle gains, so fractional parts
            // are rounded away.
            data.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KP));                 // 2 bytes 

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KI));                 // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KD));                 // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleTargetAproachRate));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleRPMDeadBand));            // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleMaxDeltaTargetRpm));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleBoundaryCtrlRpm));        // 2 bytes

            // The auxiliary idle start-up, temperature and enrichment values use the 0.1 step,
            // while its two RPM values are unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleStartUp / 0.1));    // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleTemp / 0.1));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPM));              // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPMRetry));         // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleEnrich / 0.1));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleControlSpeed));           // 2 bytes

            // The electro load compensations and the ignition system delay use the 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro1LoadComp / 0.1)); // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro2LoadComp / 0.1)); // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IgnSystemDelay / 0.1));       // 2 bytes

            // The wheel flag word starts the tyre and drive-shaft geometry group.
            data.Add(WheelFlags_GetBuffer());                                         // 2 bytes

            // For both the front and rear wheel, tooth count and width are plain words. Height,
            // rim and slick height use the 0.1 step, so a rim of 15.0 is sent as 150.
            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontTeeths));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontWidth));            // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontHeight / 0.1));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontRim / 0.1));        // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontSlickHeight / 0.1));// 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearTeeths));            // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearWidth));             // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearHeight / 0.1));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearRim / 0.1));         // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearSlickHeight / 0.1)); // 2 bytes

            // The drive-shaft teeth and the two boost blade and divider pairs are unscaled counts.
            data.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftTeeths));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Boost1BladeQtde));            // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Boost1RPMDivider));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Boost2BladeQtde));            // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Boost2RPMDivider));           // 2 bytes

            // The drive-shaft ratio uses the 0.01 step, so 3.73 is sent as 373.
            data.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRatio / 0.01));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelWidth));       // 2 bytes

            // The drive-shaft wheel height, rim and slick height follow the same 0.1 step as the
            // front and rear wheel values.
            data.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelHeight / 0.1));// 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelRim / 0.1));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));// 2 bytes

            // InputShaftTeeth is the last plain count before the per-gear arrays.
            data.Add(Convert.ToInt16(this.Ajuste.Config.InputShaftTeeths));           // 2 bytes

            // GearRPMDrop sends one unscaled word per element for its full length. The note
            // expects nine, and any other length resizes the block.
            for (int cont = 0; cont < this.Ajuste.Config.GearRPMDrop.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearRPMDrop[cont]));      // 2 bytes * 9
            }

            // Gear change and launch delays use the 0.01 step, so 0.25 is sent as 25.
            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeDelay / 0.01));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearLaunchDelay / 0.01));     // 2 bytes

            // Each gear speed ratio is scaled by 0.01 individually, so 2.85 becomes 285. The note
            // expects ten entries, but the loop writes as many as the array holds.
            for (int cont = 0; cont < this.Ajuste.Config.GearSpeedRatio.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearSpeedRatio[cont] / 0.01)); // 2 bytes * 10
            }

            // The gear-change retard throttle and the ignition timing limits use the 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeRetardTPS / 0.1));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IgnMaxTiming / 0.1));         // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IgnMinTiming / 0.1));         // 2 bytes

            // Gear ramp data comes from its helper. The trailing note gives it a single word.
            data.Add(GearRamps_GetBuffer());                                          // 2 bytes

            // The three-step start pressure uses the 0.001 step, while its cut RPM and the gear
            // count that follows are unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepStartPress / 0.001));// 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutRPM));            // 2 bytes 

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearQtde));                   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutLag_RPM));        // 2 bytes

            // The three-step retard, ignition and enrichment use the 0.1 step, matching the
            // two-step group earlier.
            data.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepTPSRetard / 0.1));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepIgnDeg / 0.1));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepEnrich / 0.1));      // 2 bytes

            // TwoStepStartVelocity is sent unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepStartVelocity));       // 2 bytes

            // The gear analog levels are scaled by 0.01 per element, so 1.50 becomes 150, and one
            // word is written per array entry.
            for (int cont = 0; cont < this.Ajuste.Config.GearAnalogLevels.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearAnalogLevels[cont] / 0.01)); // 2 bytes * 9
            }

            // Two more single bytes follow, with the same 0 to 255 range as the earlier sensor
            // bytes. Their place after the gear analog levels, not their names, is what locates
            // them in the stream.
            data.Add(Convert.ToByte(this.Ajuste.Config.WheelPeakLo));                 // 1 bytes

            data.Add(Convert.ToByte(this.Ajuste.Config.CamPeakLo));                   // 1 bytes

            // ShiftAlertOutRpmGear sends one unscaled RPM word per element.
            for (int cont = 0; cont < this.Ajuste.Config.ShiftAlertOutRpmGear.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutRpmGear[cont])); // 2 bytes * 9
            }

            // The first-gear shift alert time uses the 0.01 step. ProNitro_Stages after it is an
            // unscaled count.
            data.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01)); // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ProNitro_Stages));              // 2 bytes

            // The lambda closed-loop temperature and gains use the 0.1 step, so a gain of 2.5 is
            // sent as 25.
            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_Temp / 0.1));// 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KP / 0.1));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KI / 0.1));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KD / 0.1));  // 2 bytes

            // The cut target uses the 0.001 step, so a lambda of 1.050 is sent as 1050.
            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001)); // 2 bytes

            // Both multipliers default to 1. A decimal count of 0, or any value other than 1 or 2,
            // therefore sends the flow as a whole number.
            double desloc_BankA_FF = 1;
            double desloc_BankB_FF = 1;
            // The bank A decimal count picks the scale: 2 multiplies by 100 and 1 by 10. For
            // example, a total flow of 123.45 with two decimals is sent as 12345.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                desloc_BankA_FF = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                desloc_BankA_FF = 10;
            // Bank B is scaled independently by its own decimal count, so the two banks can use
            // different precisions.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                desloc_BankB_FF = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                desloc_BankB_FF = 10;
            // Here the value is multiplied rather than divided by a step, and a larger multiplier
            // lowers the ceiling. With two decimals, flows above about 327.67 overflow; with one
            // decimal, above about 3276.7; and unscaled, above 32767.
            data.Add(Convert.ToInt16(this.Ajuste.Config.InjBankA_TotalFlow * desloc_BankA_FF));     // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.InjBankB_TotalFlow * desloc_BankB_FF));     // 2 bytes

            // The closed-loop loop time and RPM window are sent unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_LoopTime));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmInf));    // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmSup));    // 2 bytes

            // FuelType and ShiftAlertRPM are converted straight to Int16.
            data.Add(Convert.ToInt16(this.Ajuste.Config.FuelType));                   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRPM));              // 2 bytes

            // ShiftAlertRpmGear writes one unscaled word per element, in array order.
            for (int cont = 0; cont < this.Ajuste.Config.ShiftAlertRpmGear.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRpmGear[cont])); // 2 bytes * 9
            }

            // The range divider is unscaled, while the idle-throttle lambda target uses the 0.001
            // step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RangeDivider));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001)); // 2 bytes

            // TwoStepSensor uses UInt16, so negative values throw while 0 to 65535 are accepted.
            // The sensor value after it is signed.
            data.Add(Convert.ToUInt16(this.Ajuste.Config.TwoStepSensor));              // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepSensorValue));          // 2 bytes

            // The Pro Nitro flag word precedes its throttle on/off thresholds, which use the 0.1
            // step.
            data.Add(ProNitroFlags_GetBuffer());                                       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOnAbove / 0.1));    // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOffBelow / 0.1));   // 2 bytes

            // The injection stage delays use the 0.01 step per element. The ignition stage delays
            // that follow use the same scheme, and each array writes as many words as it holds.
            for (int cont = 0; cont < this.Ajuste.Config.ProNitroInjStagesDelay.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroInjStagesDelay[cont] / 0.01)); // 2 bytes * 6
            }

            for (int cont = 0; cont < this.Ajuste.Config.ProNitroIgnStagesDelay.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroIgnStagesDelay[cont] / 0.01)); // 2 bytes * 6
            }

            // The hot idle position reference uses the 0.1 step, matching the cold reference
            // written in the idle group.
            data.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReferenceHot / 0.1));// 2 bytes

            // The second auxiliary-output flag word is packed by its helper. The fuel-flow decimal
            // counts used above are read from the same Config.AuxOutFlags2 object.
            data.Add(AuxOutFlags2_GetBuffer());                                        // 2 bytes

            // The RPM-drop timeout and the time-based output time and pulse use the 0.01 step, so
            // 0.50 is sent as 50.
            data.Add(Convert.ToInt16(this.Ajuste.Config.GearRpmDropTimeout / 0.01));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Time / 0.01)); // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Pulse / 0.01));// 2 bytes

            // The time-based output RPM, drive-shaft and speed values are unscaled, while its
            // throttle value uses the 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_RPM));         // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_TPS / 0.1));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_DriveShaft));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Speed));       // 2 bytes

            // The map output RPM is unscaled and its throttle value uses the 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_RPM));               // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_TPS / 0.1));         // 2 bytes

            // The nitro and boost two-step PWM values, the gear-change throttle enrichment and the
            // nitro two-step enrichment and retard all use the 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepPWM / 0.1));         // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Boost2StepPWM / 0.1));         // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeTpsEnrich / 0.1));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepEnrich / 0.1));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepRetard / 0.1));      // 2 bytes

            // The nitro RPM window is unscaled. The retard ramp time after it uses the 0.01 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMin));                 // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMax));                 // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.NitroRetRampTime / 0.01));    // 2 bytes

            // The gear-change output time and pulse use the 0.01 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Time / 0.01));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Pulse / 0.01)); // 2 bytes

            // ProNitroReturnDelay is scaled by 0.01 per element, written one word per entry.
            for (int cont = 0; cont < this.Ajuste.Config.ProNitroReturnDelay.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroReturnDelay[cont] / 0.01)); // 2 bytes * 6
            }

            // The cam sync position uses the 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.CamSyncPosition / 0.1));       // 2 bytes

            // Wheelie heights, yaw rates and retard use the 0.1 step, while the ramp and duration
            // values use the 0.01 step. Mixing them up would scale a value by ten.
            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageHeight / 0.1));    // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageYawrate / 0.1));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetard / 0.1));    // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetRamp / 0.01));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageHeight / 0.1));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageYawrate / 0.1));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageDuration / 0.01));    // 2 bytes

            // The nitro injection and ignition off delays and ramps use the 0.01 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffDelay / 0.01));    // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffRamp / 0.01));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffDelay / 0.01));    // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffRamp / 0.01));     // 2 bytes

            // The ignition cut level and range are unscaled. The nitro start delays after them use
            // the 0.01 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutLevel));        // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutRange));        // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjStartDelay / 0.01));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnStartDelay / 0.01));  // 2 bytes

            // The four limiter range values are plain words.
            data.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevLimiterRpmRange));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRevLimiterRpmRange));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftSpdLimiterSpdRange));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevRetardRpmRange));   // 2 bytes

            // The two-step lock time uses the 0.1 step, while its RPM minimum and cut level and
            // range are unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockTime / 0.1));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockRpmMin));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutLevel));      // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutRange));      // 2 bytes

            // The lambda-sensor flag word is packed by its helper and comes before the gear-change
            // power-reduction settings.
            data.Add(InjLambdaSensorsFlags_GetBuffer());                                   // 2 bytes

            // The power-reduction delay and duration use the 0.01 step, the timing uses the 0.1
            // step, and the cut level is unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));     // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_CutLevel));            // 2 bytes

            // Most wastegate targets and pressures use the 0.001 step, so a target of 1.200 is
            // sent as 1200 and anything above 32.767 overflows. The throttle thresholds use 0.1,
            // and the off delay uses 0.01.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Single / 0.001));          // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinTPS_Value / 0.1));             // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinMAP_Value / 0.001));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));           // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Off_Delay / 0.01));               // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Burnout / 0.001));         // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_TwoStep / 0.001));         // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Boostp_Increment / 0.001));       // 2 bytes

            // The wastegate output frequency is the only unscaled value in this group.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Output_Freq));                    // 2 bytes

            // The wastegate PID gains keep three decimals, unlike the throttle and idle gains,
            // which are sent unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_P_Gain / 0.001));                 // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_I_Gain / 0.001));                 // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_D_Gain / 0.001));                 // 2 bytes

            // The CO2 bottle pressure uses the 0.001 step and precedes the wastegate flag word.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));    // 2 bytes

            data.Add(WstgtFlags_GetBuffer());                                           // 2 bytes

            // Both map pressure limits use the 0.001 step. The gear-control minimum throttle after
            // them uses 0.1.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress / 0.001));       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_MinTps_Val / 0.1));            // 2 bytes

            // The per-gear cut durations are unscaled and are written one word per element.
            for (int cont = 0; cont < this.Ajuste.Config.GearCtrl_Cut_Duration.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Duration[cont])); // 2 bytes * 9
            }

            // The per-gear cut ignition values are scaled by 0.1 individually, so 4.5 becomes 45.
            for (int cont = 0; cont < this.Ajuste.Config.GearCtrl_Cut_Ign.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Ign[cont] / 0.1)); // 2 bytes * 9
            }

            // The per-gear cut levels are unscaled.
            for (int cont = 0; cont < this.Ajuste.Config.GearCtrl_Cut_Level.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Level[cont]));     // 2 bytes * 9
            }

            // The gear-detect gain is unscaled, the lock time uses the 0.01 step, and both force
            // values use the 0.001 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Gain));               // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));   // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001)); // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001)); // 2 bytes

            // The third auxiliary-output flag word is packed by its helper.
            data.Add(AuxOutFlags3_GetBuffer());                                            // 2 bytes

            // The launch delay is unscaled, the transbrake PWM uses the 0.1 step, and its
            // frequency is unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Lauch_Delay));                  // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_PWM / 0.1));            // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_FREQ));                 // 2 bytes

            // The EGT alert thresholds use the 0.1 step, so 850.0 is sent as 8500.
            data.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));               // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));               // 2 bytes

            //Converte os flags bool em 2 bytes
            BitArray b_ProNitro_Stages_EN = new BitArray(16);
            // Each enable flag sets the bit with the same index in a 16-bit BitArray, and bits
            // beyond the array's length stay false. An array with more than 16 entries would make
            // Set throw ArgumentOutOfRangeException.
            for (int cont = 0; cont < this.Ajuste.Config.ProNitro_Stages_EN.Length; cont++)
            {
                b_ProNitro_Stages_EN.Set(cont, this.Ajuste.Config.ProNitro_Stages_EN[cont]);
            }

            // The two-byte target holds exactly the 16 bits.
            byte[] aByteArray = new byte[2];                                               // 2 bytes 
            // BitArray.CopyTo puts bit 0 in the least significant bit of the first byte. Bits 0 to
            // 7 therefore land in byte 0 and bits 8 to 15 in byte 1.
            b_ProNitro_Stages_EN.CopyTo(aByteArray, 0);
            // Reversing swaps the two bytes so the byte holding bits 8 to 15 is written first. For
            // example, with only stages 0 and 9 enabled, CopyTo gives 0x01, 0x02, which is sent as
            // 0x02, 0x01.
            data.Add(aByteArray.Reverse().ToArray());

            // The accelerometer gain uses the 0.01 step, while the generic PWM map minimum and the
            // fast wastegate target use the 0.001 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Accelerometer_Gain / 0.01));              // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));            // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));        // 2 bytes

            // The per-gear fast wastegate targets use the 0.001 step per element.
            for (int cont = 0; cont < this.Ajuste.Config.WSTGT_Target_Fast_Gear.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_Fast_Gear[cont] / 0.001));  // 2 bytes * 9
            }

            // The fuel-pump pulse time uses the 0.01 step, the RPM-based output value is unscaled,
            // and the pre-launch target uses 0.001.
            data.Add(Convert.ToInt16(this.Ajuste.Config.FuelPump_Pulse_Time / 0.01));               // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.RPMBasedOut_RPM_Value));                    // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));           // 2 bytes

            // The filter level, speed limit, line-lock frequency and cam sync window are plain
            // words.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Accel_Filter_Level));                       // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.DiffCtrl_Speed_Max));                       // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.LineLock_FREQ));                            // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.CamSync_Teeth_Window));                     // 2 bytes

            // The changer enable flags are packed the same way as the stage enables: index to bit,
            // at most 16 entries.
            BitArray bConfig_Changer_EN = new BitArray(16);                                                // 2 bytes
            for (int cont = 0; cont < this.Ajuste.Config.Adjust_Changer_EN.Length; cont++)
            {
                bConfig_Changer_EN.Set(cont, this.Ajuste.Config.Adjust_Changer_EN[cont]);
            }

            aByteArray = new byte[2];
            bConfig_Changer_EN.CopyTo(aByteArray, 0);
            // This applies the same byte swap as above, so the byte with bits 8 to 15 goes out
            // first.
            data.Add(aByteArray.Reverse().ToArray());

            // The power-reduction durations are unscaled, one word per element.
            for(int cont = 0; cont< this.Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Dur[cont]));     // 2 bytes * 9
            }

            // The power-reduction ignition values use the 0.1 step per element.
            for (int cont = 0; cont < this.Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Ign[cont]/0.1));  // 2 bytes * 9
            }

            // The power-reduction cut values and the gear-detect delays in the next loop are
            // unscaled.
            for (int cont = 0; cont < this.Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Cut[cont]));     // 2 bytes * 9
            }

            for (int cont = 0; cont < this.Ajuste.Config.GearDetect_Delay.Length; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Delay[cont]));              // 2 bytes * 9
            }

            // The pit limiter speed and cut values are unscaled. The throttle maximum uses the 0.1
            // step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.PitLimit_Speed_Value));                     // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.PitLimit_Cut_Value));                       // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.PitLimit_Etc_Max / 0.1));                   // 2 bytes

            // The map sample count and filter cutoff are unscaled. The Q factor uses the 0.01
            // step, so 0.71 is sent as 71.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Map_Average_Samples));                      // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.Map_DigFilter_FC));                         // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.Map_DigFilter_QFactor/0.01));               // 2 bytes

            // The transbrake timeout and safety PWM use the 0.1 step, and its attempt count is
            // unscaled. The electro PWM frequency is a plain word, and its duty uses 0.1.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Transbreak_Timeout_Value/0.1));             // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.Transbreak_AddSafe_Attempts));              // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.Transbreak_AddSafe_PWM/0.1));               // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.Eletro1_PWM_Freq));                         // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));                // 2 bytes
            // The fourth auxiliary-output flag word is packed by its helper.
            data.Add(AuxOutFlags4_GetBuffer());                                                      // 2 bytes

            // The fast-protection time is unscaled. The wheel-lock speed after it uses the 0.01
            // step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.Inj_Lambda_FastProt_Time));                 // 2 bytes

            data.Add(Convert.ToInt16(this.Ajuste.Config.Speed_Wheel_Lock/0.01));                    // 2 bytes

            // The traction-control flag word starts the traction group.
            data.Add(TractionCtrlFlags_GetBuffer());                                                 // 2 bytes

            // Traction RPM and speed limits are unscaled, slip and lock times use the 0.1 step,
            // and the table count is unscaled.
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_RPM_Min));                     // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Slip_Min/0.1));                // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Speed_Min));                   // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Speed_Max));                   // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_GearChange_Lock/0.1));         // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ValidLaunch_Lock/0.1));        // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Tables_Qtty));                 // 2 bytes

            // This loop runs to a fixed constant rather than the array's length. The array must
            // hold at least that many entries or indexing throws, and any extra entries are not
            // sent. Each level uses the 0.001 step.
            for (int cont = 0; cont < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; cont++)
            {
                data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Analog_Levels[cont]/0.001));       // 2 bytes x 9
            }

            // The reaction level and cut are unscaled. The retard and throttle maximums use the
            // 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Reaction_Level));              // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ActMax_Retard/0.1));           // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ActMax_Cut));                  // 2 bytes
            data.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ActMax_ETC/0.1));              // 2 bytes

            // The two-step throttle maximum uses the 0.1 step.
            data.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Max_ETC/0.1));                      // 2 bytes

            // All eight generic outputs are packed by the same helper and appended in order 1 to
            // 8. Only their position in the stream tells one output from another.
            data.Add(this.GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_1));             // 2 bytes
            data.Add(this.GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_2));             // 2 bytes
            data.Add(this.GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_3));             // 2 bytes
            data.Add(this.GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_4));             // 2 bytes
            data.Add(this.GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_5));             // 2 bytes
            data.Add(this.GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_6));             // 2 bytes
            data.Add(this.GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_7));             // 2 bytes
            data.Add(this.GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_8));             // 2 bytes

            // This method assigns nothing in Config while building the buffer.
            return data;
        }
    }
}
