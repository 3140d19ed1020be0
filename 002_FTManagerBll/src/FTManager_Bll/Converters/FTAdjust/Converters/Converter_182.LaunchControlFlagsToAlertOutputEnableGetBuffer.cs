/*
 * Packs the flag groups and alert thresholds read from Ajuste.Config into ByteArray buffers, one
 * private method per group. Each flag method fills a zeroed BitArray of fixed length. Booleans go
 * to fixed indices, and enum choices become one bit by comparing against a single member.
 * Multi-bit enum values are spread over consecutive indices with the most significant bit first.
 * The finished array goes through BitMisc.FromReverseBitArray and the bytes are appended to a
 * fresh ByteArray. The methods only read Ajuste.Config and share no state, but the Set indices and
 * Add order fix each buffer's layout, so moving one shifts every later field.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Converters;
using System.Media;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        #region Configuração Geral

        #region Launch Control Flags

        /// <summary>
        /// Builds the 16-bit launch-control word and writes every index from 0 to 15. Booleans are
        /// copied directly. Mode enums give 1 only when they equal the named member, and
        /// TwoStepInputMode takes two bits at indices 13–14.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            var ret = new ByteArray();

            // The array is 16 bits long because the index map below uses 0–15 exactly; a new
            // launch flag needs a longer array or a freed index.
            var bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Equality folds the enum to one bit: Avancado gives 1 and any other member, including
            // any added later, gives 0. Bits 9 and 12 use the same rule.
            bits.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode
                == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bits.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef
                == FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            // Only Roda_Traseira sets bit 8; every other speed reference encodes as 0.
            bits.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == 
                FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            bits.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode
                == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bits.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode
                == FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bits.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode
                == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // Convert.ToInt16 gives the enum's underlying number and throws OverflowException
            // outside the Int16 range. The short widens to int, so BitArray(int[]) holds 32 bits
            // with index 0 as the least significant bit. Example: value 2 (binary 10) makes
            // burstMode[1] true and burstMode[0] false.
            var burstMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // Writing the high bit first puts the field most-significant-bit first: value 2 sets
            // index 13 and clears 14. Any bits of the value above bit 1 are dropped.
            bits.Set(13, burstMode[1]);
            bits.Set(14, burstMode[0]);

            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // FromReverseBitArray turns the bit array into the bytes that are appended. The
            // indices used above are positions in that array, so its ordering rule decides which
            // byte and bit each flag ends up in.
            var bytes = BitMisc.FromReverseBitArray(bits);
            ret.Add(bytes);

            return ret;
        }

        #endregion

        #region ThrottleEtcFlags

        /// <summary>
        /// Builds the 32-bit throttle/ETC word from booleans and two- or three-bit enum fields,
        /// each written most-significant-bit first at rising indices. Indices 27–31 are never
        /// written and stay 0 from the constructor.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            var ret = new ByteArray();

            var bits = new BitArray(32, false);

            // TpsType is a two-bit field at indices 0–1, and only value bits 0 and 1 are copied.
            // For example, 3 sets both indices, while 4 would encode as 0.
            var tpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(0, tpsType[1]);
            bits.Set(1, tpsType[0]);

            // ThrottleSpeed is a three-bit field at indices 2–4: value 5 (binary 101) sets 2 and 4
            // and clears 3.
            var ThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bits.Set(2, ThrottleSpeed[2]);
            bits.Set(3, ThrottleSpeed[1]);
            bits.Set(4, ThrottleSpeed[0]);

            // Indices 5 and 6 are already false from the constructor. Writing them anyway keeps
            // the gap explicit, so PedalCalibrated lands at 7.
            bits.Set(5, false);
            bits.Set(6, false);

            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            var pedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(8, pedalType[1]);
            bits.Set(9, pedalType[0]);

            // Throttle_1_Type takes three bits at 10–12; the value's bit 2 goes to index 10.
            var Throttle_1_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bits.Set(10, Throttle_1_Type[2]);
            bits.Set(11, Throttle_1_Type[1]);
            bits.Set(12, Throttle_1_Type[0]);

            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle_2_Type sits at 17–19, after the four calibration and motor-wire booleans,
            // so the two throttle types are not adjacent.
            var Throttle_2_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bits.Set(17, Throttle_2_Type[2]);
            bits.Set(18, Throttle_2_Type[1]);
            bits.Set(19, Throttle_2_Type[0]);

            // PedalMode uses three bits at 20–22, most significant bit first.
            var pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(20, pedalMode[2]);
            bits.Set(21, pedalMode[1]);
            bits.Set(22, pedalMode[0]);

            // The throttle input mode and SENT model are two-bit fields at 23–24 and 25–26; only
            // value bits 0 and 1 survive.
            var throttleMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });
            bits.Set(23, throttleMode[1]);
            bits.Set(24, throttleMode[0]);

            var sentModel = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel) });
            bits.Set(25, sentModel[1]);
            bits.Set(26, sentModel[0]);

            var bytes = BitMisc.FromReverseBitArray(bits);
            ret.Add(bytes);

            return ret;
        } 
        #endregion

        #region IdleFlags
        /// <summary>
        /// Builds the 16-bit idle word. The enable flag is at 0, the three-bit actuator type at 1–3
        /// and the automatic flag at 4. The three-bit stepper type is at 5–7 and seven booleans
        /// fill 8–14. Index 15 is never written and stays 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            var ret = new ByteArray();

            var bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // Example: ActuatorType 3 (binary 011) clears index 1 and sets 2 and 3; values above 7
            // lose their higher bits.
            var IdleActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bits.Set(1, IdleActuatorType[2]);
            bits.Set(2, IdleActuatorType[1]);
            bits.Set(3, IdleActuatorType[0]);

            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType follows the same three-bit, high-bit-first rule at indices 5–7.
            var StepperType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(5, StepperType[2]);
            bits.Set(6, StepperType[1]);
            bits.Set(7, StepperType[0]);

            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            bits.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            bits.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            bits.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            var bytes = BitMisc.FromReverseBitArray(bits);
            ret.Add(bytes);

            return ret;
        }
        #endregion

        #region AuxOutFlags
        /// <summary>
        /// Builds the 64-bit auxiliary-output word, the widest here, and writes every index from 0
        /// to 63. Adding a flag therefore needs a longer array or the reuse of an existing index.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            var bits = new BitArray(64, false);

            // Output 1 has a two-bit mode at 0–1 followed by its AC and temperature enables at
            // 2–3. Output 2 repeats the same four-bit pattern at 4–7.
            var EletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bits.Set(0, EletroMode_1[1]);
            bits.Set(1, EletroMode_1[0]);

            bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            var EletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bits.Set(4, EletroMode_2[1]);
            bits.Set(5, EletroMode_2[0]);

            bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // The fuel pump mode takes two bits at 8–9; the shift-output enable follows at 10.
            var fuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bits.Set(8, fuelPumpMode[1]);
            bits.Set(9, fuelPumpMode[0]);

            bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);


            // AC actuation takes two bits at 11–12, followed by the three AC switch-off conditions
            // at 13–15 and two VTEC conditions at 16–17.
            var ac = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bits.Set(11, ac[1]);
            bits.Set(12, ac[0]);

            bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode takes three bits at 18–20. NITRO_Mode repeats the layout at 25–27, with
            // its progressive-output and signal flags right after, as BOOST has.
            var BOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bits.Set(18, BOOST_Mode[2]);
            bits.Set(19, BOOST_Mode[1]);
            bits.Set(20, BOOST_Mode[0]);

            bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output-signal bit is 1 only for Invertida. BOOST and NITRO share
            // BOOST_NITRO_SinalSaidaEnum, so the same member decides both bits.
            bits.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida 
                == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Bit 24 is 1 only when the limiter mode is Speed; any other member gives 0.
            bits.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode 
                == FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            var NITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bits.Set(25, NITRO_Mode[2]);
            bits.Set(26, NITRO_Mode[1]);
            bits.Set(27, NITRO_Mode[0]);

            bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bits.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida 
                == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            bits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            // Index 32 starts the upper half of the array, with three idle-related enables
            // followed by the boost increase button.
            bits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            bits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);

            bits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode takes three bits at 40–42, most significant bit first.
            var GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bits.Set(40, GearDetectionMode[2]);
            bits.Set(41, GearDetectionMode[1]);
            bits.Set(42, GearDetectionMode[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // Two two-bit mode fields sit at 46–47 and 48–49, high bit first. For example, value 1
            // clears 46 and sets 47.
            var DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bits.Set(46, DriveShaftTimeBasedRetardMode[1]);
            bits.Set(47, DriveShaftTimeBasedRetardMode[0]);

            var DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bits.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            bits.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
           
            // GearChangeOutMode is compared with ShiftAlertModeEnum.PorMarcha, the same enum and
            // member that decide ShiftAlertMode at bit 59.
            bits.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode
                == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            
            bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bits.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode
                == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);

            bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // The last index holds the pulse edge: 1 for Subida and 0 for any other member.
            bits.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            var bytes = BitMisc.FromReverseBitArray(bits);
            ret.Add(bytes);

            return ret;
        } 
        #endregion
        
        #region AlertasFlags
        /// <summary>
        /// Concatenates the alert-enable bits, the alert-action bits and then twelve Int16
        /// thresholds in fixed order. Convert.ToInt16(double) rounds to the nearest integer,
        /// sending midpoints to the even neighbour, and throws OverflowException outside
        /// −32768..32767.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            var ret = new ByteArray();

            // The order of these Adds defines the layout: enable flags first, then actions, then
            // thresholds. Reordering shifts every later offset.
            ret.Add(AlertEnabledFlags_GetBuffer());
            ret.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM and MinOilPressRPM_RPM are sent unscaled, so 7500 stays 7500; fractional
            // values are rounded.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 scales by ten, so 85.5 becomes 855. Rounding absorbs floating error:
            // 0.3 / 0.1 is 2.9999999999999996 as a double and still converts to 3.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 scales by 1000, so 4.5 becomes 4500. Any value above 32.767 scales
            // past the Int16 maximum and throws; the other ÷0.001 lines follow the same rule.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // The engine temperature is stored in tenths, so 105.3 becomes 1053 and the largest
            // value that fits is 3276.7.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied rather than divided, so 150000 becomes 150. Inputs below
            // 500 round to 0 or 1 instead of keeping detail.
            ret.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return ret;
        }
        /// <summary>
        /// Writes the 23 alert enable flags at indices 0–22, in the order also used by the action
        /// and output methods. SIZE_BITS must be at least 23 or BitArray.Set throws
        /// ArgumentOutOfRangeException. Any higher indices stay 0.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            var ret = new ByteArray();

            // The length comes from AlertEnabledFlagsType.SIZE_BITS, so the width of this buffer
            // depends on that constant and not on the highest index used here.
            var bits = new BitArray(Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            bits.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            bits.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            bits.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            bits.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            bits.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            bits.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            bits.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            bits.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            bits.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn);
            bits.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload);

            var bytes = BitMisc.FromReverseBitArray(bits);
            ret.Add(bytes);

            return ret;
        }
        /// <summary>
        /// Gives each of the 23 alerts, in enable-flag order, a three-bit action field written high
        /// bit first. Ten fields fill 0–29 and bits 30–31 stay 0. Ten more fill 32–61 and bits
        /// 62–63 stay 0. The last three take 64–72, so no field crosses a 32-bit boundary and
        /// SIZE_BITS must be at least 73.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            var ret = new ByteArray();

            var bits = new BitArray(Alertas.AlertActionsFlagsType.SIZE_BITS, false);
            
            // Example: an action value of 6 (binary 110) sets indices 0 and 1 and clears 2; values
            // above 7 lose their higher bits.
            var ExcessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            bits.Set(0, ExcessRPM[2]);
            bits.Set(1, ExcessRPM[1]);
            bits.Set(2, ExcessRPM[0]);

            var InjectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) }); 
            bits.Set(3, InjectionOpen[2]);
            bits.Set(4, InjectionOpen[1]);
            bits.Set(5, InjectionOpen[0]);
            
            var MinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bits.Set(6, MinOilPressRPM[2]);
            bits.Set(7, MinOilPressRPM[1]);
            bits.Set(8, MinOilPressRPM[0]);
            
            var ExcessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bits.Set(9, ExcessMAP[2]);
            bits.Set(10, ExcessMAP[1]);
            bits.Set(11, ExcessMAP[0]);
            
            var HighOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bits.Set(12, HighOilPress[2]);
            bits.Set(13, HighOilPress[1]);
            bits.Set(14, HighOilPress[0]);
            
            var LowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bits.Set(15, LowOilPress[2]);
            bits.Set(16, LowOilPress[1]);
            bits.Set(17, LowOilPress[0]);
            
            var LowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bits.Set(18, LowFuelPress[2]);
            bits.Set(19, LowFuelPress[1]);
            bits.Set(20, LowFuelPress[0]);
            
            var HighEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bits.Set(21, HighEngineTemp[2]);
            bits.Set(22, HighEngineTemp[1]);
            bits.Set(23, HighEngineTemp[0]);
            
            var DiferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bits.Set(24, DiferentialFuelPress[2]);
            bits.Set(25, DiferentialFuelPress[1]);
            bits.Set(26, DiferentialFuelPress[0]);
            
            var InjectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bits.Set(27, InjectorsFail[2]);
            bits.Set(28, InjectorsFail[1]);
            bits.Set(29, InjectorsFail[0]);

            // ( # 2 BITS Reservados) 

            var EGT_HI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // The second group of ten restarts at 32, leaving the reserved indices 30–31 false
            // from the constructor.
            bits.Set(32, EGT_HI[2]);
            bits.Set(33, EGT_HI[1]);
            bits.Set(34, EGT_HI[0]);

            var EGT_LO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bits.Set(35, EGT_LO[2]);
            bits.Set(36, EGT_LO[1]);
            bits.Set(37, EGT_LO[0]);

            var MF_Limit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bits.Set(38, MF_Limit[2]);
            bits.Set(39, MF_Limit[1]);
            bits.Set(40, MF_Limit[0]);

            var FlexFuelMaxPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bits.Set(41, FlexFuelMaxPress[2]);
            bits.Set(42, FlexFuelMaxPress[1]);
            bits.Set(43, FlexFuelMaxPress[0]);

            var FlexFuelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bits.Set(44, FlexFuelSensor[2]);
            bits.Set(45, FlexFuelSensor[1]);
            bits.Set(46, FlexFuelSensor[0]);

            var RPMReadError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            bits.Set(47, RPMReadError[2]);
            bits.Set(48, RPMReadError[1]);
            bits.Set(49, RPMReadError[0]);
            
            var TurboOverspeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            bits.Set(50, TurboOverspeed[2]);
            bits.Set(51, TurboOverspeed[1]);
            bits.Set(52, TurboOverspeed[0]);

            var PanVacuummPressLost = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            bits.Set(53, PanVacuummPressLost[2]);
            bits.Set(54, PanVacuummPressLost[1]);
            bits.Set(55, PanVacuummPressLost[0]);

            var EGT_CylOverheat = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            bits.Set(56, EGT_CylOverheat[2]);
            bits.Set(57, EGT_CylOverheat[1]);
            bits.Set(58, EGT_CylOverheat[0]);

            var EGateOvertemperature = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            bits.Set(59, EGateOvertemperature[2]);
            bits.Set(60, EGateOvertemperature[1]);
            bits.Set(61, EGateOvertemperature[0]);

            // ( # 2 BITS Reservados) 

            var InjectorDriver = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            // The third group restarts at 64 after the reserved 62–63. A 24th alert would take
            // 73–75, as long as SIZE_BITS allows.
            bits.Set(64, InjectorDriver[2]);
            bits.Set(65, InjectorDriver[1]);
            bits.Set(66, InjectorDriver[0]);
            
            var WMILevel = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction) });
            bits.Set(67, WMILevel[2]);
            bits.Set(68, WMILevel[1]);
            bits.Set(69, WMILevel[0]);
            
            var EGateOverloadAction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction) });
            bits.Set(70, EGateOverloadAction[2]);
            bits.Set(71, EGateOverloadAction[1]);
            bits.Set(72, EGateOverloadAction[0]);

            var bytes = BitMisc.FromReverseBitArray(bits);
            ret.Add(bytes);

            return ret;
        }
        /// <summary>
        /// Mirrors the enable-flag layout for the per-alert output switches: the same 23 alerts in
        /// the same order at indices 0–22, read from AlertOutputFlags. The length comes from
        /// AlertOutputEnableFlagsType.SIZE_BITS, which must be at least 23.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            var ret = new ByteArray();

            var bits = new BitArray(Alertas.AlertOutputEnableFlagsType.SIZE_BITS, false);

            bits.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            bits.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            bits.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            bits.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            bits.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            bits.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            bits.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            bits.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            bits.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            bits.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            bits.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            bits.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            bits.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            bits.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            bits.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            bits.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            bits.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            bits.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            bits.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            bits.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            bits.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            bits.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut);
            bits.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut);

            // Converted the same way as the enable flags, so matching indices in the two buffers
            // refer to the same alert.
            var bytes = BitMisc.FromReverseBitArray(bits);
            ret.Add(bytes);

            return ret;
        }
        #endregion

        #endregion
    }
}
