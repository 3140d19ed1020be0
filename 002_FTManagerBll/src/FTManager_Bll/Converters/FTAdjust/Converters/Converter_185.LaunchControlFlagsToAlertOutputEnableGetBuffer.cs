/*
 * Turns the flag groups and alert thresholds of Ajuste.Config into byte buffers for Converter_185.
 * Each flag method starts an all-false BitArray of fixed width and sets it index by index, from
 * booleans and from the low bits of small enum values. It then converts the array with
 * BitMisc.FromReverseBitArray and appends the bytes to a new ByteArray. AlertasFlags_GetBuffer
 * chains the alert-enabled and alert-action buffers and then appends twelve scaled 16-bit
 * thresholds. The methods only read Ajuste.Config and each returns its own new buffer, so calling
 * one has no effect on the others.
 */
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        /// <summary>
        /// Packs the launch-control options into a 16-bit field with every index from 0 to 15
        /// assigned. Moving any Set call to another index changes the byte layout that the
        /// receiving side decodes.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Width 16 with a false default, so any index this method does not set is sent as 0.
            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            flags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Enum settings become one bit by equality with a single member: only Avancado writes
            // 1, and every other member, including any added later, writes 0. The same pattern
            // holds for indices 7 to 10 and 12.
            flags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchAdvancedModeEnum.Avancado);
            flags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == TwoSensorRefEnum.AcimaCal);
            flags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchSpeedReferenceModeEnum.Roda_Traseira);
            flags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchAdvancedModeEnum.Avancado);
            flags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == ThreeInputModeEnum.Automatico);
            flags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            flags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchAdvancedModeEnum.Avancado);

            // A BitArray built from an int exposes the value's bits least significant first, so
            // array[0] is bit 0. For example, TwoStepInputMode 2 (binary 10) gives array[1]=true
            // and array[0]=false. Convert.ToInt16 throws OverflowException if the enum's numeric
            // value lies outside the short range.
            BitArray array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // The two-bit mode is written high bit first: bit 1 at index 13 and bit 0 at index 14.
            // Mode 2 gives index 13 = 1 and index 14 = 0. Bits above bit 1 are dropped, so a mode
            // of 4 or more is sent as its low two bits.
            flags.Set(13, array[1]);
            flags.Set(14, array[0]);
            flags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // The whole BitArray goes through BitMisc.FromReverseBitArray, and the resulting bytes
            // are appended unchanged. The bit-to-byte order is therefore set by that helper, not
            // here.
            byte[] buffer_0_1 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(buffer_0_1);

            return buffer;
        }

        /// <summary>
        /// Packs the electronic-throttle configuration into a 32-bit field. Multi-bit enum fields
        /// occupy consecutive indices with their most significant bit at the lowest index.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The default constructor value is false, so indices 27 to 31, which are never set, go
            // out as 0.
            BitArray flags = new BitArray(32);

            // TpsType takes indices 0 and 1, high bit first. A value of 3 sets both bits; a value
            // of 1 sets only index 1.
            BitArray array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flags.Set(0, array[1]);
            flags.Set(1, array[0]);

            // ThrottleSpeed is a three-bit field at indices 2 to 4. For example, 5 (binary 101)
            // gives index 2 = 1, index 3 = 0 and index 4 = 1; values above 7 lose their higher
            // bits.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flags.Set(2, array[2]);
            flags.Set(3, array[1]);
            flags.Set(4, array[0]);
            // Indices 5 and 6 are set to false explicitly, so this range stays zero whatever the
            // field's width.
            flags.Set(5, false); // livre
            flags.Set(6, false); // livre
            flags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            // PedalType is two bits at indices 8 and 9, written in the same high-bit-first order
            // as TpsType.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flags.Set(8, array[1]);
            flags.Set(9, array[0]);

            // Throttle_1_Type takes three bits at indices 10 to 12. The four booleans that follow
            // fill 13 to 16, so Throttle_2_Type starts at 17.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flags.Set(10, array[2]);
            flags.Set(11, array[1]);
            flags.Set(12, array[0]);
            flags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle_2_Type uses indices 17 to 19 with the same three-bit, high-bit-first layout
            // as Throttle_1_Type.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flags.Set(17, array[2]);
            flags.Set(18, array[1]);
            flags.Set(19, array[0]);

            // PedalMode is three bits wide at indices 20 to 22.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flags.Set(20, array[2]);
            flags.Set(21, array[1]);
            flags.Set(22, array[0]);

            // ThrottleInputMode and ThrottleSENTModel take two bits each, ending at index 26, the
            // last index this method writes.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });
            flags.Set(23, array[1]);
            flags.Set(24, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel) });
            flags.Set(25, array[1]);
            flags.Set(26, array[0]);

            // All 32 bits are converted in one call, so the buffer length follows from the width
            // set above.
            byte[] buffer_0_1 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(buffer_0_1);

            return buffer;
        }

        /// <summary>
        /// Packs the idle-control options into 16 bits. Index 0 holds the enable flag, ActuatorType
        /// and StepMotorType take three bits each, and booleans fill 4 and 8 to 14.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Index 15 is never set and keeps the false default.
            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType is written high bit first into indices 1 to 3. A value of 6 (binary
            // 110) gives 1, 1, 0.
            BitArray array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            flags.Set(1, array[2]);
            flags.Set(2, array[1]);
            flags.Set(3, array[0]);
            flags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType takes indices 5 to 7 in the same three-bit order.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            flags.Set(5, array[2]);
            flags.Set(6, array[1]);
            flags.Set(7, array[0]);
            flags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            flags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            flags.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            flags.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            flags.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            // The 16 bits are converted through BitMisc.FromReverseBitArray and appended as one
            // block.
            byte[] buffer_0_1 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(buffer_0_1);

            return buffer;
        }

        /// <summary>
        /// Packs the auxiliary-output, retard, lambda and shift-alert options into 64 bits, with
        /// every index from 0 to 63 assigned. A new option can only be added by widening the array,
        /// which changes the buffer size.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The 64-bit width must match the highest index used, 63. Set throws
            // ArgumentOutOfRangeException for an index outside the array.
            BitArray flags = new BitArray(64, false);

            // Each electro output uses a two-bit mode followed by its AC and temperature enables.
            // Output 1 fills indices 0 to 3 and output 2 fills 4 to 7.
            BitArray array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            flags.Set(0, array[1]);
            flags.Set(1, array[0]);
            flags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flags.Set(4, array[1]);
            flags.Set(5, array[0]);
            flags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // FuelPumpMode is two bits at 8 and 9. AC_Actuation follows at 11 and 12, after the
            // shift-output bit at 10.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flags.Set(8, array[1]);
            flags.Set(9, array[0]);

            flags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flags.Set(11, array[1]);
            flags.Set(12, array[0]);
            flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode is three bits at 18 to 20, high bit first. NITRO_Mode uses the same
            // layout at 25 to 27.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, array[2]);
            flags.Set(19, array[1]);
            flags.Set(20, array[0]);

            flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The signal bit is 1 only when BOOST_SinalSaida equals Invertida; every other value
            // sends 0. The NITRO signal at index 29 follows the same rule.
            flags.Set(22, (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == BOOST_NITRO_SinalSaidaEnum.Invertida));

            flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // The rev-limiter mode becomes one bit: 1 for Speed and 0 for any other mode.
            flags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == LaunchRevLimiterModeEnum.Speed);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, array[2]);
            flags.Set(26, array[1]);
            flags.Set(27, array[0]);

            flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            flags.Set(29, (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == BOOST_NITRO_SinalSaidaEnum.Invertida));

            flags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            flags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            flags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            flags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            flags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            flags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            // retardo em marcha ----------------------------------------------
            flags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            flags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            flags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            flags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // GearDetectionMode is three bits at indices 40 to 42, high bit first. A value of 3
            // gives 0, 1, 1.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flags.Set(40, array[2]);
            flags.Set(41, array[1]);
            flags.Set(42, array[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The two drive-shaft modes take two bits each, at 46–47 and 48–49.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flags.Set(46, array[1]);
            flags.Set(47, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            flags.Set(48, array[1]);
            flags.Set(49, array[0]);

            flags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            flags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // GearChangeOutMode and ShiftAlertMode (index 59) are compared against the same enum
            // member PorMarcha, so each sends 1 only for that member.
            flags.Set(52, (Ajuste.Config.AuxOutFlags.GearChangeOutMode == ShiftAlertModeEnum.PorMarcha));
            flags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            // ----------------------------------------------------------------

            flags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            // alerta de mudanca de marcha ------------------------------------
            flags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            flags.Set(59, (Ajuste.Config.AuxOutFlags.ShiftAlertMode == ShiftAlertModeEnum.PorMarcha));
            flags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            // ----------------------------------------------------------------

            flags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Index 63 is 1 when GearDetectionPulseMode is Subida and 0 for any other member,
            // which completes the 64 bits.
            flags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == GearDetectionPulseModeEnum.Subida);

            // The 64 bits are converted in one call, and the bytes are appended as a single block.
            byte[] buffer_0_7 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(buffer_0_7);

            return buffer;
        }

        /// <summary>
        /// Builds the alert block in a fixed order: enabled-flag bytes, action-flag bytes, then
        /// twelve Int16 values. Inserting or reordering any Add shifts every later value in the
        /// buffer.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The two nested calls return whole ByteArrays, whose contents are appended here
            // before any threshold.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());

            // Each threshold is rounded to a 16-bit integer by Convert.ToInt16. For doubles this
            // rounds to the nearest integer with halves going to even, and it throws
            // OverflowException outside -32768..32767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 keeps one decimal place: 85.5 becomes about 855 and is stored as
            // 855. The largest value that fits is 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 keeps three decimals: 3.2 becomes 3200. Pressures above 32.767
            // overflow the Int16 conversion and throw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // HighEngineTemp is scaled by 0.1 like the injector percentage, so 105.5 becomes 1055.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001 rather than divided, so 150000 becomes 150 and any
            // remainder below 1000 is lost to rounding.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return buffer;
        }

        /// <summary>
        /// Writes one enable bit per alert at indices 0 to 22. AlertOutputEnable_GetBuffer uses the
        /// same alert order, so a given index refers to the same alert in both fields.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The width comes from AlertEnabledFlagsType.SIZE_BITS. It must be at least 23 for
            // index 22 to exist, and any bits above 22 stay false.
            BitArray flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            flags.Set(0,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            flags.Set(1,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            flags.Set(2,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            flags.Set(3,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            flags.Set(4,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            flags.Set(5,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            flags.Set(6,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            flags.Set(7,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            flags.Set(8,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            flags.Set(9,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            flags.Set(10,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            flags.Set(11,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            flags.Set(12,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            flags.Set(13,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            flags.Set(14,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            flags.Set(15,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            flags.Set(16,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            flags.Set(17,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            flags.Set(18,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            flags.Set(19,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            flags.Set(20,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            flags.Set(21,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn);
            flags.Set(22,
                Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload);

            // The converted bytes are appended as one block, ahead of the action flags in
            // AlertasFlags_GetBuffer.
            byte[] buffer_0_1 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(buffer_0_1);

            return buffer;
        }

        /// <summary>
        /// Writes a three-bit action code for each alert, high bit first, in the same alert order
        /// as the enable flags. Indices 30–31 and 62–63 are skipped, so no three-bit code crosses a
        /// 32-bit boundary.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The width comes from AlertActionsFlagsType.SIZE_BITS, and it must reach index 72 for
            // the last code to fit. The skipped indices keep the false default.
            BitArray flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // Each action is reduced to its low three bits. An action value of 4 (binary 100)
            // gives index 0 = 1 and indices 1 and 2 = 0.
            BitArray array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            flags.Set(0, array[2]);
            flags.Set(1, array[1]);
            flags.Set(2, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            flags.Set(3, array[2]);
            flags.Set(4, array[1]);
            flags.Set(5, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            flags.Set(6, array[2]);
            flags.Set(7, array[1]);
            flags.Set(8, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            flags.Set(9, array[2]);
            flags.Set(10, array[1]);
            flags.Set(11, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            flags.Set(12, array[2]);
            flags.Set(13, array[1]);
            flags.Set(14, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            flags.Set(15, array[2]);
            flags.Set(16, array[1]);
            flags.Set(17, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            flags.Set(18, array[2]);
            flags.Set(19, array[1]);
            flags.Set(20, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            flags.Set(21, array[2]);
            flags.Set(22, array[1]);
            flags.Set(23, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            flags.Set(24, array[2]);
            flags.Set(25, array[1]);
            flags.Set(26, array[0]);

            // InjectorsFail ends at index 29. Indices 30 and 31 are left false, and EGT_HI starts
            // at index 32.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            flags.Set(27, array[2]);
            flags.Set(28, array[1]);
            flags.Set(29, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            flags.Set(32, array[2]);
            flags.Set(33, array[1]);
            flags.Set(34, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            flags.Set(35, array[2]);
            flags.Set(36, array[1]);
            flags.Set(37, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            flags.Set(38, array[2]);
            flags.Set(39, array[1]);
            flags.Set(40, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            flags.Set(41, array[2]);
            flags.Set(42, array[1]);
            flags.Set(43, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            flags.Set(44, array[2]);
            flags.Set(45, array[1]);
            flags.Set(46, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            flags.Set(47, array[2]);
            flags.Set(48, array[1]);
            flags.Set(49, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            flags.Set(50, array[2]);
            flags.Set(51, array[1]);
            flags.Set(52, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            flags.Set(53, array[2]);
            flags.Set(54, array[1]);
            flags.Set(55, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            flags.Set(56, array[2]);
            flags.Set(57, array[1]);
            flags.Set(58, array[0]);

            // EGateOvertemperature ends at index 61. Indices 62 and 63 stay false, and
            // InjectorDriver starts at index 64.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            flags.Set(59, array[2]);
            flags.Set(60, array[1]);
            flags.Set(61, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            flags.Set(64, array[2]);
            flags.Set(65, array[1]);
            flags.Set(66, array[0]);

            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction) });
            flags.Set(67, array[2]);
            flags.Set(68, array[1]);
            flags.Set(69, array[0]);

            // The last code, EGateOverloadAction, fills indices 70 to 72.
            array = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction) });
            flags.Set(70, array[2]);
            flags.Set(71, array[1]);
            flags.Set(72, array[0]);

            // All bits up to SIZE_BITS are converted and appended. Bits past index 72 contribute
            // zeros.
            byte[] buffer_0_8 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(buffer_0_8);

            return buffer;
        }

        /// <summary>
        /// Writes one output-enable bit per alert at indices 0 to 22, in the same alert order as
        /// AlertEnabledFlags_GetBuffer.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The width comes from AlertOutputEnableFlagsType.SIZE_BITS, which must be at least
            // 23. Unset higher bits remain false.
            BitArray flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BITS, false);

            flags.Set(0,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            flags.Set(1,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            flags.Set(2,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            flags.Set(3,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            flags.Set(4,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            flags.Set(5,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            flags.Set(6,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            flags.Set(7,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            flags.Set(8,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            flags.Set(9,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            flags.Set(10,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            flags.Set(11,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            flags.Set(12,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            flags.Set(13,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            flags.Set(14,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            flags.Set(15,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            flags.Set(16,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            flags.Set(17,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            flags.Set(18,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            flags.Set(19,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            flags.Set(20,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            flags.Set(21,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut);
            flags.Set(22,
                Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut);

            // The output-enable bytes are converted by the same BitMisc.FromReverseBitArray call
            // as the other flag groups, so they share its bit-to-byte order.
            byte[] buffer_0_1 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(buffer_0_1);

            return buffer;
        }
    }
}
