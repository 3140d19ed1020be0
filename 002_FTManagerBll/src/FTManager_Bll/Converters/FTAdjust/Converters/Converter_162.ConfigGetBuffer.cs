/*
 * Flattens the settings held in Ajuste.Config into one ByteArray, handing oA a long fixed sequence
 * of values: mostly 16-bit integers, a few single bytes, and sub-buffers from the class's
 * *_GetBuffer helpers. Fractional settings become fixed-point integers by dividing by a resolution
 * of 0.1, 0.01 or 0.001 before conversion, and injector flow uses a multiplier picked from
 * AuxOutFlags2. Array settings are written element by element with no count, so the total size
 * follows those arrays' lengths. No field tags are written, so a value's place in the sequence of
 * Add calls is the only thing that identifies it.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// Reads Ajuste.Config and returns a newly built buffer; the only thing this method itself
        /// writes to is the local oA. Any conversion that fails, such as a scaled value outside the
        /// Int16 range of -32768 to 32767, throws out of the method, so no partial buffer is
        /// returned.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Every value below is handed to oA in this exact sequence; because nothing marks
            // where one field ends, adding, removing or reordering any Add call moves every value
            // after it.
            var oA = new ByteArray();
            // Flag blocks and tables come from the class's helpers and are added as whole
            // sub-buffers; their size is set by those helpers, so a change there also moves every
            // later field.
            oA.Add(EngineFlags_GetBuffer());
            oA.Add(InjAngleTable_GetBuffer());
            // Hundredths: a split of 1.25 becomes 125. Convert.ToInt16 rounds to the nearest
            // integer instead of truncating, so a quotient such as 124.99999999999999, which the
            // inexact binary 0.01 can produce, still yields 125. Values above 327.67 overflow and
            // throw.
            oA.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));                       //  1 - Apex Split
            // Unscaled settings go out as whole numbers, so the largest value that fits is 32767.
            oA.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            oA.Add(IgnAngleTable_GetBuffer());
            oA.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // Convert.ToUInt16 keeps the unsigned 0 to 65535 range, so a negative value throws
            // OverflowException instead of wrapping.
            oA.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            oA.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            oA.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths: an angle of 7.5 becomes 75; the Int16 limit caps tenths-scaled fields at
            // 3276.7.
            oA.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));                   //  1 - Teeth Angle
            // Thousandths: 1.5 becomes 1500. This finer scale leaves a ceiling of only 32.767
            // before the conversion throws.
            oA.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));                         //  1 - Gap Thresh
            oA.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));                      //  1 - Sync Tooth

            // The gap table sits between the tooth settings and the edition-mode flags; its length
            // is whatever the helper produces.
            oA.Add(WheelGapTable_GetBuffer());
            oA.Add(EditionModeFlags_GetBuffer());
            // Thousandths again: a pressure of 2.5 is sent as 2500, and anything above 32.767
            // cannot be encoded.
            oA.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));                             //  1 - Pressao Maxima
            oA.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            oA.Add(Convert.ToInt16(Ajuste.Config.StartRPM));

            // The two-step block starts with the unscaled cut RPM, followed by three tenths-scaled
            // values: a retard of 12.5 becomes 125.
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));                       //  1 - TwoStep TPS Retardo
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));                          //  1 - TwoStep Temporização
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));                          //  1 - TwoStep Enrich

            // Launch-control flags are written right after the two-step values and before the bank
            // output counts.
            oA.Add(LaunchControlFlags_GetBuffer());

            // Bank A's output count always precedes Bank B's.
            oA.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            oA.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

            // One Int16 per firing-order entry: a four-entry order writes four values, an
            // eight-entry order eight. The count itself is not written, so a different array
            // length shifts everything after the loop; a null array throws NullReferenceException
            // on Length.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            oA.Add(ThrottleEtcFlags_GetBuffer());

            // Tenths: an opening of 85.5 becomes 855.
            oA.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));                         //  1 - ETC Maxima
            // The first ETC PID gains and the code are sent unscaled; if they hold fractional
            // values, Convert.ToInt16 rounds them and the fraction is lost, with an exact .5 going
            // to the even neighbour, so 2.5 gives 2 and 3.5 gives 4.
            oA.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));                                             //  1 - ETC Proporcional
            oA.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));    //  1 - ETC Integral
            oA.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));    //  1 - ETC Derivativo
            oA.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));                                     //  1 - ETC Codigo

            // The second ETC gain set follows the code value and keeps the first set's KP, KI, KD
            // order and unscaled encoding.
            oA.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));    //  1 - ETC Proporcional
            oA.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));    //  1 - ETC Integral
            oA.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));    //  1 - ETC Derivativo

            // Recalibration limits go as raw integers, each sensor as a Max then Min pair, with
            // channel A before B.
            oA.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));  //  1 - Recalibrar Borb1A
            oA.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));  //  1 - Recalibrar Borb1A
            oA.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));  //  1 - Recalibrar Borb1B
            oA.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));  //  1 - Recalibrar Borb1B

            oA.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));  //  1 - Recalibrar Borb2A
            oA.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));  //  1 - Recalibrar Borb2A
            oA.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));  //  1 - Recalibrar Borb2B
            oA.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));  //  1 - Recalibrar Borb2B

            // Pedal limits use the same Max-then-Min, A-then-B order as the two Borb groups above.
            oA.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));  //  1 - Recalibrar PedalA
            oA.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));  //  1 - Recalibrar PedalA
            oA.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));  //  1 - Recalibrar PedalB
            oA.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));  //  1 - Recalibrar PedalB

            oA.Add(IdleFlags_GetBuffer());                  //  2 - Idle Flags

            // The step count, PWM frequency and reaction level are unscaled; the two idle ignition
            // limits after them are tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.MaxStep));                                      //  1 - IAC Max Steps
            oA.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // Max is written before Min; a limit of 15 becomes 150.
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));

            // The _0 and _50 values are both tenths, written as a pair before the cold percentage.
            oA.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));               //  1 - Inj. Acel. Rápida  * Delta / MaxTps MinVal.
            oA.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));              //  1 - Inj. Acel. Rápida  * Delta / MaxTps MaxVal.
            oA.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));                     //  1 - Inj. Acel. Rápida  * Fator 0Grau.

            // Tenths, so a startup value of 10 is sent as 100.
            oA.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));                 //  1 - Tps Máx. Inj Partida
            // Thousandths: a dead time of 0.85 becomes 850; bank A's value always precedes bank
            // B's.
            oA.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));                        //  1 - Inj. Dead Time
            oA.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));                        //  1 - Inj. Dead Time
            // Unscaled, ending this group before the auxiliary output flags.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));

            oA.Add(AuxOutFlags_GetBuffer());                //  1 - Aux Out Flags

            // Both electro channels use the same three-field layout, high temperature, low
            // temperature, fuel compensation, all in tenths, with channel 1's three values before
            // channel 2's.
            oA.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));                         //  1 - Elt1 T Hi
            oA.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));                         //  1 - Elt1 T Lo
            oA.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));                       //  1 - Elt1 Mistura
            oA.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));                         //  1 - Elt2 T Hi
            oA.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));                         //  1 - Elt2 T Lo
            oA.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));                       //  1 - Elt2 Mistura

            // Thousandths, high level before low: 4.5 is sent as 4500.
            oA.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));                          //  1 - MapOut HiLevel   
            oA.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));                          //  1 - MapOut LoLevel

            // Convert.ToByte writes these four as single bytes, not 16-bit values, so each must
            // round into 0 to 255 or an OverflowException is thrown.
            oA.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            oA.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            oA.Add(Convert.ToByte(Ajuste.Config.CamBias));
            oA.Add(Convert.ToByte(Ajuste.Config.CamPeak));

            // Trim at low and high MAP, both thousandths: -0.05 becomes -50, which fits because
            // Int16 is signed.
            oA.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));                      //  1 - Cyl Injector Trim Map Low
            oA.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));                      //  1 - Cyl Injector Trim Map High

            //
            // Ac + FlowRate do A/C - AC Control
            //
            oA.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));                       // 1 - Turn off above this TPS
            // A/C RPM bounds are unscaled, lower bound before upper.
            oA.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));                            // 1 - Turn off below this RPM
            oA.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));                             // 1 - Turn off above this RPM
            // Enrich is tenths; the delay after it is unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));                                   // 1 - Enrich compensation
            oA.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));                                          // 1 - Turn on/off delay

            // Two unscaled VTEC RPM bounds, the below-threshold value first.
            oA.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));                      //  1 - VTEC On Below RPM
            oA.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));                       //  1 - VTEC On Above rpm

            // Boost TPS endpoints are tenths; the PWM value after them is unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));                         //  1 - Boost TPS MinVal.
            oA.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));                        //  1 - Boost TPS MaxVal.
            oA.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));                                     //  1 - Boost PWM

            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));                             //  1 - Corte Lag Rpm

            // The RPM is unscaled while the delay after it is tenths, so 1.5 becomes 15.
            oA.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));                                    //  1 - CutOff RPM
            oA.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));                            //  1 - CutOff Delay

            // First nitro block: TPS endpoints and minimum temperature in tenths, PWM unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));                          //  1 - Nitro TPS MinVal.
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));                        //  1 - Nitro TPS MaxVal.
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));                                     //  1 - Nitro PWM
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));                           //  1 - Nitro Temp. Min.

            // Burnout cut and limit RPM are unscaled, ignition and enrich are tenths, and the
            // disable RPM closes the group.
            oA.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));                                //  1 - BurnOut Rpm Corte
            oA.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));                              //  1 - BurnOut Rpm Limite
            oA.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));                          //  1 - BurnOut Temporização
            oA.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));                          //  1 - BurnOut Enrich
            oA.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));                            //  1 - Disable BurnOut Rpm Limite

            oA.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));                                //  1 - Secure RPM Limit

            // Tenths, written just ahead of the alert flags block.
            oA.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));      // 1 - Botão Aumento BOOST
            oA.Add(AlertasFlags_GetBuffer());               //  2 - Alertas Flags

            // Position and advance compensation are tenths while the RPM compensation between them
            // is unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));

            // Idle PID gains are unscaled, in P, I, D order.
            oA.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));

            // Four unscaled idle tuning values.
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));

            // Startup, temperature and enrich values are tenths; the two RPM values between them
            // are unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            oA.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            oA.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));

            oA.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));

            // Tenths: a delay of 0.5 becomes 5, and any finer fraction is rounded away.
            oA.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

            // Wheel flags come first, then front wheel settings: teeth and width unscaled, height,
            // rim and slick height in tenths.
            oA.Add(WheelFlags_GetBuffer());
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));

            // Rear wheel settings repeat the front layout field for field.
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));

            oA.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));

            // Each boost channel sends blade count then RPM divider, channel 1 first.
            oA.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            oA.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));

            oA.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            oA.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));

            // Hundredths: a ratio of 3.73 becomes 373, and ratios above 327.67 overflow.
            oA.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            // These wheel dimensions reuse the tenths scale of the front and rear heights and
            // rims.
            oA.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));

            oA.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

            // One unscaled value per entry with no count written; a shorter or longer array moves
            // every later field.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            // Both delays are hundredths: 0.35 becomes 35.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

            // Each ratio is sent in hundredths, so 2.66 becomes 266; the number of values equals
            // the array length.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            // Tenths; the ignition maximum is written before the minimum.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));

            oA.Add(GearRamps_GetBuffer());

            // Thousandths: 4.2 is sent as 4200, and 32.767 is the largest start pressure that
            // converts.
            oA.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));  // This value uses 1/1000 to limit maximum pressure value
            oA.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            // The gear count sits inside the three-step block, between the cut RPM and the cut lag
            // RPM.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearQtde));                // Gear quantity
            oA.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));      // Cut Lag RPM
            oA.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));       // 0.1 degrees
            oA.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));          // 0.1 degrees
            oA.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));          // 0.1 %

            // Unscaled, following the three-step group.
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

            // Each analog level in hundredths: 2.45 becomes 245.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            // Two more single bytes, each limited to 0 to 255, placed after the gear analog levels
            // rather than beside WheelPeak and CamPeak.
            oA.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            oA.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            // Per-gear RPM values, unscaled, one per array entry.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

            // Hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

            // The stage count is unscaled; the closed-loop temperature is tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            // Closed loop PID
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            // These PID gains are tenths, unlike the unscaled idle and ETC gains: a KI of 2.5
            // becomes 25.
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));

            // Thousandths: 0.95 becomes 950.
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // Multipliers for the two total flow values; 1 means the flow is sent as a whole
            // number.
            double fFactor = 1;
            double fFactor2 = 1;

            // DecQtty 2 selects two decimal places (x100), 1 selects one (x10); any other value,
            // including 0, leaves the factor at 1.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                fFactor = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                fFactor = 10;

            // Bank B takes its factor from its own setting, so the two banks can use different
            // precisions.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                fFactor2 = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                fFactor2 = 10;

            // Flow is multiplied, not divided: 12.34 becomes 1234 with DecQtty 2, 123 with DecQtty
            // 1 and 12 with DecQtty 0. With factor 100 the largest flow that fits is 327.67.
            oA.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * fFactor));
            oA.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * fFactor2));

            // Loop time and the lower and upper RPM bounds are unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));

            oA.Add(Convert.ToInt16(Ajuste.Config.FuelType));

            // Shift alert RPM followed by one unscaled value per entry of the per-gear array.
            oA.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            // Unscaled divider, then a thousandths target: 0.5 becomes 500.
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            oA.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));

            // The sensor setting is unsigned like WheelType; the sensor value after it is signed.
            oA.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

            // Pro nitro flags, then the on and off TPS thresholds in tenths.
            oA.Add(ProNitroFlags_GetBuffer());
            oA.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

            // Two separate loops in hundredths: all injection delays first, then all ignition
            // delays, not interleaved per stage.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            // Tenths; this hot reference is written far from the other IdlePositionReference
            // value.
            oA.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));

            // These are the same AuxOutFlags2 settings whose decimal counts chose the flow factors
            // above.
            oA.Add(AuxOutFlags2_GetBuffer());

            // Hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));

            // Time and pulse are hundredths, TPS is tenths, and the RPM, drive-shaft and speed
            // values are unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            oA.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            oA.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));

            // RPM unscaled, TPS tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            oA.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

            // These values are tenths: a PWM of 60.5 becomes 605.
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));

            // RPM bounds unscaled, ramp time hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            oA.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            oA.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));

            // Hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            // One hundredths value per return delay entry.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            // Tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

            // Retard stage height, yaw rate and retard are tenths and its ramp hundredths; the cut
            // stage follows with its duration in hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

            // Off delays and ramps, injection then ignition, all hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));

            // Unscaled cut level and range.
            oA.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            oA.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

            // Hundredths, injection before ignition.
            oA.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

            // Four unscaled range values.
            oA.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            oA.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            oA.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            oA.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

            // Lock time is tenths; the other three values are unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            oA.Add(InjLambdaSensorsFlags_GetBuffer());

            // Delay and duration are hundredths, timing tenths, cut level unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

            // Target and MAP values are thousandths, TPS values tenths and the off delay
            // hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));

            // Per-mode targets in thousandths: 1.8 becomes 1800; above 32.767 throws.
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));

            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));

            // Frequency unscaled, then P, I, D gains and bottle pressure in thousandths: a P gain
            // of 0.25 becomes 250.
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));

            // Flags block, then the two maximum MAP pressures in thousandths.
            oA.Add(WstgtFlags_GetBuffer());

            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

            // Tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

            // Three whole arrays in turn: all cut durations unscaled, then all ignition values in
            // tenths, then all cut levels unscaled.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            // Strain gage sensor
            oA.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            // The gain before this is unscaled; lock time is hundredths and both force values
            // thousandths.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));

            oA.Add(AuxOutFlags3_GetBuffer());

            // Thousandths: a delay of 0.25 becomes 250, so at most 32.767 fits.
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            // PWM tenths, frequency unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            // High and low alert values, both tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Packs up to 16 stage enables into one 16-bit mask; bit i is entry i and bits past
            // the array stay false. An array longer than 16 makes BitArray.Set throw
            // ArgumentOutOfRangeException.
            var nitroStages = new BitArray(16);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                nitroStages.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);

            var nitroStagesBytes = new byte[2];

            // CopyTo fills the least significant bit of byte 0 first, so entries 0-7 land in byte
            // 0 and 8-15 in byte 1.
            nitroStages.CopyTo(nitroStagesBytes, 0);

            // Reversing puts the high byte first. Example: entries 0 and 9 set give bytes 0x01,
            // 0x02, reversed to 0x02, 0x01, the word 0x0201 read high byte first.
            oA.Add(nitroStagesBytes.Reverse().ToArray());

            // Hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));

            // Both thousandths.
            oA.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            
            oA.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            
            // One thousandths target per entry of the per-gear array.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            
            // Hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            
            // Unscaled values through the cam-sync tooth window.
            oA.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            
            oA.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));

            oA.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));

            oA.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));

            oA.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));

            oA.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // Same packing as the nitro stage mask: up to 16 enables, bit i for entry i, high byte
            // first after reversal.
            var adjustChanger = new BitArray(16);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                adjustChanger.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);

            var adjustChangerBytes = new byte[2];

            adjustChanger.CopyTo(adjustChangerBytes, 0);

            oA.Add(adjustChangerBytes.Reverse().ToArray());

            // Three separate arrays: durations unscaled, ignition values tenths, cut values
            // unscaled.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            // One unscaled delay per entry.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            // Speed and cut unscaled, ETC maximum tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            oA.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            oA.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));

            // Sample count and filter cutoff unscaled, Q factor hundredths: 0.71 becomes 71.
            oA.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            oA.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            oA.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));

            // Timeout tenths; the attempts count after it is unscaled and the safe PWM tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));

            oA.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            oA.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));

            // Frequency unscaled, duty tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            oA.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));

            oA.Add(AuxOutFlags4_GetBuffer());

            // Unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));

            // Hundredths, followed by the traction-control flags and settings.
            oA.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            oA.Add(TractionCtrlFlags_GetBuffer());
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            // Slip minimum and the two lock times are tenths; RPM, speeds and table count are
            // unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));

            // The count comes from the constant, not the array's Length: exactly
            // TRACTIONCTRL_ANALOG_LEVELS_LENGTH values are written in thousandths, and the array
            // must hold at least that many entries or indexing throws IndexOutOfRangeException.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));

            // Reaction level and cut unscaled, retard and ETC limits tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));

            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            // The eight generic outputs go out in numeric order, each encoded by the same helper.
            oA.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            oA.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            oA.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            oA.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            oA.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            oA.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            oA.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            oA.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

            // Cold then hot, both tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

            // Three PID sets in thousandths, cut then retard then ETC, each as P, I, D: a gain of
            // 0.015 becomes 15.
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));

            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));

            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));

            // Unscaled loop time.
            oA.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

            // Lock time tenths, minimum RPM unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));

            // Level and range unscaled, limit tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            oA.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));

            // Thousandths.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));

            // Tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

            // Four unscaled constants: pump A, pump B, return A, return B.
            oA.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            oA.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            oA.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            oA.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));

            // Eight mechanical fuel stages in order, each through the same helper.
            oA.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            oA.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            oA.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            oA.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            oA.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            oA.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            oA.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            oA.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            // Both dead zones tenths.
            oA.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));

            // Hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));

            // The second nitro block uses the same scale per field as the corresponding Nitro_,
            // Nitro2Step and nitro timing settings written earlier.
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));

            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));

            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));

            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));

            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            oA.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));

            // Hundredths.
            oA.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));

            // Valve timing blocks in the order Intake_1, Exaust_1, Intake_2, Exaust_2.
            oA.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            oA.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            oA.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            oA.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));

            // Two unscaled tooth counts.
            oA.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            oA.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));

            // Opening tenths, timeout unscaled.
            oA.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            oA.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));

            // Cam-sync tooth table as a sub-buffer, then its tolerance in tenths.
            oA.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));

            oA.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));

            // Four cam sensor blocks in the same order as the VVTI blocks.
            oA.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            oA.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            oA.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            oA.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // Returns the completed buffer built here.
            return oA;
        }
    }
}
