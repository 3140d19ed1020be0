/*
 * Decodes packed configuration blocks from byte buffers into the settings held in Ajuste.Config:
 * auxiliary output flags, alert enables, alert actions and thresholds, alert outputs, wheel flags,
 * gear ramps and pro nitro flags. Each method takes one ByteArray and works in one of two ways.
 * The flag blocks are turned into a bit array with ToReverseBitArray and read by fixed index,
 * while the alert thresholds and gear ramps are read as consecutive shorts through a cursor passed
 * by reference. Multi-bit fields are rebuilt by listing their bits from highest index to lowest,
 * so the lowest-index bit of a field is its most significant bit. The methods do not call one
 * another and share only the Ajuste.Config object they write into.
 */
#region

using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;
using ProNitroFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        /// <summary>
        /// Reads a 64-bit auxiliary output block and writes every AuxOutFlags property from it.
        /// Single bits become booleans or two-valued enum casts, and two- or three-bit groups
        /// become enum values through TryParseEnum.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var bitArr = buffer.ToArray().ToReverseBitArray();
            // Indexes up to 63 are read below, so a shorter bit array is rejected here, before any
            // property has been changed.
            if (bitArr.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // BitArray built from a bool array puts element 0 in the lowest bit, and CopyTo packs
            // it into the byte. Here bitArr[1] is therefore bit 0 and bitArr[0] is bit 1. For
            // example, bitArr[0] = true and bitArr[1] = false give aux[0] = 2.
            var aux = new byte[1];
            new BitArray(new[] { bitArr[1], bitArr[0] }).CopyTo(aux, 0);

            // The current EletroMode_1 is passed as the second argument alongside the decoded
            // byte. This same pattern is used for every enum field decoded through aux.
            Ajuste.Config.AuxOutFlags.EletroMode_1 =
                Extensions.TryParseEnum<EletroOnModeEnum>(aux[0], Ajuste.Config.AuxOutFlags.EletroMode_1);

            // Bits 2 and 3 complete the first group of four, and the second group (bits 4 to 7)
            // repeats the same layout for the _2 properties.
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitArr[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitArr[3];

            aux = new byte[1];
            new BitArray(new[] { bitArr[5], bitArr[4] }).CopyTo(aux, 0);

            Ajuste.Config.AuxOutFlags.EletroMode_2 =
                Extensions.TryParseEnum<EletroOnModeEnum>(aux[0], Ajuste.Config.AuxOutFlags.EletroMode_2);

            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitArr[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitArr[7];

            aux = new byte[1];
            // FuelPumpMode uses bit 8 as its high bit and bit 9 as its low bit, so both set gives
            // 3.
            new BitArray(new[] { bitArr[9], bitArr[8] }).CopyTo(aux, 0);

            Ajuste.Config.AuxOutFlags.FuelPumpMode =
                Extensions.TryParseEnum<FuelPumpModeEnum>(aux[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);

            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitArr[10];

            aux = new byte[1];
            // AC_Actuation takes bits 11 (high) and 12 (low). Bit 10, read just above, is a single
            // shift-output flag between the two fields.
            new BitArray(new[] { bitArr[12], bitArr[11] }).CopyTo(aux, 0);

            Ajuste.Config.AuxOutFlags.AC_Actuation =
                Extensions.TryParseEnum<AC_ActuationEnum>(aux[0], Ajuste.Config.AuxOutFlags.AC_Actuation);

            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitArr[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitArr[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitArr[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitArr[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitArr[17];

            aux = new byte[1];
            // A three-bit field. bitArr[20] lands in bit 0, bitArr[19] in bit 1 and bitArr[18] in
            // bit 2. With 18 and 20 set and 19 clear, aux[0] = 4 + 1 = 5.
            new BitArray(new[] { bitArr[20], bitArr[19], bitArr[18] }).CopyTo(aux, 0);

            Ajuste.Config.AuxOutFlags.BOOST_Mode =
                Extensions.TryParseEnum<BOOST_NITRO_ModeEnum>(aux[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitArr[21];

            // A single bit is cast straight to the enum as 0 or 1, with no TryParseEnum call and
            // no fallback value.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bitArr[22] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitArr[23];

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(bitArr[24] ? 1 : 0);

            aux = new byte[1];
            // NITRO_Mode uses the same three-bit layout and enum type as BOOST_Mode, shifted to
            // bits 25 to 27.
            new BitArray(new[] { bitArr[27], bitArr[26], bitArr[25] }).CopyTo(aux, 0);

            Ajuste.Config.AuxOutFlags.NITRO_Mode =
                Extensions.TryParseEnum<BOOST_NITRO_ModeEnum>(aux[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);

            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitArr[28];

            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bitArr[29] ? 1 : 0);

            // Bits 30 to 39 are plain enable flags mapped one to one onto boolean properties.
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitArr[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = bitArr[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitArr[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitArr[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitArr[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitArr[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitArr[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitArr[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitArr[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitArr[39];

            aux = new byte[1];
            // GearDetectionMode occupies bits 40 to 42, with bit 40 as its most significant bit.
            new BitArray(new[] { bitArr[42], bitArr[41], bitArr[40] }).CopyTo(aux, 0);

            Ajuste.Config.AuxOutFlags.GearDetectionMode =
                Extensions.TryParseEnum<GearDetectionModeEnum>(aux[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitArr[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitArr[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitArr[45];

            aux = new byte[1];
            // Two adjacent two-bit fields of the same enum type follow. Bits 46 and 47 hold the
            // retard mode and bits 48 and 49 hold the rev-limiter mode, each with its lower index
            // as the high bit.
            new BitArray(new[] { bitArr[47], bitArr[46] }).CopyTo(aux, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode =
                Extensions.TryParseEnum<SpeedDetectionMondeEnum>(aux[0],
                    Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            aux = new byte[1];
            new BitArray(new[] { bitArr[49], bitArr[48] }).CopyTo(aux, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode =
                Extensions.TryParseEnum<SpeedDetectionMondeEnum>(aux[0],
                    Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitArr[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bitArr[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(bitArr[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitArr[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitArr[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitArr[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitArr[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitArr[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitArr[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(bitArr[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitArr[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitArr[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitArr[62];
            // Bit 63 is the last index read, which is why the length check above requires at least
            // 64 bits.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(bitArr[63] ? 1 : 0);
        }

        /// <summary>
        /// Decodes the alert configuration: an enable-flag block, then an action block of three-bit
        /// codes, then eleven thresholds read as shorts. All three parts share one cursor, so they
        /// must be read in exactly this order.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // startIdx is passed by reference to every read in this method, so each read begins
            // from the position the previous read left behind. Reordering any call shifts every
            // field read after it.
            var startIdx = 0;

            // The first block is SIZE_BYTES of AlertEnabledFlagsType long. Bits 0 to 30 map one to
            // one onto the enable flags.
            var bitArr = buffer.SubArrayFromRefIdx(ref startIdx, Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES)
                .ToArray().ToReverseBitArray();

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bitArr[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bitArr[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bitArr[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bitArr[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bitArr[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bitArr[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bitArr[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bitArr[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bitArr[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bitArr[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bitArr[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bitArr[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bitArr[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bitArr[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bitArr[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bitArr[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = bitArr[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = bitArr[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = bitArr[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = bitArr[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = bitArr[20];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor = bitArr[21];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor = bitArr[22];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor = bitArr[23];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor = bitArr[24];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor = bitArr[25];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor = bitArr[26];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor = bitArr[27];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError = bitArr[28];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError = bitArr[29];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError = bitArr[30];


            // The action block holds one three-bit code per alert. Each code is listed from the
            // highest index to the lowest, in the same descending order used for the BitArray
            // fields elsewhere in this file.
            bitArr = buffer.SubArrayFromRefIdx(ref startIdx, Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES)
                .ToArray().ToReverseBitArray();

            // ExcessRPM takes bits 0 to 2 and InjectionOpen takes bits 3 to 5. Each later alert
            // steps on by three bits, up to InjectorsFail at bits 27 to 29.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM =
                new[] { bitArr[2], bitArr[1], bitArr[0] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen =
                new[] { bitArr[5], bitArr[4], bitArr[3] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM =
                new[] { bitArr[8], bitArr[7], bitArr[6] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP =
                new[] { bitArr[11], bitArr[10], bitArr[9] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress =
                new[] { bitArr[14], bitArr[13], bitArr[12] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress =
                new[] { bitArr[17], bitArr[16], bitArr[15] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress =
                new[] { bitArr[20], bitArr[19], bitArr[18] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp =
                new[] { bitArr[23], bitArr[22], bitArr[21] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress =
                new[] { bitArr[26], bitArr[25], bitArr[24] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail =
                new[] { bitArr[29], bitArr[28], bitArr[27] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // Bits 30 and 31 are not read. EGT_HI starts at bit 32, so each run of 32 bits carries
            // ten three-bit codes.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI =
                new[] { bitArr[34], bitArr[33], bitArr[32] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO =
                new[] { bitArr[37], bitArr[36], bitArr[35] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit =
                new[] { bitArr[40], bitArr[39], bitArr[38] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress =
                new[] { bitArr[43], bitArr[42], bitArr[41] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor =
                new[] { bitArr[46], bitArr[45], bitArr[44] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError =
                new[] { bitArr[49], bitArr[48], bitArr[47] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed =
                new[] { bitArr[52], bitArr[51], bitArr[50] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost =
                new[] { bitArr[55], bitArr[54], bitArr[53] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat =
                new[] { bitArr[58], bitArr[57], bitArr[56] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature =
                new[] { bitArr[61], bitArr[60], bitArr[59] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // Bits 62 and 63 are skipped in the same way, and InjectorDriver is the only code read
            // from the third run of 32 bits, at bits 64 to 66.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver =
                new[] { bitArr[66], bitArr[65], bitArr[64] }
                    .TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // The thresholds follow the flag blocks as consecutive shorts. ExcessRPM and
            // MinOilPressRPM_RPM are stored unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref startIdx);
            // Stored in tenths. A raw value of 850 becomes 85.0.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
            // Pressures are stored in thousandths. A raw value of 3500 becomes 3.5. The same
            // factor applies to the map, oil, fuel and differential fuel pressure fields below.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press =
                Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref startIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
            // The engine temperature uses tenths, so a raw value of 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
            // This is an integer multiplication rather than a double scaling: a raw value of 150
            // becomes 150000. Even the largest short, 32767, gives 32767000, which still fits in
            // an int.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref startIdx) * 1000;
        }

        /// <summary>
        /// Reads one flag block whose bit layout matches the enable block in AlertasFlags_SetData.
        /// Bits 0 to 30 go to the same-named properties of AlertOutputFlags.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            var startIdx = 0;

            // Only one block is read here, so the value startIdx holds afterwards is not used.
            var bitArr = buffer.SubArrayFromRefIdx(ref startIdx, Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BYTES)
                .ToArray().ToReverseBitArray();

            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = bitArr[0];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = bitArr[1];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = bitArr[2];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = bitArr[3];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = bitArr[4];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = bitArr[5];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = bitArr[6];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = bitArr[7];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = bitArr[8];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = bitArr[9];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = bitArr[10];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = bitArr[11];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = bitArr[12];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = bitArr[13];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = bitArr[14];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = bitArr[15];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = bitArr[16];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = bitArr[17];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = bitArr[18];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = bitArr[19];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = bitArr[20];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor = bitArr[21];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor = bitArr[22];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor = bitArr[23];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor = bitArr[24];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor = bitArr[25];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor = bitArr[26];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor = bitArr[27];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError = bitArr[28];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError = bitArr[29];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError = bitArr[30];
        }

        /// <summary>
        /// Decodes the wheel and speed-source settings from a 16-bit block. Bits 6, 7, 14 and 15
        /// are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bitArr = buffer.ToArray().ToReverseBitArray();
            // Index 13 is the highest one read, and the check rejects anything shorter than 16
            // bits before any property is written.
            if (bitArr.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)(bitArr[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)(bitArr[1] ? 1 : 0);

            var aux = new byte[1];
            // TractionType takes bit 2 as its high bit and bit 3 as its low bit. For example, only
            // bit 2 set gives 2.
            new BitArray(new[] { bitArr[3], bitArr[2] }).CopyTo(aux, 0);

            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum<TractionTypeEnum>(aux[0], Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitArr[4];

            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)(bitArr[5] ? 1 : 0);

            // The three source bits are passed to BitMisc.BitsToInt in descending index order,
            // matching the BitArray fields above. Front uses bits 8 to 10 and rear uses bits 11 to
            // 13.
            Ajuste.Config.WheelFlags.FrontDataSource = 
                Extensions.TryParseEnum<SpeedSourceTypeEnum>(BitMisc.BitsToInt(new[] { bitArr[10], bitArr[9], bitArr[8] }),
                    Ajuste.Config.WheelFlags.FrontDataSource);

            Ajuste.Config.WheelFlags.RearDataSource =
                Extensions.TryParseEnum<SpeedSourceTypeEnum>(BitMisc.BitsToInt(new[] { bitArr[13], bitArr[12], bitArr[11] }),
                    Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of shorts.
        /// Each pair is a delay followed by a time, read through one shared cursor.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            var startIndex = 0;

            // The table is emptied first, so the keys 0 upward are added to an empty table. If a
            // read fails partway through, the table keeps only the entries added so far.
            Ajuste.Config.GearRamps.Table.Clear();

            for (var i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                // Atraso is read in tenths and Tempo in hundredths, in that order within each
                // pair. Raw values 25 and 150 give Atraso 2.5 and Tempo 1.5.
                var item = new GearRampItem
                {
                    Atraso = Convert.ToDouble(buffer.ToShort(ref startIndex)) / 10,
                    Tempo = Convert.ToDouble(buffer.ToShort(ref startIndex)) / 100
                };

                // The loop index is the key, so entry i always comes from the i-th pair in the
                // buffer.
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Decodes the pro nitro settings from a 16-bit block, of which only bits 0 to 3 are read.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bitArr = buffer.ToArray().ToReverseBitArray();
            // The block must supply at least 16 bits even though only four are used.
            if (bitArr.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bitArr[0];

            var aux = new byte[1];
            // StartMode uses bit 1 as its high bit and bit 2 as its low bit. Bit 1 set with bit 2
            // clear gives 2.
            new BitArray(new[] { bitArr[2], bitArr[1] }).CopyTo(aux, 0);

            Ajuste.Config.ProNitroFlags.StartMode =
                Extensions.TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(aux[0], Ajuste.Config.ProNitroFlags.StartMode);

            // OutputMode is a direct 0-or-1 cast from bit 3, with no fallback value.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bitArr[3] ? 1 : 0);
        }
    }
}
