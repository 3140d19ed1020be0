using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Gear;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Each *_GetBuffer method builds one block of the unit's binary layout. Bit positions, field
    /// widths and the order of Add calls are the contract with the unit, so moving a single Set or
    /// Add shifts every field after it.
    /// </summary>
    public partial class Converter_176 : IConverter
    {

        #region Flag Converters
        /// <summary>
        /// Packs 64 flag bits, so the block is always 8 bytes. Every position from 0 to 63 is used,
        /// which leaves no spare bit for a new flag.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(64, false);

            // A BitArray built from an int[] puts the least significant bit at index 0. Writing
            // e1[1] and then e1[0] therefore stores the two-bit mode most significant bit first.
            // For example, mode 2 (binary 10) sets bit 0 and clears bit 1.
            BitArray e1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            // Only the low two bits of the mode are kept. A mode value of 4 or more is cut down to
            // its low bits without any error. For example, 5 is stored as 01.
            ba.Set(0, e1[1]);
            ba.Set(1, e1[0]);
            ba.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            ba.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            BitArray e2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            ba.Set(4, e2[1]);
            ba.Set(5, e2[0]);
            ba.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            ba.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            BitArray e3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            ba.Set(8, e3[1]);
            ba.Set(9, e3[0]);
            ba.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            BitArray e4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            ba.Set(11, e4[1]);
            ba.Set(12, e4[0]);
            ba.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            ba.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            ba.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            ba.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            ba.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            // Boost mode is a three-bit field, written e5[2], e5[1], e5[0], so modes 0 to 7 fit.
            // Nitro mode and gear-detection mode use the same order.
            BitArray e5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            ba.Set(18, e5[2]);
            ba.Set(19, e5[1]);
            ba.Set(20, e5[0]);
            ba.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // Only the Invertida value sets this bit. Every other signal value is sent as 0.
            ba.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            ba.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            ba.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            BitArray e6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            ba.Set(25, e6[2]);
            ba.Set(26, e6[1]);
            ba.Set(27, e6[0]);
            ba.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            ba.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            ba.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            ba.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            ba.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            ba.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            ba.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            ba.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            ba.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            ba.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            ba.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            ba.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            BitArray e7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            ba.Set(40, e7[2]);
            ba.Set(41, e7[1]);
            ba.Set(42, e7[0]);
            ba.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            ba.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            ba.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            BitArray e8 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            ba.Set(46, e8[1]);
            ba.Set(47, e8[0]);
            BitArray e9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            ba.Set(48, e9[1]);
            ba.Set(49, e9[0]);
            ba.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            ba.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            ba.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            ba.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            ba.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            ba.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            ba.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            ba.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            ba.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            ba.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            ba.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            ba.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            ba.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            ba.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // The bit order inside each byte comes from BitMisc.FromReverseBitArray. Keep the same
            // helper in every block so that all blocks share one convention.
            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }

        /// <summary>
        /// Lays out, in fixed order, the enabled bits, then the action fields, then one Int16 per
        /// threshold. AlertOutputEnable is not part of this block.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();

            BA.Add(AlertEnabledFlags_GetBuffer());
            BA.Add(AlertActionsFlags_GetBuffer());
            // Convert.ToInt16 on a double rounds to the nearest integer, with halves going to the
            // even neighbour. It throws OverflowException outside -32768..32767, so an
            // out-of-range setting stops the whole conversion.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Stored in tenths. For example, 12.34 / 0.1 = 123.4 is sent as 123.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Stored in thousandths. For example, 1.5 becomes 1500. Any value above 32.767
            // overflows Int16 and throws.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Stored in tenths. For example, 105.5 becomes 1055, and the largest value that fits
            // is 3276.7.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This threshold is multiplied by 0.001 rather than divided, so it is scaled down. For
            // example, 150000 becomes 150, and any value below 500 rounds to 0.
            BA.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return BA;
        }

        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            // The length comes from SIZE_BITS, but only bits 0 to 30 are set here. Any further
            // bits stay 0.
            BitArray ba = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            ba.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            ba.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            ba.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            ba.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            ba.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            ba.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            ba.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            ba.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            ba.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            ba.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            ba.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            ba.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            ba.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            ba.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            ba.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            ba.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            ba.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            ba.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            ba.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            ba.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            ba.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            ba.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor);
            ba.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor);
            ba.Set(23, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor);
            ba.Set(24, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor);
            ba.Set(25, Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor);
            ba.Set(26, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor);
            ba.Set(27, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor);
            ba.Set(28, Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError);
            ba.Set(29, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError);
            ba.Set(30, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError);

            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }

        /// <summary>
        /// Each alert action is a three-bit field, written most significant bit first, so only
        /// action values 0 to 7 survive. Higher values lose their upper bits without error.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            BitArray a1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            ba.Set(0, a1[2]);
            ba.Set(1, a1[1]);
            ba.Set(2, a1[0]);
            BitArray a2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            ba.Set(3, a2[2]);
            ba.Set(4, a2[1]);
            ba.Set(5, a2[0]);
            BitArray a3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            ba.Set(6, a3[2]);
            ba.Set(7, a3[1]);
            ba.Set(8, a3[0]);
            BitArray a4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            ba.Set(9, a4[2]);
            ba.Set(10, a4[1]);
            ba.Set(11, a4[0]);
            BitArray a5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            ba.Set(12, a5[2]);
            ba.Set(13, a5[1]);
            ba.Set(14, a5[0]);
            BitArray a6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            ba.Set(15, a6[2]);
            ba.Set(16, a6[1]);
            ba.Set(17, a6[0]);
            BitArray a7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            ba.Set(18, a7[2]);
            ba.Set(19, a7[1]);
            ba.Set(20, a7[0]);
            BitArray a8 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            ba.Set(21, a8[2]);
            ba.Set(22, a8[1]);
            ba.Set(23, a8[0]);
            BitArray a9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            ba.Set(24, a9[2]);
            ba.Set(25, a9[1]);
            ba.Set(26, a9[0]);
            BitArray a10 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            ba.Set(27, a10[2]);
            ba.Set(28, a10[1]);
            ba.Set(29, a10[0]);
            // Bits 30 and 31 are skipped and stay 0, so EGT_HI starts at 32. Likewise 62 and 63
            // are skipped before InjectorDriver at 64. These gaps keep fields from crossing 32-bit
            // boundaries, and closing them would shift every later action.
            BitArray a11 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            ba.Set(32, a11[2]);
            ba.Set(33, a11[1]);
            ba.Set(34, a11[0]);
            BitArray a12 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            ba.Set(35, a12[2]);
            ba.Set(36, a12[1]);
            ba.Set(37, a12[0]);
            BitArray a13 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            ba.Set(38, a13[2]);
            ba.Set(39, a13[1]);
            ba.Set(40, a13[0]);
            BitArray a14 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            ba.Set(41, a14[2]);
            ba.Set(42, a14[1]);
            ba.Set(43, a14[0]);
            BitArray a15 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            ba.Set(44, a15[2]);
            ba.Set(45, a15[1]);
            ba.Set(46, a15[0]);
            BitArray a16 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            ba.Set(47, a16[2]);
            ba.Set(48, a16[1]);
            ba.Set(49, a16[0]);
            BitArray a17 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            ba.Set(50, a17[2]);
            ba.Set(51, a17[1]);
            ba.Set(52, a17[0]);
            BitArray a18 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            ba.Set(53, a18[2]);
            ba.Set(54, a18[1]);
            ba.Set(55, a18[0]);
            BitArray a19 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            ba.Set(56, a19[2]);
            ba.Set(57, a19[1]);
            ba.Set(58, a19[0]);
            BitArray a20 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            ba.Set(59, a20[2]);
            ba.Set(60, a20[1]);
            ba.Set(61, a20[0]);
            BitArray a21 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            // InjectorDriver is the last alert with an action field. The sensor and error alerts
            // after it in the enabled list have no action bits here.
            ba.Set(64, a21[2]);
            ba.Set(65, a21[1]);
            ba.Set(66, a21[0]);          

            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }

        /// <summary>
        /// Uses the same bit positions as AlertEnabledFlags_GetBuffer, one bit per alert, so both
        /// lists must be kept in step.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BITS, false);

            ba.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            ba.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            ba.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            ba.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            ba.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            ba.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            ba.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            ba.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            ba.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            ba.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            ba.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            ba.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            ba.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            ba.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            ba.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            ba.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            ba.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            ba.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            ba.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            ba.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            ba.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            ba.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor);
            ba.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor);
            ba.Set(23, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor);
            ba.Set(24, Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor);
            ba.Set(25, Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor);
            ba.Set(26, Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor);
            ba.Set(27, Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor);
            ba.Set(28, Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError);
            ba.Set(29, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError);
            ba.Set(30, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError);

            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }

        /// <summary>
        /// 16 bits, so the block is 2 bytes. Bits 6, 7, 14 and 15 stay 0, which makes each
        /// data-source field start on the second byte.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(16, false);

            // Only Slick sets this bit, so every other tire type is sent as 0.
            ba.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            ba.Set(1, Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            // Traction type is two bits, most significant bit first, so values 0 to 3 fit.
            BitArray a1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            ba.Set(2, a1[1]);
            ba.Set(3, a1[0]);
            ba.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            ba.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            // Front and rear data sources are three bits each and fill bits 8 to 13.
            BitArray a2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            ba.Set(8, a2[2]);
            ba.Set(9, a2[1]);
            ba.Set(10, a2[0]);
            BitArray a3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            ba.Set(11, a3[2]);
            ba.Set(12, a3[1]);
            ba.Set(13, a3[0]);
       
            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }
        #endregion

        #region Conversors_DataGrids
        /// <summary>
        /// Writes two Int16 values per ramp, delay then time. The sequence follows the enumeration
        /// order of Table.Keys, which is not sorted by key here.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            GearRampItem item = null;

            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];
                // Delay is stored in tenths and time in hundredths. For example, Atraso 2.5
                // becomes 25 and Tempo 0.35 becomes 35. Either value overflows Int16 once the
                // scaled result passes 32767.
                BA.Add(Convert.ToInt16(item.Atraso * 10));
                BA.Add(Convert.ToInt16(item.Tempo * 100));
            }

            // Pads the list with default GearRampItem entries up to GEARRAMPTABLECAPACITY so the
            // block has a fixed size. If Table holds more items than that, the loop does not run
            // and the block comes out longer.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                item = new GearRampItem();
                BA.Add(Convert.ToInt16(item.Atraso * 10));
                BA.Add(Convert.ToInt16(item.Tempo * 100));
            }
            return BA;
        }
        #endregion

        #region Conversors_Groups
        /// <summary>
        /// 16 bits with only bits 0 to 3 used, so the block is 2 bytes and the rest stay 0.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray BA = new ByteArray();
            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            // Start mode is two bits, most significant bit first, so values above 3 are cut down
            // to their low two bits.
            BitArray a1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            ba.Set(1, a1[1]);
            ba.Set(2, a1[0]);
            // Only Invertida sets this bit. Any other output mode is sent as 0.
            ba.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] array = BitMisc.FromReverseBitArray(ba);
            BA.Add(array);

            return BA;
        }
        #endregion
    }
}
