/*
 * Serialises the settings held in Ajuste.Config into one ByteArray, in a fixed field sequence, for
 * the Converter_138 conversion. ConfigGetBuffer reads each setting in turn. Real-valued settings
 * become integers by dividing them by a resolution of 0.1, 0.01 or 0.001, and Convert.ToInt16 or
 * Convert.ToByte rounds the result. Packed flag words and tables come from the class's *_GetBuffer
 * helpers, and the arrays add one word per element. No field carries a tag, so the order of the
 * Add calls is the layout of the buffer. The only shared state is Ajuste.Config, which is read and
 * never written.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        
        /// <summary>
        /// Builds the block by appending each value where it falls in the sequence, so adding,
        /// removing or moving any Add call shifts the offset of every later field. Nothing here
        /// checks the final length. If Ajuste or Ajuste.Config is null, the first access throws
        /// NullReferenceException. Any exception, including an OverflowException from one
        /// out-of-range setting, stops the build and reaches the caller, so no partly filled buffer
        /// is returned.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // The buffer starts empty and grows with each Add. Values of type Int16, UInt16, byte
            // and byte[] are passed to it, so the static type of each converted value decides
            // which Add overload handles that field.
            ByteArray config = new ByteArray();

            try
            {
                // Each *_GetBuffer helper is called once, at its fixed slot. The trailing comment
                // gives how many words that slot takes, for example ten words for each angle
                // table.
                config.Add(EngineFlags_GetBuffer());                                        // WORD
                config.Add(InjAngleTable_GetBuffer());                                      // WORD x 10
                // Fixed-point pattern used throughout: setting divided by resolution, then rounded
                // to the nearest integer by Convert.ToInt16, with ties going to the even integer.
                // For example, 1.25 / 0.01 gives 125. 12.3 / 0.1 evaluates to 123.00000000000001
                // in binary floating point, and rounding turns it back into 123. A result outside
                // -32768..32767 throws OverflowException, so at a resolution of 0.01 the largest
                // value that can be sent is 327.67.
                config.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));          // WORD
                // Unscaled fields are sent as plain integers. If the property holds a fraction,
                // Convert.ToInt16 rounds it, so 7000.4 becomes 7000. The same Int16 range limit
                // applies.
                config.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));                      // WORD
                config.Add(IgnAngleTable_GetBuffer());                                      // WORD x 10
                config.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));                     // WORD
                // WheelType and WheelTeeth use ToUInt16, which accepts 0..65535. A negative value
                // throws OverflowException here instead of being written as a signed word.
                config.Add(Convert.ToUInt16(Ajuste.Config.WheelType));                      // WORD
                config.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));                     // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));                        // WORD
                // Tenths of the unit: 7.5 becomes 75. The Int16 range allows -3276.8 to 3276.7.
                config.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));      // WORD
                // Thousandths: 1.5 becomes 1500. The largest value that fits is 32.767, so a
                // threshold of 40 would throw OverflowException.
                config.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));         // WORD
                // The largest single table in the block, eighty words. Every field after it
                // depends on the helper returning exactly that many.
                config.Add(WheelGapTable_GetBuffer());                                      // WORD x 80
                config.Add(EditionModeFlags_GetBuffer());                                   // WORD
                // Thousandths again, for example 3.5 becomes 3500, so MaxPress is limited to
                // 32.767 in its own unit.
                config.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));                // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));                          // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.StartRPM));                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));                   // WORD
                // The three two-step values are all scaled by tenths. Because the word is signed,
                // negative values survive: -4.5 becomes -45.
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));             // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));             // WORD
                config.Add(LaunchControlFlags_GetBuffer());                                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));                     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));                     // WORD

                // One word per entry, with no fixed count. The length of FiringOrder decides how
                // many words this slot takes and where every later field lands. An empty array
                // writes nothing.
                for (int x = 0; x < Ajuste.Config.FiringOrder.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[x]));
                
                config.Add(ThrottleEtcFlags_GetBuffer());                                   // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));            // WORD
                // The ETC gains are sent unscaled. If a gain holds a fraction it is rounded away:
                // 1.5 becomes 2, and 2.5 also becomes 2, because ties round to the even integer.
                config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));                        // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));                        // WORD
                // The eight Borb limits and the four pedal limits that follow are written as raw
                // integers, each max value directly before its min value.
                config.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));                       // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));                       // WORD
                config.Add(IdleFlags_GetBuffer());                                          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.MaxStep));                         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));                // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));               // WORD
                // Idle ignition limits are scaled by tenths. A signed word lets a retard such as
                // -5.0 pass as -50.
                config.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));                // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));                // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));    // WORD

                // Dead times are scaled by thousandths: 0.85 becomes 850. Anything above 32.767
                // throws.
                config.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));                // WORD
                config.Add(AuxOutFlags_GetBuffer());                                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));            // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));             // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));             // WORD
                // These four values take one byte each instead of a word. Convert.ToByte accepts
                // only 0..255, so a negative value or 256 throws OverflowException. A fraction is
                // rounded first: 100.5 becomes 100 and 101.5 becomes 102.
                config.Add(Convert.ToByte(Ajuste.Config.WheelBias));                        // BYTE
                config.Add(Convert.ToByte(Ajuste.Config.WheelPeak));                        // BYTE
                config.Add(Convert.ToByte(Ajuste.Config.CamBias));                          // BYTE
                config.Add(Convert.ToByte(Ajuste.Config.CamPeak));                          // BYTE

                // Cylinder trim map bounds are scaled by thousandths, like the MAP output bounds
                // just above.
                config.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));                        // WORD
                // The VTEC activation window takes two consecutive raw RPM words, the lower bound
                // first.
                config.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));        // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));               // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));                      // WORD
                // The RPM before this line is raw, and the delay is in tenths: 1.5 becomes 15.
                config.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));              // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));            // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));             // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));                  // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));                // WORD
                // Burnout ignition and enrichment are scaled by tenths. The RPM values around them
                // are written unscaled.
                config.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));              // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));                  // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1)); // WORD
                // AlertasFlags_GetBuffer fills one word at this slot, between the boost button
                // value and the idle position settings.
                config.Add(AlertasFlags_GetBuffer());                                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));       // WORD
                // The idle PID gains are written unscaled, unlike the lambda loop gains further
                // down, which are divided by 0.1.
                config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));                      // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));             // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));            // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));                   // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));              // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));                // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));       // WORD
                // Ignition system delay is scaled by tenths. The wheel flags word follows, and
                // then the tyre geometry.
                config.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));            // WORD
                config.Add(WheelFlags_GetBuffer());                                         // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));                // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));                 // WORD
                // Tyre heights and rims are in tenths (17.5 becomes 175). Tooth counts and widths
                // are sent raw.
                config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));             // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));                  // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));           // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));              // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));                // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));                // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));                // WORD
                // The ratio is in hundredths: 3.73 becomes 373. The largest ratio that fits is
                // 327.67.
                config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));          // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));// WORD
                config.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));                // WORD

                // The trailing comment says nine words, but the loop writes GearRPMDrop.Length
                // words. A longer or shorter array moves GearChangeDelay and everything after it.
                for (int x = 0; x < Ajuste.Config.GearRPMDrop.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[x]));                      // WORD x 9
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));                                                                         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));                                                                         // WORD
                // Each gear ratio is scaled by hundredths, for example 2.85 becomes 285. As with
                // the other loops, the word count is the array length.
                for (int x = 0; x < Ajuste.Config.GearSpeedRatio.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[x] / 0.01));          // WORD x 7
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));                                                                             // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));                                                                             // WORD

                // GearRamps_GetBuffer supplies seventy-four words in one slot, the second-largest
                // table after the wheel gap table.
                config.Add(GearRamps_GetBuffer());                                                                                                         // WORD x 74
                config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));                                                                    // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));                                                                                // WORD
                // GearQtde is written here as a plain word, separate from the array lengths that
                // decide how many gear words the loops emit.
                config.Add(Convert.ToInt16(Ajuste.Config.GearQtde));                                                                                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));                                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));                                                                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));                                                                           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));                                                                          // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));                                                                           // WORD
                // Analog gear levels are in hundredths: 2.5 becomes 250.
                for (int x = 0; x < Ajuste.Config.GearAnalogLevels.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[x] / 0.01));      // WORD x 7
                // Two more single bytes, under the same 0..255 rule and the same rounding as the
                // earlier byte group.
                config.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));                                                                                     // BYTE
                config.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));                                                                                       // BYTE
                // ShiftAlertOutRpmGear and ShiftAlertRpmGear, further down, are separate arrays in
                // separate slots. Each is written raw, one word per element.
                for (int x = 0; x < Ajuste.Config.ShiftAlertOutRpmGear.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[x]));    // WORD x 7
                config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));                                                              // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));                                                                                // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));                                                                    // WORD
                // Lambda loop gains are in tenths: 0.8 becomes 8. The cut target just below is in
                // thousandths, so 0.85 becomes 850.
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));                                                             // WORD

                // Both bank multipliers start at 1, which is the factor kept when the
                // decimal-places setting is neither 1 nor 2.
                double multA = 1;
                double multB = 1;

                // Bank A: a setting of 2 selects 100, a setting of 1 selects 10, and any other
                // value leaves the factor at 1.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) multA = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) multA = 10;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) multB = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) multB = 10;

                // Unlike the fixed-resolution fields, these two flows are multiplied, so their
                // scale depends on AuxOutFlags2, which is itself written later by
                // AuxOutFlags2_GetBuffer. For example, 45.67 with setting 2 becomes 4567. With
                // setting 1, 456.7 rounds to 457. With any other setting it becomes 46. With
                // factor 100, a flow above 327.67 throws OverflowException.
                config.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * multA));      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * multB));      // WORD
                // The loop time and RPM window, and the fuel type after them, are written
                // unscaled.
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.FuelType));                        // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));                                                                                  // WORD
                for (int x = 0; x < Ajuste.Config.ShiftAlertRpmGear.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[x]));         // WORD x 7
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));                                                                  // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));                                                         // WORD
                // TwoStepSensor is written with ToUInt16, so only 0..65535 is accepted. Its value,
                // on the next line, is a signed word.
                config.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));                                                                                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));                                                                             // WORD
                config.Add(ProNitroFlags_GetBuffer());                                                                                                     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));                                                                       // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));                                                                      // WORD
                // Injection stage delays come first, then ignition stage delays, each in
                // hundredths (0.35 becomes 35), and each array is written in full before the next.
                for (int x = 0; x < Ajuste.Config.ProNitroInjStagesDelay.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[x] / 0.01));  // WORD x 5
                for (int x = 0; x < Ajuste.Config.ProNitroIgnStagesDelay.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[x] / 0.01));  // WORD x 5
                config.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));                                                                 // WORD
                // The same AuxOutFlags2 whose decimal-places fields chose the bank flow
                // multipliers above is packed into its own word here.
                config.Add(AuxOutFlags2_GetBuffer());                                                                                                      // WORD

                // Time-based output durations are in hundredths. Its RPM, drive shaft and speed
                // values are raw, and its TPS is in tenths.
                config.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));                                                                    // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));                                                                   // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));                                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));                                                                     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));                                                                          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));                                                                                  // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));                                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));                                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));                                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));                                                                         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));                                                                         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));                                                                                    // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));                                                                                    // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));                                                                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));                                                                     // WORD
                // Return delays are in hundredths, one word per element. The count comes from the
                // array length, not from the trailing comment.
                for (int x = 0; x < Ajuste.Config.ProNitroReturnDelay.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[x] / 0.01));// WORD x 5
                config.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));                                                                         // WORD
                // Wheelie height, yaw rate and retard are in tenths. The retard ramp and cut
                // duration are in hundredths, so 0.5 s becomes 50 while 0.5 degrees becomes 5.
                config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight/ 0.1));                                                                  // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate/ 0.1));                                                                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard/ 0.1));                                                                  // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp/ 0.01));                                                                // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));                                                                    // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));                                                                   // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));                                                                 // WORD
                // Nitro off delays and ramps are in hundredths. Injection and ignition alternate,
                // each delay directly before its ramp.
                config.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));                                                                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));                                                                         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));                                                                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));                                                                         // WORD

                // Cut levels and ranges are sent as raw integers.
                config.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));                                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));                                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));                                                                      // WORD

                // The four limiter and retard ranges that follow are raw words.
                config.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));                                                                   // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));                                                                   // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));                                                                   // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));                                                                    // WORD
                
                // Lock time is in tenths: 2.5 becomes 25. The RPM minimum and two-step cut values
                // that follow are raw.
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));                                                                          // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));                                                                              // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));                                                                             // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));                                                                             // WORD
              
                // InjLambdaSensorsFlags_GetBuffer supplies one word here, between the two-step cut
                // range and the gear-change power reduction settings.
                config.Add(InjLambdaSensorsFlags_GetBuffer());                                                                                             // WORD

                // Power reduction delay and duration are in hundredths, timing is in tenths, and
                // the cut level is raw.
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));                                                         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));                                                                // WORD
                // Wastegate pressure targets are in thousandths, so no target can exceed 32.767
                // without throwing.
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));                                                                    // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));                                                                       // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));                                                                     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));                                                                     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));                                                                     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));                                                                         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));                                                                   // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));                                                                   // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));                                                                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));                                                                 // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));                                                                              // WORD
                // Wastegate PID gains are in thousandths: 0.25 becomes 250. The output frequency
                // just above is raw.
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));                                                                           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));                                                                           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));                                                                           // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));                                                                  // WORD
                // WstgtFlags_GetBuffer fills one word here, followed by the two MAP pressure
                // limits in thousandths.
                config.Add(WstgtFlags_GetBuffer());                                                                                                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));                                                                     // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));                                                             // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));                                                                      // WORD
                // The three per-gear arrays are written one after the other, not interleaved by
                // gear. All durations come first as raw words, then all ignition values in tenths,
                // then all levels raw.
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Duration.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[x]));   // WORD x 9
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Ign.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[x] / 0.1));      // WORD x 9
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Level.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[x]));         // WORD x 9
                config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));                                                                         // WORD
                // Lock time is in hundredths, and the forward and backward forces are in
                // thousandths.
                config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));                                                             // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));                                                        // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));                                                        // WORD
                
                // AuxOutFlags3_GetBuffer fills one word here. The launch delay after it is raw,
                // the transbrake pulse width is in tenths and its frequency is raw.
                config.Add(AuxOutFlags3_GetBuffer());                                                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));                                                                            // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));                                                                           // WORD
                // EGT alert thresholds are in tenths: 850.0 becomes 8500. The Int16 limit allows
                // up to 3276.7.
                config.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));                                                                         // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));                                                                         // WORD

                // PRONITRO ENABLE PER STAGE
                BitArray bitarray_enable = new BitArray(16, false);

                // Entry x of ProNitro_Stages_EN sets bit x. Bits past the end of the array stay
                // false. An array longer than 16 makes Set throw ArgumentOutOfRangeException.
                for (int x = 0; x < Ajuste.Config.ProNitro_Stages_EN.Length; x++) bitarray_enable.Set(x, Ajuste.Config.ProNitro_Stages_EN[x]);

                byte[] _bytes_enable = new byte[2];
                // BitArray.CopyTo packs bit 0 into the least significant bit of byte 0, and bits 8
                // to 15 into byte 1.
                bitarray_enable.CopyTo(_bytes_enable, 0);

                // Reversing puts byte 1 first, and the pair is passed as a raw byte array, so the
                // byte order is fixed here and not by an Int16 overload. For example, with entries
                // 0 and 2 set and entry 9 set, the bytes are {0x05, 0x02}, and 0x02 goes first.
                config.Add(_bytes_enable.Reverse().ToArray());

                // Accelerometer gain is in hundredths, and the PWM minimum MAP value is in
                // thousandths.
                config.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));                                                                      // WORD
                config.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));                                                                   // WORD

                config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));                                                               // WORD
                // Per-gear fast targets are in thousandths, one word each. The trailing comment
                // says eight, but the array length sets the count, and this is the last field in
                // the block.
                for (int x = 0; x < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; x++) config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[x] / 0.001));      // WORD x 8
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again unchanged. The method adds no handling of
                // its own, so callers see the original exception type, such as OverflowException
                // or NullReferenceException.
                throw ex;
            }

            // Reached only after every Add has succeeded, so the returned buffer always holds the
            // complete sequence.
            return config;
        }
    }
}
