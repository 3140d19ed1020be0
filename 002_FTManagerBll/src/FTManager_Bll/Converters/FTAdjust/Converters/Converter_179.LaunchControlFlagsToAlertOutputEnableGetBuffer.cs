using System;
using System.Collections;
using FTManager_Bll.Converters;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        //-------------------------------------------------------------//
        //--> Configurações: LaunchControlFlags <--------------------//
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            // Each multi-bit enum field below is written with its most significant bit at the
            // lowest flag index. An enum value is cast to Int16 and wrapped in a BitArray, and
            // only the low bits are read back; any higher bits are dropped without an error.
            ByteArray buffer = new ByteArray();
            BitArray flagBits = new BitArray(16, false);
            flagBits.Set(0, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flagBits.Set(1, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flagBits.Set(2, this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flagBits.Set(3, this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            flagBits.Set(4, this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flagBits.Set(5, this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            flagBits.Set(6, this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flagBits.Set(7, this.Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            flagBits.Set(8, this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            flagBits.Set(9, this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            flagBits.Set(10, this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            flagBits.Set(11, this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            flagBits.Set(12, this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // TwoStepInputMode takes a 2-bit field: mx[1] goes to flag 13 and mx[0] to flag 14. A
            // value of 2 (binary 10) sets flag 13 and clears flag 14. A value of 4 or more loses
            // its upper bits.
            BitArray mx = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            flagBits.Set(13, mx[1]);
            flagBits.Set(14, mx[0]);
            flagBits.Set(15, this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);
            // Flag positions here are fixed positions in the device map. Moving or reordering a
            // Set call changes what the unit reads. How bit order becomes byte order is left
            // entirely to BitMisc.FromReverseBitArray.
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

        //-------------------------------------------------------------//
        //--> Configurações: ThrottleEtcFlags <-----------------------//
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // This is a 32-bit field, and only bits 0 to 26 are assigned. Bits 27 to 31 stay false
            // because the BitArray is created that way.
            BitArray flagBits = new BitArray(32, false);
            // TpsType takes a 2-bit field at flags 0 and 1, with the high bit first. A value of 1
            // sets flag 1 only.
            BitArray mx0 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flagBits.Set(0, mx0[1]);
            flagBits.Set(1, mx0[0]);
            // ThrottleSpeed takes a 3-bit field at flags 2 to 4, with the high bit first. A value
            // of 5 (binary 101) sets flags 2 and 4. Values of 8 or more are truncated to their low
            // three bits.
            BitArray mx = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flagBits.Set(2, mx[2]);
            flagBits.Set(3, mx[1]);
            flagBits.Set(4, mx[0]);
            // Flags 5 and 6 are set to false explicitly so their positions stay reserved between
            // ThrottleSpeed and PedalCalibrated.
            flagBits.Set(5, false);
            flagBits.Set(6, false);
            flagBits.Set(7, this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            // Multi-bit fields here use the same pattern: index [n] of the temporary BitArray is
            // bit n of the enum value, and the highest bit is written to the lowest flag index.
            BitArray mx1 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flagBits.Set(8, mx1[1]);
            flagBits.Set(9, mx1[0]);
            BitArray mx2 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flagBits.Set(10, mx2[2]);
            flagBits.Set(11, mx2[1]);
            flagBits.Set(12, mx2[0]);
            flagBits.Set(13, this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flagBits.Set(14, this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flagBits.Set(15, this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flagBits.Set(16, this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            BitArray mx3 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flagBits.Set(17, mx3[2]);
            flagBits.Set(18, mx3[1]);
            flagBits.Set(19, mx3[0]);
            BitArray mx4 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flagBits.Set(20, mx4[2]);
            flagBits.Set(21, mx4[1]);
            flagBits.Set(22, mx4[0]);
            BitArray mx5 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });
            flagBits.Set(23, mx5[1]);
            flagBits.Set(24, mx5[0]);
            BitArray mx6 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel) });
            flagBits.Set(25, mx6[1]);
            flagBits.Set(26, mx6[0]);
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

        //-------------------------------------------------------------//
        //--> Configurações: IdleFlags <------------------------------//
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Sixteen bits are allocated and 0 to 14 are assigned, so bit 15 is always sent as
            // zero.
            BitArray flagBits = new BitArray(16, false);
            flagBits.Set(0, this.Ajuste.Config.IdleFlags.IdleEnabled);
            // ActuatorType takes 3 bits at flags 1 to 3, with the high bit first. For example, 3
            // (binary 011) sets flags 2 and 3.
            BitArray mx = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.ActuatorType) });
            flagBits.Set(1, mx[2]);
            flagBits.Set(2, mx[1]);
            flagBits.Set(3, mx[0]);
            flagBits.Set(4, this.Ajuste.Config.IdleFlags.ActuatorAutomatic);
            BitArray mx0 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.StepMotorType) });
            flagBits.Set(5, mx0[2]);
            flagBits.Set(6, mx0[1]);
            flagBits.Set(7, mx0[0]);
            flagBits.Set(8, this.Ajuste.Config.IdleFlags.OpenTps_EN);
            flagBits.Set(9, this.Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flagBits.Set(10, this.Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flagBits.Set(11, this.Ajuste.Config.IdleFlags.ACCorrection_EN);
            flagBits.Set(12, this.Ajuste.Config.IdleFlags.IgnitionExitRamp);
            flagBits.Set(13, this.Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            flagBits.Set(14, this.Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

        //-------------------------------------------------------------//
        //--> Configurações: AuxOutFlags <----------------------------//
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All 64 positions are assigned below, so every bit in this field carries a setting.
            // Adding a flag means enlarging the BitArray and the map layout together.
            BitArray AuxOutFlags_Bits = new BitArray(64, false);
            BitArray mx = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_1) });
            AuxOutFlags_Bits.Set(0, mx[1]);
            AuxOutFlags_Bits.Set(1, mx[0]);
            AuxOutFlags_Bits.Set(2, this.Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            AuxOutFlags_Bits.Set(3, this.Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            BitArray mx0 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_2) });
            AuxOutFlags_Bits.Set(4, mx0[1]);
            AuxOutFlags_Bits.Set(5, mx0[0]);
            AuxOutFlags_Bits.Set(6, this.Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            AuxOutFlags_Bits.Set(7, this.Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            BitArray mx1 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            AuxOutFlags_Bits.Set(8, mx1[1]);
            AuxOutFlags_Bits.Set(9, mx1[0]);
            AuxOutFlags_Bits.Set(10, this.Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            BitArray mx2 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.AC_Actuation) });
            AuxOutFlags_Bits.Set(11, mx2[1]);
            AuxOutFlags_Bits.Set(12, mx2[0]);
            AuxOutFlags_Bits.Set(13, this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            AuxOutFlags_Bits.Set(14, this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            AuxOutFlags_Bits.Set(15, this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            AuxOutFlags_Bits.Set(16, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            AuxOutFlags_Bits.Set(17, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            BitArray mx3 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            AuxOutFlags_Bits.Set(18, mx3[2]);
            AuxOutFlags_Bits.Set(19, mx3[1]);
            AuxOutFlags_Bits.Set(20, mx3[0]);
            AuxOutFlags_Bits.Set(21, this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // Both BOOST_SinalSaida and NITRO_SinalSaida (flag 29) are reduced to one bit: set
            // only for Invertida, clear for any other value.
            AuxOutFlags_Bits.Set(22, this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            AuxOutFlags_Bits.Set(23, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            AuxOutFlags_Bits.Set(24, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            BitArray mx4 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            AuxOutFlags_Bits.Set(25, mx4[2]);
            AuxOutFlags_Bits.Set(26, mx4[1]);
            AuxOutFlags_Bits.Set(27, mx4[0]);
            AuxOutFlags_Bits.Set(28, this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            AuxOutFlags_Bits.Set(29, this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            AuxOutFlags_Bits.Set(30, this.Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            AuxOutFlags_Bits.Set(31, this.Ajuste.Config.AuxOutFlags.MapOut_EN);
            AuxOutFlags_Bits.Set(32, this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            AuxOutFlags_Bits.Set(33, this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            AuxOutFlags_Bits.Set(34, this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            AuxOutFlags_Bits.Set(35, this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            AuxOutFlags_Bits.Set(36, this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            AuxOutFlags_Bits.Set(37, this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            AuxOutFlags_Bits.Set(38, this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            AuxOutFlags_Bits.Set(39, this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            BitArray mx5 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            AuxOutFlags_Bits.Set(40, mx5[2]);
            AuxOutFlags_Bits.Set(41, mx5[1]);
            AuxOutFlags_Bits.Set(42, mx5[0]);
            AuxOutFlags_Bits.Set(43, this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            AuxOutFlags_Bits.Set(44, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            AuxOutFlags_Bits.Set(45, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            BitArray mx6 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            AuxOutFlags_Bits.Set(46, mx6[1]);
            AuxOutFlags_Bits.Set(47, mx6[0]);
            BitArray mx7 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            AuxOutFlags_Bits.Set(48, mx7[1]);
            AuxOutFlags_Bits.Set(49, mx7[0]);
            AuxOutFlags_Bits.Set(50, this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            AuxOutFlags_Bits.Set(51, this.Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Flags 52 and 59 both compare against ShiftAlertModeEnum.PorMarcha. The bit is set
            // only when the mode equals PorMarcha.
            AuxOutFlags_Bits.Set(52, this.Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            AuxOutFlags_Bits.Set(53, this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            AuxOutFlags_Bits.Set(54, this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            AuxOutFlags_Bits.Set(55, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            AuxOutFlags_Bits.Set(56, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            AuxOutFlags_Bits.Set(57, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            AuxOutFlags_Bits.Set(58, this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            AuxOutFlags_Bits.Set(59, this.Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            AuxOutFlags_Bits.Set(60, this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            AuxOutFlags_Bits.Set(61, this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            AuxOutFlags_Bits.Set(62, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Flag 63 is set only for the Subida pulse mode. Any other GearDetectionPulseMode
            // value sends zero.
            AuxOutFlags_Bits.Set(63, this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);
            byte[] flagBytes = BitMisc.FromReverseBitArray(AuxOutFlags_Bits);
            buffer.Add(flagBytes);
            return buffer;
        }

        //-------------------------------------------------------------//
        //--> Configurações: AlertasFlags <---------------------------//
        private ByteArray AlertasFlags_GetBuffer()
        {
            // The order of Add calls is the byte layout of this block. It starts with the
            // enabled-flag bytes, then the action-flag bytes, then thirteen Int16 values in the
            // order shown. Inserting or reordering anything shifts every later offset.
            ByteArray buffer = new ByteArray();
            buffer.Add(this.AlertEnabledFlags_GetBuffer());
            buffer.Add(this.AlertActionsFlags_GetBuffer());
            // Convert.ToInt16 on a double rounds to the nearest integer, with halves going to the
            // even neighbour. It throws OverflowException outside -32768..32767, so each scaled
            // value must stay within that range after scaling.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessRPM));
            // The percentage is sent in tenths. 85.3 / 0.1 gives 853, and rounding absorbs the
            // floating error, since the quotient may come out as 852.999…. The value must not
            // exceed 3276.7 or the conversion throws.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are sent in thousandths. 2.5 / 0.001 gives 2500. Any pressure above 32.767
            // overflows Int16 and throws.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is sent in tenths. 105.5 / 0.1 gives 1055.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001 rather than divided, so 120000 becomes 120. The
            // input can reach about 32,767,000 before the conversion throws.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));
            return buffer;
        }

        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The bit count comes from AlertEnabledFlagsType.SIZE_BITS. Positions 0 to 22 are
            // assigned here, and any positions beyond that stay false. The alert order here
            // matches AlertOutputEnable_GetBuffer bit for bit.
            BitArray Bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            Bits.Set(0, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            Bits.Set(1, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            Bits.Set(2, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            Bits.Set(3, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            Bits.Set(4, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            Bits.Set(5, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            Bits.Set(6, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            Bits.Set(7, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            Bits.Set(8, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            Bits.Set(9, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            Bits.Set(10, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            Bits.Set(11, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            Bits.Set(12, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            Bits.Set(13, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            Bits.Set(14, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            Bits.Set(15, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            Bits.Set(16, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            Bits.Set(17, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            Bits.Set(18, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            Bits.Set(19, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            Bits.Set(20, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            Bits.Set(21, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn);
            Bits.Set(22, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload);


            byte[] bytes = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(bytes);
            return buffer;
        }

        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Each alert action takes a 3-bit field with its high bit first. ExcessRPM = 6 (binary
            // 110) sets flags 0 and 1 and clears flag 2. Action values of 8 or more lose their
            // upper bits.
            BitArray flagBits = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            // The BitArray length comes from AlertActionsFlagsType.SIZE_BITS and must be at least
            // 73, because flag 72 is set below. A smaller size would make Set throw
            // ArgumentOutOfRangeException.
            BitArray mx0 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            flagBits.Set(0, mx0[2]);
            flagBits.Set(1, mx0[1]);
            flagBits.Set(2, mx0[0]);
            BitArray mx1 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            flagBits.Set(3, mx1[2]);
            flagBits.Set(4, mx1[1]);
            flagBits.Set(5, mx1[0]);
            BitArray mx2 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            flagBits.Set(6, mx2[2]);
            flagBits.Set(7, mx2[1]);
            flagBits.Set(8, mx2[0]);
            BitArray mx3 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            flagBits.Set(9, mx3[2]);
            flagBits.Set(10, mx3[1]);
            flagBits.Set(11, mx3[0]);
            BitArray mx4 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            flagBits.Set(12, mx4[2]);
            flagBits.Set(13, mx4[1]);
            flagBits.Set(14, mx4[0]);
            BitArray mx5 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            flagBits.Set(15, mx5[2]);
            flagBits.Set(16, mx5[1]);
            flagBits.Set(17, mx5[0]);
            BitArray mx6 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            flagBits.Set(18, mx6[2]);
            flagBits.Set(19, mx6[1]);
            flagBits.Set(20, mx6[0]);
            BitArray mx7 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            flagBits.Set(21, mx7[2]);
            flagBits.Set(22, mx7[1]);
            flagBits.Set(23, mx7[0]);
            BitArray mx8 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            flagBits.Set(24, mx8[2]);
            flagBits.Set(25, mx8[1]);
            flagBits.Set(26, mx8[0]);
            BitArray mx9 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            flagBits.Set(27, mx9[2]);
            flagBits.Set(28, mx9[1]);
            flagBits.Set(29, mx9[0]);
            // Flags 30 and 31 are skipped, so EGT_HI starts at 32. Those two positions always stay
            // false, and the following fields begin on a 32-bit boundary.
            BitArray mx10 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            flagBits.Set(32, mx10[2]);
            flagBits.Set(33, mx10[1]);
            flagBits.Set(34, mx10[0]);
            BitArray mx11 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            flagBits.Set(35, mx11[2]);
            flagBits.Set(36, mx11[1]);
            flagBits.Set(37, mx11[0]);
            BitArray mx12 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            flagBits.Set(38, mx12[2]);
            flagBits.Set(39, mx12[1]);
            flagBits.Set(40, mx12[0]);
            BitArray mx13 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            flagBits.Set(41, mx13[2]);
            flagBits.Set(42, mx13[1]);
            flagBits.Set(43, mx13[0]);
            BitArray mx14 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            flagBits.Set(44, mx14[2]);
            flagBits.Set(45, mx14[1]);
            flagBits.Set(46, mx14[0]);
            BitArray mx15 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            flagBits.Set(47, mx15[2]);
            flagBits.Set(48, mx15[1]);
            flagBits.Set(49, mx15[0]);
            BitArray mx16 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            flagBits.Set(50, mx16[2]);
            flagBits.Set(51, mx16[1]);
            flagBits.Set(52, mx16[0]);
            BitArray mx17 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            flagBits.Set(53, mx17[2]);
            flagBits.Set(54, mx17[1]);
            flagBits.Set(55, mx17[0]);
            BitArray mx18= new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            flagBits.Set(56, mx18[2]);
            flagBits.Set(57, mx18[1]);
            flagBits.Set(58, mx18[0]);
            BitArray mx19 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            flagBits.Set(59, mx19[2]);
            flagBits.Set(60, mx19[1]);
            flagBits.Set(61, mx19[0]);
            // Flags 62 and 63 are skipped, so InjectorDriver starts at 64. As with 30 and 31, the
            // gap stays false.
            BitArray mx20 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            flagBits.Set(64, mx20[2]);
            flagBits.Set(65, mx20[1]);
            flagBits.Set(66, mx20[0]);
            BitArray mx21 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction) });
            flagBits.Set(67, mx21[2]);
            flagBits.Set(68, mx21[1]);
            flagBits.Set(69, mx21[0]);
            // EGateOverloadAction occupies flags 70 to 72, the highest positions written in this
            // field.
            BitArray mx33= new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction) });
            flagBits.Set(70, mx33[2]);
            flagBits.Set(71, mx33[1]);
            flagBits.Set(72, mx33[0]);
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

        /// <summary>
        /// This builds one enable bit per alert for the alert output, in the same alert order as
        /// AlertEnabledFlags_GetBuffer. AlertOutputEnableFlagsType.SIZE_BITS must be at least 23,
        /// because bit 22 is set.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flagBits = new BitArray(AlertOutputEnableFlagsType.SIZE_BITS, false);
            flagBits.Set(0, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            flagBits.Set(1, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            flagBits.Set(2, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            flagBits.Set(3, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            flagBits.Set(4, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            flagBits.Set(5, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            flagBits.Set(6, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            flagBits.Set(7, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            flagBits.Set(8, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            flagBits.Set(9, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            flagBits.Set(10, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            flagBits.Set(11, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            flagBits.Set(12, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            flagBits.Set(13, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            flagBits.Set(14, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            flagBits.Set(15, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            flagBits.Set(16, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            flagBits.Set(17, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            flagBits.Set(18, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            flagBits.Set(19, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            flagBits.Set(20, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            flagBits.Set(21, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut);
            flagBits.Set(22, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut);
            byte[] flagBytes = BitMisc.FromReverseBitArray(flagBits);
            buffer.Add(flagBytes);
            return buffer;
        }

    }
}
