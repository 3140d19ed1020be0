/*
 * Packs sections of the tuning configuration in Ajuste.Config into ByteArray buffers: auxiliary
 * output flags, alert settings, wheel flags, gear ramps and pro nitro flags. Flag sections copy
 * booleans and enum values into a BitArray at fixed positions, then pass it to
 * BitMisc.FromReverseBitArray, which turns it into bytes. Enum fields wider than one bit are
 * converted to a short and wrapped in a BitArray whose index 0 is the lowest bit. They are then
 * copied most significant bit first. Numeric settings are scaled by a fixed factor and written as
 * 16-bit values through Convert.ToInt16. AlertasFlags_GetBuffer is the one builder here that calls
 * others: it appends the enabled-flag and action-flag buffers ahead of its numeric thresholds.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Every position from 0 to 63 is assigned exactly once, so no bit keeps its false default.
        /// Moving any field to another index changes the layout of the resulting bytes.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            // Sized to 64, so indices 0 to 63 are valid; a Set outside that range would throw
            // ArgumentOutOfRangeException.
            BitArray Flags = new BitArray(64, false);

            // A BitArray built from an int array puts bit 0 of the int at index 0, so
            // EletroMode_1[1] is the high bit of the two-bit mode. The high bit goes to position 0
            // and the low bit to position 1. A value of 2 (binary 10) sets 0 and clears 1; a value
            // of 5 (binary 101) is written as 01, because higher bits are not copied.
            // Convert.ToInt16 throws OverflowException for an enum value outside the short range.
            BitArray EletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            Flags.Set(0, EletroMode_1[1]);
            Flags.Set(1, EletroMode_1[0]);
            Flags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            Flags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray EletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            Flags.Set(4, EletroMode_2[1]);
            Flags.Set(5, EletroMode_2[0]);
            Flags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            Flags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // Same two-bit pattern at 8 and 9: a fuel pump mode of 1 leaves 8 false and sets only
            // 9.
            BitArray FuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            Flags.Set(8, FuelPumpMode[1]);
            Flags.Set(9, FuelPumpMode[0]);

            Flags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            // Two-bit AC actuation mode at 11 and 12, high bit first; the three AC booleans that
            // follow take 13 to 15.
            BitArray AC_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            Flags.Set(11, AC_Mode[1]);
            Flags.Set(12, AC_Mode[0]);
            Flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            Flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            Flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            Flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            Flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // Boost mode takes three bits, high bit first: a value of 6 (binary 110) sets
            // positions 18 and 19 and clears 20.
            BitArray Boost_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            Flags.Set(18, Boost_Mode[2]);
            Flags.Set(19, Boost_Mode[1]);
            Flags.Set(20, Boost_Mode[0]);
            Flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output-signal enum collapses to one bit that is set only for Invertida; any
            // other value clears position 22. Position 29 follows the same rule for nitro.
            Flags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida ? true : false);

            Flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Position 24 is set only for the Speed launch mode; every other mode clears it.
            Flags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed ? true : false);

            BitArray Nitro_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            Flags.Set(25, Nitro_Mode[2]);
            Flags.Set(26, Nitro_Mode[1]);
            Flags.Set(27, Nitro_Mode[0]);
            Flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            Flags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida ? true : false);

            Flags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            Flags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            Flags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            Flags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            Flags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            Flags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            Flags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            Flags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            Flags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            Flags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // Three-bit gear detection mode at 40 to 42, high bit first: a value of 3 (binary 011)
            // clears 40 and sets 41 and 42.
            BitArray GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            Flags.Set(40, GearDetectionMode[2]);
            Flags.Set(41, GearDetectionMode[1]);
            Flags.Set(42, GearDetectionMode[0]);

            Flags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            Flags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            Flags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // Both drive shaft modes are two-bit values, high bit first, at 46–47 and 48–49; bits
            // above bit 1 are dropped.
            BitArray DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            Flags.Set(46, DriveShaftTimeBasedRetardMode[1]);
            Flags.Set(47, DriveShaftTimeBasedRetardMode[0]);

            BitArray DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            Flags.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            Flags.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            Flags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            Flags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // The gear change output mode here and the shift alert mode at 59 both use
            // ShiftAlertModeEnum, and each sets its bit only for PorMarcha.
            Flags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha ? true : false);
            Flags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            Flags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            Flags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            Flags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            Flags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            Flags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            Flags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha ? true : false);
            Flags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            Flags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            Flags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Position 63 is set only for Subida; any other pulse mode leaves it false.
            Flags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida ? true : false);

            // BitMisc.FromReverseBitArray packs the 64 positions into bytes, so the bit and byte
            // order of the result is decided there.
            byte[] Bytes = BitMisc.FromReverseBitArray(Flags);

            retorno.Add(Bytes);

            return retorno;
        }

        /// <summary>
        /// Buffer layout is the enabled-flag bytes, then the action-flag bytes, then twelve 16-bit
        /// values in the order they are added. Inserting or reordering an Add shifts every later
        /// field. AlertOutputEnable_GetBuffer is not appended here.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            // The two flag buffers come first, enabled flags before actions, and each is already
            // packed into bytes by its own builder.
            retorno.Add(this.AlertEnabledFlags_GetBuffer());
            retorno.Add(this.AlertActionsFlags_GetBuffer());
            // Written unscaled. Convert.ToInt16 rounds a non-integer to the nearest whole number,
            // with ties going to the even one, and throws OverflowException outside −32768 to
            // 32767.
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths: 12.5 becomes 125. The quotient is a double, so
            // rounding rather than truncation absorbs results such as 124.99999 from binary
            // floating point.
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths: a pressure of 1.5 becomes 1500. The largest
            // setting that fits is 32.767; 40 would give 40000 and make Convert.ToInt16 throw
            // OverflowException. The other pressure fields below use the same scale.
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Stored in tenths again: 105.3 becomes 1053.
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            retorno.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // Unlike the fields above, this one is multiplied by 0.001, so the stored number is a
            // thousandth of the setting: 150000 becomes 150, and 1499 rounds to 1.
            retorno.Add(Convert.ToInt16((this.Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001)));

            return retorno;
        }

        /// <summary>
        /// Sets one enable bit per alert at positions 0 to 20. AlertEnabledFlagsType.SIZE_BITS must
        /// be at least 21, or the last Set calls throw ArgumentOutOfRangeException; any positions
        /// beyond 20 stay false.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            BitArray Flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            Flags.Set(0, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            Flags.Set(1, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            Flags.Set(2, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            Flags.Set(3, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            Flags.Set(4, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            Flags.Set(5, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            Flags.Set(6, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            Flags.Set(7, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            Flags.Set(8, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            Flags.Set(9, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            Flags.Set(10, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            Flags.Set(11, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            Flags.Set(12, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            Flags.Set(13, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            Flags.Set(14, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            Flags.Set(15, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            Flags.Set(16, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            Flags.Set(17, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            Flags.Set(18, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            Flags.Set(19, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            Flags.Set(20, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);

            byte[] Bytes = BitMisc.FromReverseBitArray(Flags);

            retorno.Add(Bytes);

            return retorno;
        }

        /// <summary>
        /// Each alert gets a three-bit action code, high bit first, in consecutive slots from
        /// position 0. Positions 30, 31, 62 and 63 are never set and stay false. The last code
        /// lands at 64 to 66, so AlertActionsFlagsType.SIZE_BITS must be at least 67 for those Set
        /// calls not to throw.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            BitArray Flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // An action value of 5 (binary 101) sets positions 0 and 2 and clears 1. Bits above
            // bit 2 are dropped, so 9 (binary 1001) is written as 001.
            BitArray ExcessRPM = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            Flags.Set(0, ExcessRPM[2]);
            Flags.Set(1, ExcessRPM[1]);
            Flags.Set(2, ExcessRPM[0]);

            BitArray InjectionOpen = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            Flags.Set(3, InjectionOpen[2]);
            Flags.Set(4, InjectionOpen[1]);
            Flags.Set(5, InjectionOpen[0]);

            BitArray MinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            Flags.Set(6, MinOilPressRPM[2]);
            Flags.Set(7, MinOilPressRPM[1]);
            Flags.Set(8, MinOilPressRPM[0]);

            BitArray ExcessMAP = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            Flags.Set(9, ExcessMAP[2]);
            Flags.Set(10, ExcessMAP[1]);
            Flags.Set(11, ExcessMAP[0]);

            BitArray HighOilPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            Flags.Set(12, HighOilPress[2]);
            Flags.Set(13, HighOilPress[1]);
            Flags.Set(14, HighOilPress[0]);

            BitArray LowOilPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            Flags.Set(15, LowOilPress[2]);
            Flags.Set(16, LowOilPress[1]);
            Flags.Set(17, LowOilPress[0]);

            BitArray LowFuelPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            Flags.Set(18, LowFuelPress[2]);
            Flags.Set(19, LowFuelPress[1]);
            Flags.Set(20, LowFuelPress[0]);

            BitArray HighEngineTemp = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            Flags.Set(21, HighEngineTemp[2]);
            Flags.Set(22, HighEngineTemp[1]);
            Flags.Set(23, HighEngineTemp[0]);

            BitArray DiferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            Flags.Set(24, DiferentialFuelPress[2]);
            Flags.Set(25, DiferentialFuelPress[1]);
            Flags.Set(26, DiferentialFuelPress[0]);

            BitArray InjectorsFail = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            Flags.Set(27, InjectorsFail[2]);
            Flags.Set(28, InjectorsFail[1]);
            Flags.Set(29, InjectorsFail[0]);
            
            // EGT_HI starts at 32, so positions 30 and 31 stay unset after InjectorsFail ends at
            // 29.
            BitArray EGT_HI = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            Flags.Set(32, EGT_HI[2]);
            Flags.Set(33, EGT_HI[1]);
            Flags.Set(34, EGT_HI[0]);

            BitArray EGT_LO = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            Flags.Set(35, EGT_LO[2]);
            Flags.Set(36, EGT_LO[1]);
            Flags.Set(37, EGT_LO[0]);

            // The local MAP_Warning holds the MF_Limit action, in the slot that follows EGT_LO.
            BitArray MAP_Warning = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            Flags.Set(38, MAP_Warning[2]);
            Flags.Set(39, MAP_Warning[1]);
            Flags.Set(40, MAP_Warning[0]);

            BitArray FlexFuelMaxPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            Flags.Set(41, FlexFuelMaxPress[2]);
            Flags.Set(42, FlexFuelMaxPress[1]);
            Flags.Set(43, FlexFuelMaxPress[0]);
    
            BitArray FlexFuelSensor = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            Flags.Set(44, FlexFuelSensor[2]);
            Flags.Set(45, FlexFuelSensor[1]);
            Flags.Set(46, FlexFuelSensor[0]);

            BitArray RPMReadError = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            Flags.Set(47, RPMReadError[2]);
            Flags.Set(48, RPMReadError[1]);
            Flags.Set(49, RPMReadError[0]);


            BitArray TurboOverspeed = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            Flags.Set(50, TurboOverspeed[2]);
            Flags.Set(51, TurboOverspeed[1]);
            Flags.Set(52, TurboOverspeed[0]);

            BitArray PanVacuummPressLost = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            Flags.Set(53, PanVacuummPressLost[2]);
            Flags.Set(54, PanVacuummPressLost[1]);
            Flags.Set(55, PanVacuummPressLost[0]);


            BitArray EGT_CylOverheat = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            Flags.Set(56, EGT_CylOverheat[2]);
            Flags.Set(57, EGT_CylOverheat[1]);
            Flags.Set(58, EGT_CylOverheat[0]);

            BitArray EGateOvertemperature = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            Flags.Set(59, EGateOvertemperature[2]);
            Flags.Set(60, EGateOvertemperature[1]);
            Flags.Set(61, EGateOvertemperature[0]);

            BitArray InjectorDriver = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            // After EGateOvertemperature ends at 61, positions 62 and 63 are skipped and
            // InjectorDriver occupies 64 to 66.
            Flags.Set(64, InjectorDriver[2]);
            Flags.Set(65, InjectorDriver[1]);
            Flags.Set(66, InjectorDriver[0]);

            byte[] Bytes = BitMisc.FromReverseBitArray(Flags);

            retorno.Add(Bytes);

            return retorno;
        }

        /// <summary>
        /// Uses the same 21 positions and alert order as AlertEnabledFlags_GetBuffer but reads
        /// AlertOutputFlags, so bit n names the same alert in both buffers.
        /// AlertOutputEnableFlagsType.SIZE_BITS must cover index 20.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            BitArray Flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BITS, false);

            Flags.Set(0, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            Flags.Set(1, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            Flags.Set(2, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            Flags.Set(3, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            Flags.Set(4, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            Flags.Set(5, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            Flags.Set(6, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            Flags.Set(7, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            Flags.Set(8, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            Flags.Set(9, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            Flags.Set(10, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            Flags.Set(11, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            Flags.Set(12, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            Flags.Set(13, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            Flags.Set(14, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            Flags.Set(15, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            Flags.Set(16, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            Flags.Set(17, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            Flags.Set(18, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            Flags.Set(19, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            Flags.Set(20, this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);

            byte[] Bytes = BitMisc.FromReverseBitArray(Flags);

            retorno.Add(Bytes);

            return retorno;
        }

        /// <summary>
        /// Packs tire types, traction type and wheel speed sources into 16 positions; positions 6,
        /// 7, 14 and 15 are never set and stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            BitArray Flags = new BitArray(16, false);

            // Each tire type becomes one bit, set only for Slick; positions 1 and 5 follow the
            // same rule for the rear and driveshaft wheels.
            Flags.Set(0, this.Ajuste.Config.WheelFlags.FrontWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            Flags.Set(1, this.Ajuste.Config.WheelFlags.RearWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // Two-bit traction type, high bit at position 2: a value of 1 sets only position 3.
            BitArray TractionType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WheelFlags.TractionType) });
            Flags.Set(2, TractionType[1]);
            Flags.Set(3, TractionType[0]);

            Flags.Set(4, this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            Flags.Set(5, this.Ajuste.Config.WheelFlags.DriveshaftWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // The front source takes positions 8 to 10, high bit first, so a value of 4 (binary
            // 100) sets only 8. The rear source repeats this at 11 to 13, and bits above bit 2 are
            // dropped for both.
            BitArray FrontDataSource = new BitArray(new int[] {Convert.ToInt16(this.Ajuste.Config.WheelFlags.FrontDataSource)});
            Flags.Set(8, FrontDataSource[2]);
            Flags.Set(9, FrontDataSource[1]);
            Flags.Set(10, FrontDataSource[0]);

            BitArray RearDataSource = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WheelFlags.RearDataSource) });
            Flags.Set(11, RearDataSource[2]);
            Flags.Set(12, RearDataSource[1]);
            Flags.Set(13, RearDataSource[0]);

            byte[] Bytes = BitMisc.FromReverseBitArray(Flags);

            retorno.Add(Bytes);

            return retorno;
        }

        /// <summary>
        /// Writes two 16-bit values per gear ramp entry. When the table holds no more than
        /// GEARRAMPTABLECAPACITY entries, it pads with default entries so that exactly that many
        /// records come out.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            GearRampItem gear = null;

            // Entries are written in the order the table's Keys yields them. The keys themselves
            // are not written, so an entry is identified only by its position in the buffer.
            foreach (int Item in this.Ajuste.Config.GearRamps.Table.Keys)
            {
                gear = this.Ajuste.Config.GearRamps.Table[Item];
                // Atraso is stored in tenths and Tempo in hundredths: an Atraso of 2.5 and a Tempo
                // of 0.35 become 25 and 35. Values that scale beyond the short range make
                // Convert.ToInt16 throw.
                buffer.Add(Convert.ToInt16(gear.Atraso * 10));
                buffer.Add(Convert.ToInt16(gear.Tempo * 100));
            }

            // Fills the remaining capacity with freshly constructed GearRampItem defaults, scaled
            // the same way. With 3 entries it adds capacity minus 3 records. If Count already
            // equals or exceeds the capacity, the body never runs and the buffer is not truncated.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - this.Ajuste.Config.GearRamps.Table.Count; i++)
            {
                gear = new GearRampItem();
                buffer.Add(Convert.ToInt16(gear.Atraso * 10));
                buffer.Add(Convert.ToInt16(gear.Tempo * 100));
            }

            return buffer;
        }

        /// <summary>
        /// Only positions 0 to 3 of the 16 are set; 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray Flags = new BitArray(16, false);

            Flags.Set(0, this.Ajuste.Config.ProNitroFlags.Enabled);

            // Start mode is two bits, high bit at position 1 and low bit at 2: a value of 3 sets
            // both, and 1 sets only position 2. Higher bits are dropped.
            BitArray StaMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ProNitroFlags.StartMode) });
            Flags.Set(1, StaMode[1]);
            Flags.Set(2, StaMode[0]);
            // Set only when the output mode is Invertida; every other mode clears position 3.
            Flags.Set(3, this.Ajuste.Config.ProNitroFlags.OutputMode == FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            // As in the other flag sections, BitMisc.FromReverseBitArray turns the positions into
            // bytes.
            byte[] Bytes = BitMisc.FromReverseBitArray(Flags);
            buffer.Add(Bytes);

            return buffer;
        }
    }
}
