/*
 * Packs parts of the adjustment configuration in this.Ajuste.Config into ByteArray buffers:
 * bit-flag blocks for the auxiliary outputs, alerts, wheels and pro nitro, plus scaled 16-bit
 * alert limits and the gear ramp table. Each flag builder follows the same pattern. It sizes a
 * BitArray and stores each boolean in one bit. Each enum is stored as a 2- or 3-bit group with its
 * most significant bit at the lowest index. BitMisc.FromReverseBitArray then turns the bits into
 * bytes, which go into a fresh ByteArray. AlertasFlags_GetBuffer is the only composite: it puts
 * the enabled and actions flag blocks before its numeric fields.
 */
using FTManager_Bll.Util;
using System.Collections;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// Builds the 64-bit auxiliary output flag block. Every index from 0 to 63 is set exactly
        /// once, so each setting's position in the buffer is fixed by the index written here.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray flags = new BitArray(64, false);
            // The enum goes through Convert.ToInt16 into a one-int array, giving a 32-bit BitArray
            // where index 0 is the least significant bit. Only the low two bits are copied. For
            // example, 2 (binary 10) sets flag 0 and clears flag 1, while 5 (binary 101) is
            // written as 01. Convert.ToInt16 throws OverflowException if the enum's value is
            // outside the short range.
            BitArray eletroMode1Bits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_1) });
            // Writing bit 1 before bit 0 puts the most significant bit at the lower flag index;
            // every multi-bit group in this file uses that order.
            flags.Set(0, eletroMode1Bits[1]);
            flags.Set(1, eletroMode1Bits[0]);
            flags.Set(2, this.Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, this.Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            // Second electro output: the same two-bit mode at 4-5 and the same two enables at 6-7
            // as the first output at 0-3.
            BitArray eletroMode2Bits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flags.Set(4, eletroMode2Bits[1]);
            flags.Set(5, eletroMode2Bits[0]);
            flags.Set(6, this.Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, this.Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            // Fuel pump mode takes bits 8-9, most significant bit first.
            BitArray fuelPumpModeBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flags.Set(8, fuelPumpModeBits[1]);
            flags.Set(9, fuelPumpModeBits[0]);
            flags.Set(10, this.Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            // AC actuation takes bits 11-12; bits 13-15 are its three independent cut-off enables.
            BitArray acActuationBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flags.Set(11, acActuationBits[1]);
            flags.Set(12, acActuationBits[0]);
            flags.Set(13, this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            flags.Set(16, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            // Three-bit group at 18-20, so values 0 to 7 fit. For example, 5 (binary 101) sets 18,
            // clears 19 and sets 20.
            BitArray boostModeBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, boostModeBits[2]);
            flags.Set(19, boostModeBits[1]);
            flags.Set(20, boostModeBits[0]);
            flags.Set(21, this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // An enum compared for equality becomes a single bit. It is 1 only for Invertida, and
            // every other member of the enum gives 0.
            flags.Set(22, this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            flags.Set(23, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Set only when the launch limiter mode is Speed; any other mode gives 0.
            flags.Set(24, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            // Nitro mode uses the same three-bit, most-significant-first layout as boost, at
            // 25-27.
            BitArray nitroModeBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, nitroModeBits[2]);
            flags.Set(26, nitroModeBits[1]);
            flags.Set(27, nitroModeBits[0]);
            flags.Set(28, this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            flags.Set(29, this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            flags.Set(30, this.Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            flags.Set(31, this.Ajuste.Config.AuxOutFlags.MapOut_EN);
            flags.Set(32, this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            flags.Set(33, this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            flags.Set(34, this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            flags.Set(35, this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            flags.Set(36, this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            flags.Set(37, this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            flags.Set(38, this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            flags.Set(39, this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            // Gear detection mode takes three bits at 40-42, with 40 holding the most significant
            // bit.
            BitArray gearDetectionModeBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flags.Set(40, gearDetectionModeBits[2]);
            flags.Set(41, gearDetectionModeBits[1]);
            flags.Set(42, gearDetectionModeBits[0]);
            flags.Set(43, this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            // The drive shaft retard mode and the rev limiter mode after it are two-bit groups at
            // 46-47 and 48-49.
            BitArray modoRetardReverso = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flags.Set(46, modoRetardReverso[1]);
            flags.Set(47, modoRetardReverso[0]);
            BitArray modoRevLimReverso = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            flags.Set(48, modoRevLimReverso[1]);
            flags.Set(49, modoRevLimReverso[0]);
            flags.Set(50, this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            flags.Set(51, this.Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is tested against ShiftAlertModeEnum.PorMarcha, the same member
            // that bit 59 tests for ShiftAlertMode.
            flags.Set(52, this.Ajuste.Config.AuxOutFlags.GearChangeOutMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            flags.Set(53, this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            flags.Set(55, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            flags.Set(58, this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            flags.Set(59, this.Ajuste.Config.AuxOutFlags.ShiftAlertMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            flags.Set(60, this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            flags.Set(62, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Last index of the block; set only when the pulse mode is Subida.
            flags.Set(63, this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);
            // The helper's bit order decides which byte and bit position each index lands in. All
            // builders here share it, so indices mean the same thing across blocks.
            byte[] data = BitMisc.FromReverseBitArray(flags);
            result.Add(data);
            return result;
        }

        /// <summary>
        /// Buffer order is the enabled flag block, then the actions flag block, then twelve 16-bit
        /// values. Convert.ToInt16 on a double rounds to the nearest integer, with halves going to
        /// even. Any result outside -32768..32767 throws OverflowException.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // The two flag blocks are appended before the numbers, so the numeric fields start
            // right after them.
            result.Add(this.AlertEnabledFlags_GetBuffer());
            result.Add(this.AlertActionsFlags_GetBuffer());
            // Written as an unscaled 16-bit value.
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths. For example, 12.3 / 0.1 gives 122.99999999999999,
            // which rounds to 123; a plain cast would truncate it to 122.
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths, so 4.25 becomes 4250. The largest value that
            // fits is 32.767.
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // The RPM half of the minimum oil pressure pair is stored unscaled, right after its
            // pressure in thousandths.
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            // The pressure limits from here through the low fuel pressure field share the
            // thousandths scaling, and each caps at 32.767 before overflowing.
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is stored in tenths, so 105.5 becomes 1055.
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            // The differential fuel pressure setpoint and its allowed error are both stored in
            // thousandths.
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // Unlike the other fields this one is multiplied by 0.001, so it is stored in
            // thousands: 120000 becomes 120.
            result.Add(System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.TurboOverspeed*0.001));
            return result;
        }

        /// <summary>
        /// One enable bit per alert, at indices 0 to 20. SIZE_BITS must be at least 21, or Set
        /// throws ArgumentOutOfRangeException, and any indices above 20 stay false. The alert order
        /// matches the output enable block and the order of the three-bit groups in the actions
        /// block.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);
            flags.Set(0, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            flags.Set(1, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            flags.Set(2, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            flags.Set(3, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            flags.Set(4, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            flags.Set(5, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            flags.Set(6, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            flags.Set(7, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            flags.Set(8, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            flags.Set(9, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            flags.Set(10, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            flags.Set(11, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            flags.Set(12, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            flags.Set(13, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            flags.Set(14, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            flags.Set(15, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            flags.Set(16, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            flags.Set(17, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            flags.Set(18, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            flags.Set(19, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            flags.Set(20, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            byte[] data = BitMisc.FromReverseBitArray(flags);
            result.Add(data);
            return result;
        }

        /// <summary>
        /// A three-bit action code per alert, most significant bit first, in the same alert order
        /// as the enable block. Ten groups fill indices 0-29 of each 32-bit span, and the two top
        /// bits of each span stay false.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // SIZE_BITS must be at least 67 because the last group ends at index 66; a smaller
            // size makes Set throw ArgumentOutOfRangeException.
            BitArray flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);
            // For example, an action value of 6 (binary 110) sets 0 and 1 and clears 2. A value
            // above 7 loses its upper bits without any error.
            BitArray excessRPMBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            flags.Set(0, excessRPMBits[2]);
            flags.Set(1, excessRPMBits[1]);
            flags.Set(2, excessRPMBits[0]);
            BitArray injectionOpenBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            flags.Set(3, injectionOpenBits[2]);
            flags.Set(4, injectionOpenBits[1]);
            flags.Set(5, injectionOpenBits[0]);
            BitArray minOilPressRPMBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            flags.Set(6, minOilPressRPMBits[2]);
            flags.Set(7, minOilPressRPMBits[1]);
            flags.Set(8, minOilPressRPMBits[0]);
            BitArray excessMAPBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            flags.Set(9, excessMAPBits[2]);
            flags.Set(10, excessMAPBits[1]);
            flags.Set(11, excessMAPBits[0]);
            BitArray highOilPressBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            flags.Set(12, highOilPressBits[2]);
            flags.Set(13, highOilPressBits[1]);
            flags.Set(14, highOilPressBits[0]);
            BitArray lowOilPressBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            flags.Set(15, lowOilPressBits[2]);
            flags.Set(16, lowOilPressBits[1]);
            flags.Set(17, lowOilPressBits[0]);
            BitArray lowFuelPressBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            flags.Set(18, lowFuelPressBits[2]);
            flags.Set(19, lowFuelPressBits[1]);
            flags.Set(20, lowFuelPressBits[0]);
            BitArray highEngineTempBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            flags.Set(21, highEngineTempBits[2]);
            flags.Set(22, highEngineTempBits[1]);
            flags.Set(23, highEngineTempBits[0]);
            BitArray diferentialFuelPressBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            flags.Set(24, diferentialFuelPressBits[2]);
            flags.Set(25, diferentialFuelPressBits[1]);
            flags.Set(26, diferentialFuelPressBits[0]);
            BitArray injectorsFailBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            flags.Set(27, injectorsFailBits[2]);
            flags.Set(28, injectorsFailBits[1]);
            flags.Set(29, injectorsFailBits[0]);
            // Indices 30 and 31 are skipped, so the eleventh alert starts the second 32-bit span
            // at 32.
            BitArray egtHiBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            flags.Set(32, egtHiBits[2]);
            flags.Set(33, egtHiBits[1]);
            flags.Set(34, egtHiBits[0]);
            BitArray egtLoBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            flags.Set(35, egtLoBits[2]);
            flags.Set(36, egtLoBits[1]);
            flags.Set(37, egtLoBits[0]);
            BitArray mfLimitBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            flags.Set(38, mfLimitBits[2]);
            flags.Set(39, mfLimitBits[1]);
            flags.Set(40, mfLimitBits[0]);
            BitArray flexFuelMaxPressBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            flags.Set(41, flexFuelMaxPressBits[2]);
            flags.Set(42, flexFuelMaxPressBits[1]);
            flags.Set(43, flexFuelMaxPressBits[0]);
            BitArray flexFuelSensorBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            flags.Set(44, flexFuelSensorBits[2]);
            flags.Set(45, flexFuelSensorBits[1]);
            flags.Set(46, flexFuelSensorBits[0]);
            BitArray rpmReadErrorBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            flags.Set(47, rpmReadErrorBits[2]);
            flags.Set(48, rpmReadErrorBits[1]);
            flags.Set(49, rpmReadErrorBits[0]);
            BitArray turboOverspeedBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            flags.Set(50, turboOverspeedBits[2]);
            flags.Set(51, turboOverspeedBits[1]);
            flags.Set(52, turboOverspeedBits[0]);
            BitArray panVacuummPressLostBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            flags.Set(53, panVacuummPressLostBits[2]);
            flags.Set(54, panVacuummPressLostBits[1]);
            flags.Set(55, panVacuummPressLostBits[0]);
            BitArray egtCylOverheatBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            flags.Set(56, egtCylOverheatBits[2]);
            flags.Set(57, egtCylOverheatBits[1]);
            flags.Set(58, egtCylOverheatBits[0]);
            BitArray eGateOvertemperatureBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            flags.Set(59, eGateOvertemperatureBits[2]);
            flags.Set(60, eGateOvertemperatureBits[1]);
            flags.Set(61, eGateOvertemperatureBits[0]);
            // Indices 62 and 63 are skipped in the same way, and the last alert opens the third
            // span at 64.
            BitArray injectorDriverBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            flags.Set(64, injectorDriverBits[2]);
            flags.Set(65, injectorDriverBits[1]);
            flags.Set(66, injectorDriverBits[0]);
            byte[] data = BitMisc.FromReverseBitArray(flags);
            result.Add(data);
            return result;
        }

        /// <summary>
        /// Builds the per-alert output enable bits from AlertOutputFlags, one bit per alert at 0-20
        /// in the enable block's order. AlertasFlags_GetBuffer does not include this block.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BITS, false);
            flags.Set(0, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            flags.Set(1, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            flags.Set(2, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            flags.Set(3, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            flags.Set(4, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            flags.Set(5, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            flags.Set(6, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            flags.Set(7, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            flags.Set(8, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            flags.Set(9, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            flags.Set(10, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            flags.Set(11, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            flags.Set(12, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            flags.Set(13, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            flags.Set(14, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            flags.Set(15, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            flags.Set(16, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            flags.Set(17, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            flags.Set(18, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            flags.Set(19, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            flags.Set(20, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            byte[] data = BitMisc.FromReverseBitArray(flags);
            result.Add(data);
            return result;
        }

        /// <summary>
        /// Builds the 16-bit wheel block. It holds tire types, traction type and the drive shaft
        /// speed flag in 0-5, and the front and rear data sources in 8-13. Indices 6, 7, 14 and 15
        /// stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray wheelFlags = new BitArray(16, false);
            // A tire type becomes 1 only for Slick; every other type gives 0.
            wheelFlags.Set(0, this.Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            wheelFlags.Set(1, this.Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            // Traction type takes two bits at 2-3, most significant bit first.
            BitArray tractionTypeFlags = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.WheelFlags.TractionType) });
            wheelFlags.Set(2, tractionTypeFlags[1]);
            wheelFlags.Set(3, tractionTypeFlags[0]);
            wheelFlags.Set(4, this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            wheelFlags.Set(5, this.Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            
            // Front data source takes three bits at 8-10, so values 0 to 7 fit; higher values lose
            // their upper bits.
            BitArray frontDataSourceFlag = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.WheelFlags.FrontDataSource) });
            wheelFlags.Set(8, frontDataSourceFlag[2]);
            wheelFlags.Set(9, frontDataSourceFlag[1]);
            wheelFlags.Set(10, frontDataSourceFlag[0]);

            // Rear data source uses the same three-bit layout at 11-13.
            BitArray rearDataSourceFlag = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.WheelFlags.RearDataSource) });
            wheelFlags.Set(11, rearDataSourceFlag[2]);
            wheelFlags.Set(12, rearDataSourceFlag[1]);
            wheelFlags.Set(13, rearDataSourceFlag[0]);
            byte[] data = BitMisc.FromReverseBitArray(wheelFlags);
            result.Add(data);
            return result;
        }

        /// <summary>
        /// Writes two 16-bit values per gear ramp: the delay in tenths and the time in hundredths.
        /// Default entries are then appended until the table's capacity is reached.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray result = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem rampItem = null;
            // Entries are written in the order Table.Keys yields them. The key itself is not
            // written, so a ramp is identified only by its position in the buffer.
            foreach (int key in this.Ajuste.Config.GearRamps.Table.Keys)
            {
                rampItem = this.Ajuste.Config.GearRamps.Table[key];
                // For example, Atraso 2.5 becomes 25 and Tempo 0.35 becomes 35. Convert.ToInt16
                // rounds, which absorbs floating-point error in the product.
                result.Add(System.Convert.ToInt16(rampItem.Atraso * 10d));
                result.Add(System.Convert.ToInt16(rampItem.Tempo * 100d));
            }
            // The padding count is capacity minus current count. With a capacity of 8 and 3 ramps,
            // 5 default entries are added. If Count is at or above capacity the loop does not run,
            // and the output has one entry per ramp.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - this.Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // A newly constructed item supplies the padding values, scaled the same way as
                // real entries.
                rampItem = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                result.Add(System.Convert.ToInt16(rampItem.Atraso * 10d));
                result.Add(System.Convert.ToInt16(rampItem.Tempo * 100d));
            }
            return result;
        }

        /// <summary>
        /// Builds the 16-bit pro nitro block: the enable flag at 0, the two-bit start mode at 1-2,
        /// and the inverted-output flag at 3. Indices 4-15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray flags = new BitArray(16, false);
            flags.Set(0, this.Ajuste.Config.ProNitroFlags.Enabled);
            // Start mode is copied most significant bit first. For example, 1 (binary 01) clears
            // flag 1 and sets flag 2.
            BitArray startMode = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.ProNitroFlags.StartMode) });
            flags.Set(1, startMode[1]);
            flags.Set(2, startMode[0]);
            // Set only when the output mode is Invertida; any other mode gives 0.
            flags.Set(3, this.Ajuste.Config.ProNitroFlags.OutputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);
            byte[] data = BitMisc.FromReverseBitArray(flags);
            result.Add(data);
            return result;
        }


    }
}
