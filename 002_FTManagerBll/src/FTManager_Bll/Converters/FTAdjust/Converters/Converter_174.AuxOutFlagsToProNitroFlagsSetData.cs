/*
 * Decodes raw configuration buffers into the shared Ajuste.Config object: auxiliary output flags,
 * alert enables, alert actions and thresholds, alert outputs, wheel flags, gear ramps and pro
 * nitro flags. Each method rebuilds only its own part of that configuration. Flag buffers are
 * turned into a BitArray with ToReverseBitArray, and bits are read by index from the array it
 * returns. A single bit becomes a bool, or a two-valued enum through a 0/1 cast. Fields of two or
 * three bits are packed into a number and parsed into an enum. Numeric blocks are read as
 * consecutive 16-bit values through an offset shared by reference, so the order of the reads fixes
 * the buffer layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {

        /// <summary>
        /// Unpacks a 64-bit flag block into AuxOutFlags. In every multi-bit field, the lowest bit
        /// index is the most significant bit of the value.
        /// </summary>
        void AuxOutFlags_SetData(ByteArray buffer)
        {
            // The whole buffer is converted, so all indices below address the array returned here.
            BitArray bA = buffer.ToArray().ToReverseBitArray();
            // The size is checked before any property is written, so a short buffer throws and
            // leaves AuxOutFlags unchanged. 64 is one past the highest index read, which is 63.
            if (bA.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bya = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit of the byte. Listing
            // bA[1] first makes bA[0] the high bit: bA[0] set and bA[1] clear gives 2, and both
            // set gives 3, so the value ranges from 0 to 3.
            BitArray ba = new BitArray(new bool[] { bA.Get(1), bA.Get(0) }); ba.CopyTo(bya, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)bya[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bA[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bA[3];

            bya = new byte[1];
            // Bits 4 and 5 use the same packing as bits 0 and 1, with bit 4 as the high bit.
            ba = new BitArray(new bool[] { bA.Get(5), bA.Get(4) }); ba.CopyTo(bya, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)bya[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bA[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bA[7];

            bya = new byte[1];
            ba = new BitArray(new bool[] { bA.Get(9), bA.Get(8) }); ba.CopyTo(bya, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)bya[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bA[10];

            bya = new byte[1];
            // Bits 11 and 12 use the same packing, with bit 11 as the high bit.
            ba = new BitArray(new bool[] { bA.Get(12), bA.Get(11) }); ba.CopyTo(bya, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)bya[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bA[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bA[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bA[15];

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bA[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bA[17];

            bya = new byte[1];
            // Three bits give a value from 0 to 7, with bA[18] worth 4, bA[19] worth 2 and bA[20]
            // worth 1. For example, 18 and 20 set with 19 clear gives 5.
            ba = new BitArray(new bool[] { bA.Get(20), bA.Get(19), bA.Get(18) }); ba.CopyTo(bya, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)bya[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bA[21];
            // A single bit selects one of two enum values: set casts to 1 and clear casts to 0.
            // The other single-bit enums below follow the same rule.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bA[22] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bA[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(bA[24] ? 1 : 0);

            bya = new byte[1];
            // Bits 25 to 27 use the same three-bit packing, with bA[25] worth 4.
            ba = new BitArray(new bool[] { bA.Get(27), bA.Get(26), bA.Get(25) }); ba.CopyTo(bya, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)bya[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bA[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bA[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bA[30];

            // Bits 31 to 39 are plain on/off switches copied one to one.
            Ajuste.Config.AuxOutFlags.MapOut_EN = bA[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bA[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bA[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bA[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bA[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bA[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bA[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bA[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bA[39];

            bya = new byte[1];
            // Bits 40 to 42 form another three-bit value, with bit 40 as the high bit.
            ba = new BitArray(new bool[] { bA.Get(42), bA.Get(41), bA.Get(40) }); ba.CopyTo(bya, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)bya[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bA[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bA[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bA[45];
            bya = new byte[1];
            // Bits 46/47 and 48/49 form two separate two-bit modes, each with its lower index as
            // the high bit.
            ba = new BitArray(new bool[] { bA.Get(47), bA.Get(46) }); ba.CopyTo(bya, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)bya[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            bya = new byte[1];
            ba = new BitArray(new bool[] { bA.Get(49), bA.Get(48) }); ba.CopyTo(bya, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)bya[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bA[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bA[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(bA[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bA[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bA[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bA[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bA[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bA[57];

            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bA[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(bA[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bA[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bA[61];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bA[62];
            // Bit 63 is the last bit read, and it is the highest index the size check guarantees.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(bA[63] ? 1 : 0);
        }

        /// <summary>
        /// Reads three consecutive regions of one buffer: alert enable bits, three-bit alert action
        /// codes, then twelve 16-bit thresholds. The single offset ofs carries the position from
        /// one region to the next.
        /// </summary>
        void AlertasFlags_SetData(ByteArray buffer)
        {
            // ofs starts at the buffer start. Every read below receives it by reference, so moving
            // or removing a read shifts every field after it.
            int ofs = 0;
            // The enable block is AlertEnabledFlagsType.SIZE_BYTES long. Bits 0 to 30 map to
            // alerts in a fixed order that AlertOutputFlags_SetData repeats.
            BitArray bA = buffer.SubArrayFromRefIdx(ref ofs, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bA[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bA[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bA[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bA[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bA[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bA[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bA[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bA[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bA[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bA[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bA[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bA[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bA[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bA[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bA[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bA[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = bA[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = bA[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = bA[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = bA[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = bA[20];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor = bA[21];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor = bA[22];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor = bA[23];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor = bA[24];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor = bA[25];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor = bA[26];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor = bA[27];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError = bA[28];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError = bA[29];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError = bA[30];

            // The action block follows the enable block directly. Each alert takes three
            // consecutive bits.
            bA = buffer.SubArrayFromRefIdx(ref ofs, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // The bits are listed highest index first, the same order that the byte-packed enum
            // fields use.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { bA[2], bA[1], bA[0] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { bA[5], bA[4], bA[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { bA[8], bA[7], bA[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { bA[11], bA[10], bA[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { bA[14], bA[13], bA[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { bA[17], bA[16], bA[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { bA[20], bA[19], bA[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { bA[23], bA[22], bA[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { bA[26], bA[25], bA[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { bA[29], bA[28], bA[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // Bits 30 and 31 are not read, and this group starts at 32. Bits 62 and 63 are skipped
            // the same way before bit 64. Each 32-bit span therefore holds ten three-bit groups.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { bA[34], bA[33], bA[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { bA[37], bA[36], bA[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { bA[40], bA[39], bA[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { bA[43], bA[42], bA[41] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { bA[46], bA[45], bA[44] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[] { bA[49], bA[48], bA[47] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = new bool[] { bA[52], bA[51], bA[50] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = new bool[] { bA[55], bA[54], bA[53] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = new bool[] { bA[58], bA[57], bA[56] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = new bool[] { bA[61], bA[60], bA[59] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // The last group reads bits 64 to 66, so this block must convert to at least 67 bits.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = new bool[] { bA[66], bA[65], bA[64] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // The thresholds follow the action block, read in this exact order. ExcessRPM takes
            // the raw value unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref ofs);
            // Tenths: a raw value of 855 gives 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref ofs)) * 0.1;
            // Thousandths: a raw value of 4500 gives 4.5. The other pressure thresholds below use
            // the same scale.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref ofs)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref ofs);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref ofs)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref ofs)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref ofs)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref ofs)) * 0.001;
            // Tenths, like the injector value: a raw value of 1050 gives 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref ofs)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref ofs)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref ofs)) * 0.001;
            // This is an integer multiply, so a raw value of 120 gives 120000. The largest short,
            // 32767, gives 32,767,000, which still fits in an int.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref ofs) * 1000;
        }

        /// <summary>
        /// Reads one enable-style block of AlertOutputEnableFlagsType.SIZE_BYTES bytes. Bits 0 to
        /// 30 map to alerts in the same order as AlertEnabledFlags. There is no size check here;
        /// the BitArray indexer throws ArgumentOutOfRangeException for an index past Count.
        /// </summary>
        void AlertOutputFlags_SetData(ByteArray buffer)
        {
            int ofs = 0;
            BitArray bA = buffer.SubArrayFromRefIdx(ref ofs, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = bA[0];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = bA[1];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = bA[2];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = bA[3];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = bA[4];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = bA[5];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = bA[6];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = bA[7];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = bA[8];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = bA[9];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = bA[10];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = bA[11];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = bA[12];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = bA[13];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = bA[14];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = bA[15];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = bA[16];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = bA[17];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = bA[18];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = bA[19];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = bA[20];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor = bA[21];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor = bA[22];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor = bA[23];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor = bA[24];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor = bA[25];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor = bA[26];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor = bA[27];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError = bA[28];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError = bA[29];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError = bA[30];
        }

        /// <summary>
        /// Unpacks the wheel and traction flags from a 16-bit block.
        /// </summary>
        void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray bA = buffer.ToArray().ToReverseBitArray();
            // The check comes before any write. Only bits 0 to 5 and 8 to 13 are read below; bits
            // 6, 7, 14 and 15 are ignored.
            if (bA.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each tire type is one bit: set casts to 1 and clear casts to 0.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)(bA[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)(bA[1] ? 1 : 0);
            byte[] flgs = new byte[1];
            // These two bits pack to a value from 0 to 3, with bA[2] as the high bit. For example,
            // only bit 2 set gives 2.
            BitArray ba = new BitArray(new bool[] { bA.Get(3), bA.Get(2) }); ba.CopyTo(flgs, 0);

            Ajuste.Config.WheelFlags.TractionType = ((int)flgs[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bA[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)(bA[5] ? 1 : 0);
            // The front source uses bits 8 to 10 and the rear source uses bits 11 to 13. Both are
            // passed to BitMisc.BitsToInt highest index first, the same order as the byte-packed
            // fields.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { bA.Get(10), bA.Get(9), bA.Get(8) }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { bA.Get(13), bA.Get(12), bA.Get(11) }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }
        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of 16-bit values, one pair per
        /// entry, starting at the buffer start.
        /// </summary>
        void GearRamps_SetData(ByteArray buffer)
        {
            int ofs = 0;
            // Clearing first drops entries from any earlier load, so afterwards the table holds
            // only the keys added by the loop below.
            Ajuste.Config.GearRamps.Table.Clear();
            // The buffer must hold GEARRAMPTABLECAPACITY pairs of values, which is two shorts per
            // entry.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem grp = new GearRampItem();
                // Atraso is stored in tenths: a raw value of 25 gives 2.5.
                grp.Atraso = Convert.ToDouble(buffer.ToShort(ref ofs)) / 10.0;
                // Tempo is stored in hundredths: a raw value of 150 gives 1.5.
                grp.Tempo = Convert.ToDouble(buffer.ToShort(ref ofs)) / 100.0;
                // The loop index is the key, so entries are numbered from 0 to
                // GEARRAMPTABLECAPACITY minus 1 in buffer order.
                Ajuste.Config.GearRamps.Table.Add(i, grp);
            }
        }
        /// <summary>
        /// Unpacks the pro nitro settings from the low bits of a 16-bit block.
        /// </summary>
        void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bA = buffer.ToArray().ToReverseBitArray();
            // At least 16 bits are required, although only bits 0 to 3 are read.
            if (bA.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bA[0];

            byte[] flgs = new byte[1];
            // Bits 1 and 2 pack to a value from 0 to 3, with bA[1] as the high bit.
            BitArray ba = new BitArray(new bool[] { bA.Get(2), bA.Get(1) }); ba.CopyTo(flgs, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)flgs[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            // Get(3) reads the same bit as bA[3]. A set bit casts to output mode 1, and a clear
            // bit casts to 0.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroOutputModeEnum)(bA.Get(3) ? 1 : 0);
        }
    }
}
