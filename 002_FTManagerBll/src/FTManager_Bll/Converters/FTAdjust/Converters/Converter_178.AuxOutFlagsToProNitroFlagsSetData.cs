/*
 * Decodes raw configuration buffers and writes the results straight into Ajuste.Config, with one
 * private method per block: auxiliary outputs, alert flags and thresholds, alert outputs, wheels,
 * gear ramps and ProNitro. The flag methods turn their buffer into a bit array with
 * ToReverseBitArray and read each field at a fixed bit index. Multi-bit enum fields are rebuilt by
 * listing their bits from the highest index down to the lowest, which makes the lowest-indexed bit
 * the most significant. The alert and gear ramp methods instead keep a local byte cursor, idx, and
 * pass it by ref to every read, so sub-blocks and 16-bit values are consumed in the order the
 * statements appear.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Class responsável por converter o ajuste
    /// </summary>
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Maps 64 consecutive bits onto the AuxOutFlags members. Single bits become booleans, and
        /// groups of two or three bits become enum values.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();
            // Fewer than 64 bits throws before any assignment runs, so a short buffer leaves
            // AuxOutFlags unchanged. Bits past index 63 are never read.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var tmp = new byte[1];
            // BitArray places the first array element in bit 0 of the byte. Listing bits[1] before
            // bits[0] therefore gives value = bits[1] + 2*bits[0]. For example, bits[0]=true and
            // bits[1]=false produce 2.
            var b = new BitArray(new[] { bits.Get(1), bits.Get(0) });
            b.CopyTo(tmp, 0);
            // The raw number goes through TryParseEnum instead of a direct cast, and the
            // property's current value is passed in alongside it.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)tmp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];
            // A fresh one-byte buffer is used for every group, so no bits from the previous group
            // are carried into this value.
            tmp = new byte[1];
            b = new BitArray(new[] { bits.Get(5), bits.Get(4) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)tmp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];
            tmp = new byte[1];
            b = new BitArray(new[] { bits.Get(9), bits.Get(8) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)tmp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];
            tmp = new byte[1];
            b = new BitArray(new[] { bits.Get(12), bits.Get(11) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)tmp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];
            tmp = new byte[1];
            // Three-bit group for bits 18 to 20, with value = bits[20] + 2*bits[19] + 4*bits[18].
            // For example, bits 18, 19 and 20 set to 1, 0, 1 give 4 + 0 + 1 = 5.
            b = new BitArray(new[] { bits.Get(20), bits.Get(19), bits.Get(18) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)tmp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // Single-bit enums are cast straight from 0 or 1 and do not go through TryParseEnum.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);
            tmp = new byte[1];
            b = new BitArray(new[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)tmp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];
            tmp = new byte[1];
            // Gear detection mode uses bits 40 to 42, with bit 40 as the most significant.
            b = new BitArray(new[] { bits.Get(42), bits.Get(41), bits.Get(40) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)tmp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];
            tmp = new byte[1];
            // Two adjacent two-bit modes follow: bits 46 to 47 for the retard mode, then bits 48
            // to 49 for the rev limiter mode.
            b = new BitArray(new[] { bits.Get(47), bits.Get(46) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)tmp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            tmp = new byte[1];
            b = new BitArray(new[] { bits.Get(49), bits.Get(48) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)tmp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            // GearChangeOutMode reuses ShiftAlertModeEnum, the same type ShiftAlertMode uses at
            // bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(bits[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(bits[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Bit 63 is the last bit read by this method.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);

        }
        /// <summary>
        /// Reads three consecutive parts of one buffer: the enabled flags, the per-alert action
        /// codes, and then a run of 16-bit threshold values. idx is advanced through all three, so
        /// their order here must match the buffer layout.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            int idx = 0;
            // The first AlertEnabledFlagsType.SIZE_BYTES bytes are taken through the shared
            // cursor. Unlike the AuxOut and wheel methods, this method makes no bit-count check.
            var bits = buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // Enabled flags sit at bits 0 to 30 in a fixed alert order. Bit 31 is not read.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bits[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bits[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bits[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bits[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bits[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bits[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bits[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bits[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bits[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bits[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bits[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bits[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bits[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bits[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bits[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bits[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = bits[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = bits[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = bits[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = bits[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = bits[20];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor = bits[21];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor = bits[22];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor = bits[23];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor = bits[24];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor = bits[25];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor = bits[26];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor = bits[27];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError = bits[28];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError = bits[29];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError = bits[30];

            // The next AlertActionsFlagsType.SIZE_BYTES bytes start where the enabled-flags slice
            // ended.
            bits = buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // Each action is a three-bit code, with the lowest index as the most significant bit.
            // For example, bits 0, 1 and 2 set to 0, 1, 1 give 0*4 + 1*2 + 1 = 3, which is then
            // handed to TryParseEnum.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { bits.Get(2), bits.Get(1), bits.Get(0) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { bits.Get(5), bits.Get(4), bits.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { bits.Get(8), bits.Get(7), bits.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { bits.Get(11), bits.Get(10), bits.Get(9) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { bits.Get(14), bits.Get(13), bits.Get(12) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { bits.Get(17), bits.Get(16), bits.Get(15) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { bits.Get(20), bits.Get(19), bits.Get(18) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { bits.Get(23), bits.Get(22), bits.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { bits.Get(26), bits.Get(25), bits.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { bits.Get(29), bits.Get(28), bits.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // The first ten codes fill bits 0 to 29. Bits 30 and 31 are skipped, and the next
            // group starts at bit 32.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] { bits.Get(34), bits.Get(33), bits.Get(32) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] { bits.Get(37), bits.Get(36), bits.Get(35) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[] { bits.Get(40), bits.Get(39), bits.Get(38) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new[] { bits.Get(43), bits.Get(42), bits.Get(41) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new[] { bits.Get(46), bits.Get(45), bits.Get(44) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new[] { bits.Get(49), bits.Get(48), bits.Get(47) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = new[] { bits.Get(52), bits.Get(51), bits.Get(50) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = new[] { bits.Get(55), bits.Get(54), bits.Get(53) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = new[] { bits.Get(58), bits.Get(57), bits.Get(56) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = new[] { bits.Get(61), bits.Get(60), bits.Get(59) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // The same skip repeats: bits 62 and 63 are not read, and the last code uses bits 64
            // to 66.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = new[] { bits.Get(66), bits.Get(65), bits.Get(64) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            //valores
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Raw counts are scaled to doubles. For example, a raw 905 times 0.1 gives 90.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // Pressure fields use a 0.001 factor, so a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // HighEngineTemp uses the 0.1 factor, not the 0.001 factor that the pressures around
            // it use.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // Here the multiplication is done in int, not double. A raw 150 becomes 150000, and
            // even the largest short, 32767, stays within int range (32767000).
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref idx) * 1000;
        }
        /// <summary>
        /// Fills AlertOutputFlags from the leading AlertOutputEnableFlagsType.SIZE_BYTES bytes of
        /// the buffer.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Any bytes after that slice are left unread.
            var bits = buffer.SubArrayFromRefIdx(ref idx, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // The bit order matches the enabled-flags block: alerts occupy bits 0 to 30 in the
            // same sequence, and bit 31 is not read.
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = bits[0];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = bits[1];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = bits[2];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = bits[3];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = bits[4];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = bits[5];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = bits[6];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = bits[7];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = bits[8];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = bits[9];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = bits[10];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = bits[11];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = bits[12];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = bits[13];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = bits[14];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = bits[15];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = bits[16];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = bits[17];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = bits[18];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = bits[19];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = bits[20];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor = bits[21];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor = bits[22];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor = bits[23];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor = bits[24];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor = bits[25];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor = bits[26];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor = bits[27];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError = bits[28];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError = bits[29];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError = bits[30];
        }

        /// <summary>
        /// Decodes the 16-bit wheel block: tire types, traction type, driveshaft settings and the
        /// front and rear data sources.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();
            // Fewer than 16 bits throws before anything is assigned. Bits 6, 7, 14 and 15 are
            // never read.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A tire type takes one bit and is cast directly, so 0 or 1 is the only value it can
            // hold.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[1] ? 1 : 0);
            var tmp = new byte[1];
            // Traction type is value = bits[3] + 2*bits[2]. For example, bit 2 set and bit 3 clear
            // gives 2.
            var b = new BitArray(new[] { bits.Get(3), bits.Get(2) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)tmp[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[5] ? 1 : 0);
            // The data sources are built with BitsToInt rather than the BitArray and CopyTo steps,
            // but they are listed the same way, highest index first: front uses bits 8 to 10 and
            // rear uses bits 11 to 13.
            Ajuste.Config.WheelFlags.FrontDataSource = (new[] { bits.Get(10), bits.Get(9), bits.Get(8) }).BitsToInt()
                .TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = (new[] { bits.Get(13), bits.Get(12), bits.Get(11) }).BitsToInt()
                .TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of 16-bit values. Each entry
        /// consumes two shorts, so the buffer is read for 4 bytes per GEARRAMPTABLECAPACITY entry.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Clear runs before the loop, so the entries added below replace whatever the table
            // held before.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int index = 0; index < GearRampTable.GEARRAMPTABLECAPACITY; index++)
            {
                var item = new GearRampItem();
                // Atraso is divided by 10 and Tempo by 100. For example, raw values 35 and 250
                // give 3.5 and 2.5.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100;
                // Entries are keyed by their position, from 0 up to GEARRAMPTABLECAPACITY - 1, in
                // buffer order.
                Ajuste.Config.GearRamps.Table.Add(index, item);
            }
        }

        /// <summary>
        /// Decodes the ProNitro block, which has one enable bit, a two-bit start mode and a one-bit
        /// output mode.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();
            // At least 16 bits are required, although only bits 0 to 3 are read.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bits[0];
            var tmp = new byte[1];
            // Start mode is value = bits[2] + 2*bits[1]. For example, both bits set gives 3.
            var b = new BitArray(new[] { bits.Get(2), bits.Get(1) });
            b.CopyTo(tmp, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)tmp[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            // OutputMode is cast directly from bit 3, without TryParseEnum.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bits.Get(3) ? 1 : 0);
        }
    }
}
