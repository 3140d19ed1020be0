/*
 * Packs the current tuning configuration held in Ajuste.Config into ByteArray buffers:
 * auxiliary-output flags, alert flags and thresholds, wheel flags, gear ramps and pro nitro flags.
 * Each flag block starts as an all-false BitArray. Boolean settings fill single positions. Two-way
 * enum settings are reduced to one bit by an equality test. Wider settings are converted to an
 * integer and their low bits copied into consecutive positions, highest bit first.
 * BitMisc.FromReverseBitArray turns every finished BitArray into bytes, and each method builds a
 * fresh buffer from Ajuste.Config alone, so the methods can be called in any order.
 */
#region

using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {
        #region Properties

        #endregion

        #region Auxiliary Methods

        /// <summary>
        /// Builds the 64-bit auxiliary-output block, in which every position from 0 to 63 is
        /// assigned exactly once. The field order here is the bit layout, so moving or inserting a
        /// Set call shifts every later field.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // All positions start false, so any bit a future setting stops writing would go out as
            // 0.
            var flags = new BitArray(64, false);

            // The setting is converted to Int16 and widened to int. A BitArray built from an int
            // array puts that int's least significant bit at index 0. For a value of 2 (binary
            // 10), e1Mode[1] is true and e1Mode[0] is false. Only the two lowest bits are copied,
            // so higher bits of the value are not written, and a value outside Int16 range makes
            // Convert throw.
            var e1Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });

            // Multi-bit fields are written highest bit first. For the value 2 above, bit 0 becomes
            // true and bit 1 false.
            flags.Set(0, e1Mode[1]);
            flags.Set(1, e1Mode[0]);
            flags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            // The second output repeats the first output's four-bit pattern one nibble later, in
            // bits 4 to 7.
            var e2Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flags.Set(4, e2Mode[1]);
            flags.Set(5, e2Mode[0]);
            flags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // The fuel pump mode takes two bits, 8 and 9. Bit 10 is a lone enable flag, so the
            // next field starts at 11.
            var fuelMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flags.Set(8, fuelMode[1]);
            flags.Set(9, fuelMode[0]);
            flags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            // The AC actuation mode takes bits 11 and 12. It is followed by its three shut-off
            // conditions and the two VTEC conditions, each a single bit.
            var acAct = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flags.Set(11, acAct[1]);
            flags.Set(12, acAct[0]);
            flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // Three-bit field in bits 18 to 20. For a mode value of 5 (binary 101), bit 18 is
            // true, bit 19 false and bit 20 true.
            var boostMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, boostMode[2]);
            flags.Set(19, boostMode[1]);
            flags.Set(20, boostMode[0]);
            flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The comparison reduces the signal setting to one bit: Invertida gives true and every
            // other value gives false.
            flags.Set(22,
                Ajuste.Config.AuxOutFlags.BOOST_SinalSaida ==
                AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Only the Speed mode sets bit 24. Any other launch limiter mode leaves it false.
            flags.Set(24,
                Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode ==
                AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            // Nitro uses the same three-bit mode, progressive-output and inverted-signal layout as
            // boost, placed at bits 25 to 29.
            var nitroMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, nitroMode[2]);
            flags.Set(26, nitroMode[1]);
            flags.Set(27, nitroMode[0]);
            flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            flags.Set(29,
                Ajuste.Config.AuxOutFlags.NITRO_SinalSaida ==
                AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            flags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            flags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            flags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            flags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            flags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            flags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            flags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            flags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            flags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // The gear detection mode takes three bits, 40 to 42, highest bit first like the other
            // multi-bit fields.
            var gdm = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flags.Set(40, gdm[2]);
            flags.Set(41, gdm[1]);
            flags.Set(42, gdm[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The driveshaft retard mode and the rev limiter mode below each take two bits, in 46
            // to 47 and 48 to 49.
            var dsrt = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flags.Set(46, dsrt[1]);
            flags.Set(47, dsrt[0]);

            var dsrlm = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode)
            });

            flags.Set(48, dsrlm[1]);
            flags.Set(49, dsrlm[0]);

            flags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            flags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // The gear change output mode is compared against ShiftAlertModeEnum.PorMarcha. Only
            // that value sets bit 52.
            flags.Set(52,
                Ajuste.Config.AuxOutFlags.GearChangeOutMode ==
                AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            flags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            flags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            flags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            flags.Set(59,
                Ajuste.Config.AuxOutFlags.ShiftAlertMode ==
                AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            flags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // Final position 63: only Subida gives true, so every other pulse mode is sent as
            // false.
            flags.Set(63,
                Ajuste.Config.AuxOutFlags.GearDetectionPulseMode ==
                AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // The byte layout, including how the 64 positions map to bytes, comes entirely from
            // BitMisc.FromReverseBitArray.
            var bytes = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Builds the alert block. It holds the enabled-flag bits, then the action bits, then a
        /// fixed series of Int16 thresholds, in the order of the Add calls.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());
            // The RPM limit is converted without scaling. Convert.ToInt16 rounds a fractional
            // value to the nearest integer, with ties going to the even one.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths. For 12.5 the result is 125, and rounding to nearest
            // absorbs the small floating-point error of the division.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths. For 2.5 the result is 2500. Any value above
            // 32.767 exceeds Int16 and makes Convert throw OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // The engine temperature limit is stored in tenths. For 105.5 the result is 1055.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001 rather than divided, so 120000 is stored as 120.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));
            return buffer;
        }

        /// <summary>
        /// Maps each alert's on/off setting to one bit, from ExcessRPM at bit 0 to MapError at bit
        /// 30.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // AlertEnabledFlagsType.SIZE_BITS must be at least 31. BitArray.Set throws
            // ArgumentOutOfRangeException for an index past the end, and any positions beyond 30
            // stay false.
            var flags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            flags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            flags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            flags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            flags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            flags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            flags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            flags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            flags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            flags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            flags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            flags.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            flags.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            flags.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            flags.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            flags.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            flags.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            flags.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            flags.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            flags.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            flags.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            flags.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            flags.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor);
            flags.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor);
            flags.Set(23, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor);
            flags.Set(24, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor);
            flags.Set(25, Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor);
            flags.Set(26, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor);
            flags.Set(27, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor);
            flags.Set(28, Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError);
            flags.Set(29, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError);
            flags.Set(30, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError);
            var bytes = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Gives each alert a three-bit action code, highest bit first. The groups are packed back
        /// to back, except that positions 30–31 and 62–63 are never set and stay false.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // The highest index written is 66, so AlertActionsFlagsType.SIZE_BITS must be at least
            // 67 or Set throws.
            var flags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            var actExcessRpm = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM)
            });

            // For an action value of 3 (binary 011), bit 0 is false, bit 1 true and bit 2 true.
            // Only the three lowest bits of the value are copied.
            flags.Set(0, actExcessRpm[2]);
            flags.Set(1, actExcessRpm[1]);
            flags.Set(2, actExcessRpm[0]);

            var actInjectionOpen = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen)
            });

            flags.Set(3, actInjectionOpen[2]);
            flags.Set(4, actInjectionOpen[1]);
            flags.Set(5, actInjectionOpen[0]);

            var actMinOilPress = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM)
            });

            flags.Set(6, actMinOilPress[2]);
            flags.Set(7, actMinOilPress[1]);
            flags.Set(8, actMinOilPress[0]);

            var actMap = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP)
            });

            flags.Set(9, actMap[2]);
            flags.Set(10, actMap[1]);
            flags.Set(11, actMap[0]);

            var actHighOilPress = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress)
            });

            flags.Set(12, actHighOilPress[2]);
            flags.Set(13, actHighOilPress[1]);
            flags.Set(14, actHighOilPress[0]);

            var actLowOilPress = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress)
            });

            flags.Set(15, actLowOilPress[2]);
            flags.Set(16, actLowOilPress[1]);
            flags.Set(17, actLowOilPress[0]);

            var actLowFuelPress = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress)
            });

            flags.Set(18, actLowFuelPress[2]);
            flags.Set(19, actLowFuelPress[1]);
            flags.Set(20, actLowFuelPress[0]);

            var actHighEngTemp = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp)
            });

            flags.Set(21, actHighEngTemp[2]);
            flags.Set(22, actHighEngTemp[1]);
            flags.Set(23, actHighEngTemp[0]);

            var actDiffPress = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress)
            });

            flags.Set(24, actDiffPress[2]);
            flags.Set(25, actDiffPress[1]);
            flags.Set(26, actDiffPress[0]);

            var actInjFail = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail)
            });

            flags.Set(27, actInjFail[2]);
            flags.Set(28, actInjFail[1]);
            flags.Set(29, actInjFail[0]);

            var actEgtHi = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI)
            });

            // The EGT high group starts at 32 rather than 30, leaving bits 30 and 31 false.
            flags.Set(32, actEgtHi[2]);
            flags.Set(33, actEgtHi[1]);
            flags.Set(34, actEgtHi[0]);

            var actEgtLo = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO)
            });

            flags.Set(35, actEgtLo[2]);
            flags.Set(36, actEgtLo[1]);
            flags.Set(37, actEgtLo[0]);

            var actMF = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit)
            });

            flags.Set(38, actMF[2]);
            flags.Set(39, actMF[1]);
            flags.Set(40, actMF[0]);

            var actFlexFuel = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress)
            });

            flags.Set(41, actFlexFuel[2]);
            flags.Set(42, actFlexFuel[1]);
            flags.Set(43, actFlexFuel[0]);


            // The flex-fuel sensor action continues directly after the flex-fuel pressure group,
            // in bits 44 to 46.
            var actFlexFuelSen = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor)
            });

            flags.Set(44, actFlexFuelSen[2]);
            flags.Set(45, actFlexFuelSen[1]);
            flags.Set(46, actFlexFuelSen[0]);

            var actRpmError = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError)
            });

            flags.Set(47, actRpmError[2]);
            flags.Set(48, actRpmError[1]);
            flags.Set(49, actRpmError[0]);

            var actTurboEm = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed)
            });

            flags.Set(50, actTurboEm[2]);
            flags.Set(51, actTurboEm[1]);
            flags.Set(52, actTurboEm[0]);

            var actVaccInput = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost)
            });

            flags.Set(53, actVaccInput[2]);
            flags.Set(54, actVaccInput[1]);
            flags.Set(55, actVaccInput[0]);

            var actEgtOver = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat)
            });

            flags.Set(56, actEgtOver[2]);
            flags.Set(57, actEgtOver[1]);
            flags.Set(58, actEgtOver[0]);

            var actEgtHeat = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature)
            });

            flags.Set(59, actEgtHeat[2]);
            flags.Set(60, actEgtHeat[1]);
            flags.Set(61, actEgtHeat[0]);

            var actInjDr = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver)
            });

            // The injector driver group starts at 64, leaving bits 62 and 63 false.
            flags.Set(64, actInjDr[2]);
            flags.Set(65, actInjDr[1]);
            flags.Set(66, actInjDr[0]);

            // The fourteen Set groups above fill positions 0 to 29, 32 to 61 and 64 to 66 before
            // the conversion.
            var bytes = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Uses the same bit order as AlertEnabledFlags_GetBuffer, ExcessRPM at 0 through MapError
        /// at 30, but reads AlertOutputFlags. It needs AlertOutputEnableFlagsType.SIZE_BITS of at
        /// least 31.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            var buffer = new ByteArray();
            var flags = new BitArray(AlertOutputEnableFlagsType.SIZE_BITS, false);
            flags.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            flags.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            flags.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            flags.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            flags.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            flags.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            flags.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            flags.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
            flags.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
            flags.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            flags.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            flags.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            flags.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            flags.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            flags.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            flags.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            flags.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            flags.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            flags.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            flags.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            flags.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            flags.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor);
            flags.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor);
            flags.Set(23, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor);
            flags.Set(24, Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor);
            flags.Set(25, Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor);
            flags.Set(26, Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor);
            flags.Set(27, Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor);
            flags.Set(28, Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError);
            flags.Set(29, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError);
            flags.Set(30, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError);
            var bytes = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit wheel block in which positions 6, 7, 14 and 15 are never set and stay
        /// false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var flags = new BitArray(16, false);
            // Each tire-type bit is true only for Slick. Every other tire type is sent as false.
            flags.Set(0,
                Ajuste.Config.WheelFlags.FrontWheelType ==
                WheelFlagsType.WheelTireTypeEnum.Slick);

            flags.Set(1,
                Ajuste.Config.WheelFlags.RearWheelType ==
                WheelFlagsType.WheelTireTypeEnum.Slick);

            // The traction type takes two bits, with bit 2 holding the value's bit 1 and bit 3
            // holding its bit 0.
            var tt = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            flags.Set(2, tt[1]);
            flags.Set(3, tt[0]);
            flags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);

            flags.Set(5,
                Ajuste.Config.WheelFlags.DriveshaftWheelType ==
                WheelFlagsType.WheelTireTypeEnum.Slick);

            // The data sources start at bit 8, leaving bits 6 and 7 false. Each source takes three
            // bits, highest bit first: front in 8 to 10 and rear in 11 to 13.
            var frontData = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            flags.Set(8, frontData[2]);
            flags.Set(9, frontData[1]);
            flags.Set(10, frontData[0]);

            var rearData = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            flags.Set(11, rearData[2]);
            flags.Set(12, rearData[1]);
            flags.Set(13, rearData[0]);

            var bytes = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes two Int16 values per gear ramp, delay then time, and pads the output to
        /// GearRampTable.GEARRAMPTABLECAPACITY entries. The result length is then fixed whenever
        /// the table holds no more entries than the capacity.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            var buffer = new ByteArray();
            GearRampItem gi = null;
            // Entries are written in the order the table enumerates its keys. The gear key itself
            // is not written, so position alone identifies each entry.
            foreach (int gear in Ajuste.Config.GearRamps.Table.Keys)
            {
                gi = Ajuste.Config.GearRamps.Table[gear];
                // Atraso is stored in tenths and Tempo in hundredths. Atraso 2.5 becomes 25 and
                // Tempo 0.35 becomes 35. Results outside Int16 range throw.
                buffer.Add(Convert.ToInt16(gi.Atraso * 10));
                buffer.Add(Convert.ToInt16(gi.Tempo * 100));
            }

            // The loop runs capacity minus Count times. With 3 entries and a capacity of 6 it adds
            // 3 padding entries. When Count is at or above capacity it adds none, and the buffer
            // holds every table entry.
            for (var i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Padding entries come from a default-constructed GearRampItem, so they carry its
                // initial Atraso and Tempo values, scaled the same way as real entries.
                gi = new GearRampItem();
                buffer.Add(Convert.ToInt16(gi.Atraso * 10));
                buffer.Add(Convert.ToInt16(gi.Tempo * 100));
            }

            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit pro nitro block that uses only bits 0 to 3. The enable flag comes first,
        /// then a two-bit start mode, highest bit first, then the output polarity.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            var mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            flags.Set(1, mode[1]);
            flags.Set(2, mode[0]);

            // Only Invertida sets bit 3. Any other output mode leaves it false.
            flags.Set(3,
                Ajuste.Config.ProNitroFlags.OutputMode ==
                ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            // Bits 4 to 15 stay false, and the byte form comes from BitMisc.FromReverseBitArray as
            // in the other blocks.
            var bytes = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytes);
            return buffer;
        }

        #endregion
    }
}
