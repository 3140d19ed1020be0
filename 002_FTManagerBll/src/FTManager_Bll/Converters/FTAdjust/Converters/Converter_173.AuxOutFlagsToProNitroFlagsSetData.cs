/*
 * Decodes raw configuration buffers into the settings held on Ajuste.Config, one private method
 * per block: auxiliary output flags, alert flags and thresholds, alert output flags, wheel flags,
 * gear ramps and pro nitro flags. Each method turns its bytes into a BitArray with
 * BitMisc.ToReverseBitArray, copies single bits straight into boolean or two-valued enum
 * properties, and assembles two- or three-bit groups into small integers for enum properties. The
 * alert and gear ramp methods also read 16-bit values through an index passed by reference and
 * scale them into engineering units. The methods share only Ajuste.Config; none calls another, and
 * each overwrites the properties it decodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Aux Out Flags
    /// </summary>
    public partial class Converter_173 : IConverter
    {

        #region Métodos Privados

        /// <summary>
        /// Reads 64 flag bits from the buffer into Ajuste.Config.AuxOutFlags; the bit comments
        /// below count from one, so a comment such as Bit 11 refers to index 10.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any property is assigned, so a buffer giving fewer than
            // 64 bits throws and leaves AuxOutFlags unchanged.
            if (ba.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1-2
            byte[] arrTemp = new byte[1];
            // BitArray.CopyTo into a byte array puts element 0 in the least significant bit, so
            // the lower index here becomes the high bit: ba[0] set and ba[1] clear gives {false,
            // true}, which is byte value 2.
            var bits = new BitArray(new bool[] { ba.Get(1), ba.Get(0) }); // bit 1,0
            bits.CopyTo(arrTemp, 0);
            // The decoded number is passed to Extensions.TryParseEnum together with the property's
            // current value.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            // Bits 3-4
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = ba.Get(2);
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = ba.Get(3);

            // Bits 5-6
            arrTemp = new byte[1];
            // Same two-bit layout as EletroMode_1, shifted by four: index 4 is the high bit and
            // index 5 the low bit.
            bits = new BitArray(new bool[] { ba.Get(5), ba.Get(4) }); // bit 5,4
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            // Bits 7-8
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = ba.Get(6);
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = ba.Get(7);

            // Bits 9-10
            arrTemp = new byte[1];
            // Index 8 is the high bit and index 9 the low bit, giving FuelPumpMode a raw range of
            // 0 to 3.
            bits = new BitArray(new bool[] { ba.Get(9), ba.Get(8) }); // bit 9,8
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
            // Bit 11
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = ba.Get(10);
            // Bits 12-13
            arrTemp = new byte[1];
            // Indexes 11 and 12 form AC_Actuation, with index 11 as the high bit.
            bits = new BitArray(new bool[] { ba.Get(12), ba.Get(11) }); // bit 12,11
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            // Bit 14
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = ba.Get(13);
            // Bit 15
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = ba.Get(14);
            // Bit 16
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = ba.Get(15);
            // Bit 17
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = ba.Get(16);
            // Bit 18
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = ba.Get(17);

            // Bit 19-21
            arrTemp = new byte[1];
            // Three-bit group with index 18 as the high bit: only ba[18] set gives {false, false,
            // true}, which CopyTo turns into byte value 4, and ba[18] with ba[20] set gives 5.
            bits = new BitArray(new bool[] { ba.Get(20), ba.Get(19), ba.Get(18) }); // bit 20,19,18
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
            // Bit 22
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = ba.Get(21);
            // Bit 23
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)Convert.ToInt16(ba.Get(22));
            // Bit 24
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = ba.Get(23);
            // Bit 25
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)Convert.ToInt16(ba.Get(24));

            // Bit 26-28
            arrTemp = new byte[1];
            // NITRO_Mode uses the same three-bit layout as BOOST_Mode, over indexes 25 to 27 with
            // index 25 as the high bit.
            bits = new BitArray(new bool[] { ba.Get(27), ba.Get(26), ba.Get(25) }); // bit 27,26,25
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
            // Bit 29
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = ba.Get(28);
            // Bit 30
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)Convert.ToInt16(ba.Get(29));
            // Bit 31
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = ba.Get(30);
            // Bit 32
            Ajuste.Config.AuxOutFlags.MapOut_EN = ba.Get(31);
            // Bit 33
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = ba.Get(32);
            // Bit 34
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = ba.Get(33);
            // Bit 35
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = ba.Get(34);
            // Bit 36
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = ba.Get(35);
            // Bit 37
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = ba.Get(36);
            // Bit 38
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = ba.Get(37);
            // Bit 39
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = ba.Get(38);
            // Bit 40
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = ba.Get(39);

            // 41-43
            arrTemp = new byte[1];
            // GearDetectionMode is a three-bit value over indexes 40 to 42, so its raw range is 0
            // to 7.
            bits = new BitArray(new bool[] { ba.Get(42), ba.Get(41), ba.Get(40) }); // bit 42,41,40
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            // Bit 44
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = ba.Get(43);
            // Bit 45
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = ba.Get(44);
            // Bit 46
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = ba.Get(45);

            // Bit 47-48
            arrTemp = new byte[1];
            // Both drive shaft modes are two-bit groups, here with index 46 as the high bit.
            bits = new BitArray(new bool[] { ba.Get(47), ba.Get(46) }); // bit 47,46
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            // Bit 49-50
            arrTemp = new byte[1];
            // Indexes 48 and 49 follow directly after the retard mode, with index 48 as the high
            // bit.
            bits = new BitArray(new bool[] { ba.Get(49), ba.Get(48) }); // bit 49,48
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);


            // Bit 51
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = ba.Get(50);

            // Bit 52
            Ajuste.Config.AuxOutFlags.GearDetection_EN = ba.Get(51);
            // Bit 53
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)Convert.ToInt16(ba.Get(52));

            // Bit 54
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = ba.Get(53);

            // Bit 55
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = ba.Get(54);

            // Bit 56
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = ba.Get(55);

            // Bit 57
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = ba.Get(56);


            // Bit 58
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = ba.Get(57);
            // Bit 59
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = ba.Get(58);
            // Bit 60
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)Convert.ToInt16(ba.Get(59));
            // Bit 61
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = ba.Get(60);
            // Bit 62
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = ba.Get(61);
            // Bit 63
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = ba.Get(62);
            // Bit 64
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)Convert.ToInt16(ba.Get(63));
        }

        /// <summary>
        /// Fills Ajuste.Config.AlertasFlags from one buffer laid out as an enabled-flags block,
        /// then an actions block, then a run of 16-bit thresholds. idx is shared by every read, so
        /// the order of the statements decides which bytes each field comes from.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Índice
            int idx = 0;

            // Takes AlertEnabledFlagsType.SIZE_BYTES bytes from the start of the buffer, passing
            // idx by reference so later reads continue after this block.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            // One bit per alert from index 0 to 30; index 31 is not read.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = ba[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = ba[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = ba[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = ba[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = ba[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = ba[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = ba[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = ba[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = ba[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = ba[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = ba[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = ba[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = ba[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = ba[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = ba[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = ba[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = ba[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = ba[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = ba[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = ba[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = ba[20];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor = ba[21];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor = ba[22];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor = ba[23];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor = ba[24];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor = ba[25];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor = ba[26];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor = ba[27];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError = ba[28];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError = ba[29];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError = ba[30];

            // The actions block is taken from where the enabled block ended, and it is
            // AlertActionsFlagsType.SIZE_BYTES long.
            ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert action is three bits, listed highest index first, which matches the
            // high-bit-first order of the three-bit groups in AuxOutFlags_SetData.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[2], ba[1], ba[0] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[5], ba[4], ba[3] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[8], ba[7], ba[6] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[11], ba[10], ba[9] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[14], ba[13], ba[12] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[17], ba[16], ba[15] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[20], ba[19], ba[18] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[23], ba[22], ba[21] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[26], ba[25], ba[24] });
            // InjectorsFail takes indexes 27 to 29; indexes 30 and 31 are skipped, and the next
            // group starts at 32.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[29], ba[28], ba[27] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[34], ba[33], ba[32] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[37], ba[36], ba[35] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[40], ba[39], ba[38] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[43], ba[42], ba[41] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[46], ba[45], ba[44] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[49], ba[48], ba[47] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[52], ba[51], ba[50] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[55], ba[54], ba[53] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[58], ba[57], ba[56] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[61], ba[60], ba[59] });
            // Indexes 62 and 63 are skipped as well, so each 32-bit word holds ten three-bit
            // actions. Reading ba[66] needs at least 67 bits; with fewer, BitArray's indexer
            // throws ArgumentOutOfRangeException after the enabled flags and earlier actions have
            // already been assigned.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { ba[66], ba[65], ba[64] });

            // The thresholds follow the actions block in the same buffer, read as consecutive
            // 16-bit values through the shared idx; ExcessRPM is stored without scaling.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Scaled by 0.1, so a raw value of 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1d;
            // Pressures use a 0.001 scale: a raw 1234 becomes 1.234.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            // Temperature uses the 0.1 scale, so a raw 955 becomes 95.5.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            // Multiplied as an integer: a raw 120 becomes 120000, and the largest 16-bit value,
            // 32767, gives 32767000, which still fits in an int.
            Ajuste.Config.AlertasFlags.TurboOverspeed = Convert.ToInt32(buffer.ToShort(ref idx)) * 1000;
        }

        /// <summary>
        /// Reads one bit per alert into AlertOutputFlags, with the same order and indexes 0 to 30
        /// as the enabled flags in AlertasFlags_SetData.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            // Índice
            int idx = 0;

            // Only AlertOutputEnableFlagsType.SIZE_BYTES bytes are taken from the start of the
            // buffer; idx is not used again.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray());

            // Index 0 is ExcessRPM, as in the enabled flags; a block giving fewer than 31 bits
            // makes a later index throw, after the earlier properties have already been assigned.
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = ba[0];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = ba[1];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = ba[2];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = ba[3];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = ba[4];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = ba[5];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = ba[6];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = ba[7];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = ba[8];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = ba[9];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = ba[10];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = ba[11];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = ba[12];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = ba[13];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = ba[14];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = ba[15];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = ba[16];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = ba[17];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = ba[18];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = ba[19];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = ba[20];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor = ba[21];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor = ba[22];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor = ba[23];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor = ba[24];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor = ba[25];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor = ba[26];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor = ba[27];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError = ba[28];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError = ba[29];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError = ba[30];
        }

        /// <summary>
        /// Decodes wheel and traction settings into Ajuste.Config.WheelFlags.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Buffers giving fewer than 16 bits throw before any wheel property changes.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Convert.ToInt16 on a bool yields 0 or 1, so each wheel type enum takes only its
            // first two values.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)Convert.ToInt16(ba.Get(0));
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)Convert.ToInt16(ba.Get(1));

            byte[] arrTemp = new byte[1];
            // Index 2 is the high bit of TractionType, as in the other two-bit groups.
            var bits = new BitArray(new bool[] { ba.Get(3), ba.Get(2) }); // Bits 2-3
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.WheelFlags.TractionType);

            // Indexes 6 and 7 are not read.
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = ba.Get(4);
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)Convert.ToInt16(ba.Get(5));

            // The data sources are three-bit groups built with BitMisc.BitsToInt, listed highest
            // index first: indexes 8 to 10 for the front.
            Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { ba.Get(10), ba.Get(9), ba.Get(8) }), Ajuste.Config.WheelFlags.FrontDataSource);
            // The rear source uses indexes 11 to 13; indexes 14 and 15 are not read.
            Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { ba.Get(13), ba.Get(12), ba.Get(11) }), Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds Ajuste.Config.GearRamps.Table from consecutive pairs of 16-bit values, one pair
        /// per table row.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int idx = 0;

            // Clearing first means the table holds only the rows read from this buffer, keyed 0 up
            // to GEARRAMPTABLECAPACITY minus one.
            Ajuste.Config.GearRamps.Table.Clear();

            // Reads exactly GEARRAMPTABLECAPACITY rows, four bytes each, whatever the buffer
            // length.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem item = new GearRampItem();

                // Dividing by 10d keeps the fraction: a raw 25 becomes 2.5, not 2.
                item.Atraso = Convert.ToInt32(buffer.ToShort(ref idx)) / 10d;
                // Tempo is scaled by 100: a raw 150 becomes 1.5.
                item.Tempo = Convert.ToInt32(buffer.ToShort(ref idx)) / 100d;

                // The loop counter is the key, so rows keep the order in which they appear in the
                // buffer.
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Decodes the pro nitro enable flag, start mode and output mode into
        /// Ajuste.Config.ProNitroFlags.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Requires at least 16 bits, although only indexes 0 to 3 are read.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = ba[0];

            byte[] arrTemp = new byte[1];
            // Two-bit start mode with index 1 as the high bit: only ba[1] set gives byte value 2.
            var bits = new BitArray(new bool[] { ba.Get(2), ba.Get(1) });
            bits.CopyTo(arrTemp, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum((int)arrTemp[0], Ajuste.Config.ProNitroFlags.StartMode);

            // Index 3 becomes 0 or 1 through Convert.ToInt16 and is cast directly to the output
            // mode enum.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)Convert.ToInt16(ba.Get(3));
        }
        #endregion
    }
}
