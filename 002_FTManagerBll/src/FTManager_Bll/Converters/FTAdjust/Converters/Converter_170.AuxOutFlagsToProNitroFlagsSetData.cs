/*
 * Decodes packed configuration blocks from raw byte buffers into the matching sections of
 * Ajuste.Config: auxiliary outputs, alerts, wheels, gear ramps and pro nitro settings. The flag
 * decoders turn their buffer into a bit sequence with BitMisc.ToReverseBitArray and map fixed bit
 * positions onto boolean properties or small enum codes. Numeric settings are read as consecutive
 * shorts and scaled into engineering units. Each method overwrites its own config section in
 * place, and none of the shown methods depends on another having run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        #region AuxOutFlags

        /// <summary>
        /// Reads a 64-bit flag block and assigns every position from 0 to 63 to an AuxOutFlags
        /// property; each position feeds exactly one field, so moving a field means shifting the
        /// ones after it.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Every index below refers to a position in this converted sequence, not to a raw byte
            // and bit of the original buffer.
            var buf = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The last index read is 63, so fewer than 64 bits would fail with an index error
            // partway through, after some properties were already overwritten; checking first
            // avoids that.
            if (buf.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #region Eletroventilador 1

            // [Saída] [B1b0]
            byte[] eletroMode1Value = new byte[1];
            // A BitArray built from a bool array stores element 0 as the least significant bit, so
            // listing buf[1] first makes buf[0] the high bit: buf[0]=true, buf[1]=false gives 2,
            // and both true gives 3.
            var eletroMode1Bits = new BitArray(new[]
            {
                buf[1], buf[0]
            });
            // Copying into a one-byte array packs the two bits into a number from 0 to 3 so it can
            // be turned into an enum code.
            eletroMode1Bits.CopyTo(eletroMode1Value, 0);

            // The decoded number goes to TryParseEnum together with the property's current value,
            // and the result replaces that property.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)eletroMode1Value[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            // Single-bit switches are copied straight from their position as booleans.
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = buf[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = buf[3];

            #endregion

            #region Eletroventilador 2

            // [Saída] [B1b0]
            byte[] eletroMode2Value = new byte[1];
            // Same two-bit layout as fan 1, shifted to positions 4 and 5, with buf[4] as the high
            // bit.
            var eletroMode2Bits = new BitArray(new[]
            {
                buf[5], buf[4]
            });
            eletroMode2Bits.CopyTo(eletroMode2Value, 0);

            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)eletroMode2Value[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = buf[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = buf[7];

            #endregion

            #region Saída Bomba de Combustível
            byte[] fuelPumpModeValue = new byte[1];
            // Fuel pump mode uses positions 8 and 9, where buf[8] is the high bit, giving a code
            // from 0 to 3.
            var fuelPumpModeBits = new BitArray(new[]
            {
                buf[9], buf[8]
            });
            fuelPumpModeBits.CopyTo(fuelPumpModeValue, 0);

            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)fuelPumpModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);

            #endregion

            #region Saída de Shiftlight

            // Position 10 is a single flag, so the AC actuation field starts at 11.
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = buf[10];

            #endregion

            #region Ar Condicionado

            // [B11 e 12] [AC_ACTUATION] [2 bits]
            byte[] acActuationValue = new byte[1];
            // AC actuation spans positions 11 and 12 with buf[11] as the high bit: buf[11]=true,
            // buf[12]=true gives 3.
            var acActuationBits = new BitArray(new[]
            {
                buf[12], buf[11]
            });
            acActuationBits.CopyTo(acActuationValue, 0);

            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)acActuationValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = buf[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = buf[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = buf[15];

            #endregion

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = buf[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = buf[17];

            #region Boost

            // [B18 a B20] [BOOST_MODE] [3 bits]
            byte[] boostModeValue = new byte[1];
            // Three-bit field with the lowest position most significant: value = buf[20] +
            // 2*buf[19] + 4*buf[18], so buf[18]=false, buf[19]=true, buf[20]=true gives 3, and the
            // range is 0 to 7.
            var boostModeBits = new BitArray(new[]
            {
                buf[20], buf[19], buf[18]
            });
            boostModeBits.CopyTo(boostModeValue, 0);

            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)boostModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = buf[21];
            // A one-bit enum is mapped as set to 1 and clear to 0, so only the first two values of
            // the enum can be reached from this position.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(buf[22] ? 1 : 0);

            #endregion

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = buf[23];
            // Same bit-to-0/1 mapping used for the launch limiter mode.
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(buf[24] ? 1 : 0);

            #region Nitro

            // [B25 a B27] [NITRO_MODE] [3 bits]
            byte[] nitroModeValue = new byte[1];
            // Nitro mode repeats the boost layout at positions 25 to 27, with buf[25] worth 4,
            // buf[26] worth 2 and buf[27] worth 1.
            var nitroModeBits = new BitArray(new[]
            {
                buf[27], buf[26], buf[25]
            });
            nitroModeBits.CopyTo(nitroModeValue, 0);

            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)nitroModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = buf[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(buf[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = buf[30];

            #endregion

            Ajuste.Config.AuxOutFlags.MapOut_EN = buf[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = buf[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = buf[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = buf[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = buf[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = buf[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = buf[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = buf[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = buf[39];

            #region GearDetectionMode

            // [B40 a B42] [GEAR_DETECTION_MODE] [3 bits]
            byte[] gearDetectionModeValue = new byte[1];
            // Gear detection mode at positions 40 to 42, weighted 4, 2 and 1 in that order, giving
            // 0 to 7.
            var gearDetectionModeBits = new BitArray(new[]
            {
                buf[42], buf[41], buf[40]
            });
            gearDetectionModeBits.CopyTo(gearDetectionModeValue, 0);

            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)gearDetectionModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            #endregion

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = buf[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = buf[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = buf[45];

            #region DrivershaftTimeBasedRetardMode

            // [B46 e B47] [SPEED_DETECTION_MODE] [2 bits]
            byte[] driveShaftTimeBasedRetardModeValue = new byte[1];
            // Positions 46 and 47 form a two-bit code with buf[46] as the high bit.
            var driveShaftTimeBasedRetardModeBits = new BitArray(new[]
            {
                buf[47], buf[46]
            });
            driveShaftTimeBasedRetardModeBits.CopyTo(driveShaftTimeBasedRetardModeValue, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)driveShaftTimeBasedRetardModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            #endregion

            #region DriveShaftTimeBasedRevLimiterMode

            // [B48 e B49] [SPEED_DETECTION_MODE] [2 bits]
            byte[] driveShaftTimeBasedRevLimiterModeValue = new byte[1];
            // The rev limiter mode uses the same two-bit layout at positions 48 and 49,
            // immediately after the retard mode.
            var driveShaftTimeBasedRevLimiterModeBits = new BitArray(new[]
            {
                buf[49], buf[48]
            });
            driveShaftTimeBasedRevLimiterModeBits.CopyTo(driveShaftTimeBasedRevLimiterModeValue, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)driveShaftTimeBasedRevLimiterModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            #endregion

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = buf[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = buf[51];
            // This single bit is cast to ShiftAlertModeEnum, the same enum type used for
            // ShiftAlertMode at position 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(buf[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = buf[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = buf[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = buf[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = buf[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = buf[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = buf[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(buf[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = buf[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = buf[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = buf[62];
            // Position 63 is the last bit read and the reason the length check requires 64.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(buf[63] ? 1 : 0);
        }

        #endregion

        #region AlertasFlags

        /// <summary>
        /// Reads three sections in a fixed sequence from one buffer: the enable bits, then the
        /// 3-bit action codes, then twelve 16-bit thresholds. Unlike the other decoders it has no
        /// length check of its own.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // The same index is passed by reference to every read below, so the order of the reads
            // fixes the byte layout this method expects.
            int index = 0;
            #region AlertEnabledFlags

            // Only AlertEnabledFlagsType.SIZE_BYTES bytes are taken for the enable bits, and
            // positions 0 to 20 each map to one alert in the same sequence the action codes use.
            var buf = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = buf[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = buf[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = buf[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = buf[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = buf[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = buf[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = buf[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = buf[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = buf[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = buf[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = buf[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = buf[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = buf[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = buf[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = buf[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = buf[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = buf[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = buf[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = buf[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = buf[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = buf[20];

            #endregion

            #region AlertActionsFlags

            // buf is rebuilt from the next AlertActionsFlagsType.SIZE_BYTES bytes, so the
            // positions below restart at zero inside the action block.
            buf = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert action occupies three positions passed highest index first, matching the
            // 3-bit pattern of the other fields: ExcessRPM uses 0 to 2, InjectionOpen 3 to 5, and
            // so on in steps of three.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[2], buf[1], buf[0] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[5], buf[4], buf[3] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[8], buf[7], buf[6] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[11], buf[10], buf[9] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[14], buf[13], buf[12] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[17], buf[16], buf[15] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[20], buf[19], buf[18] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[23], buf[22], buf[21] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[26], buf[25], buf[24] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[29], buf[28], buf[27] });
            // Positions 30 and 31 are not read, so EGT_HI starts at 32 rather than continuing at
            // 30.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[34], buf[33], buf[32] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[37], buf[36], buf[35] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[40], buf[39], buf[38] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[43], buf[42], buf[41] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[46], buf[45], buf[44] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[49], buf[48], buf[47] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[52], buf[51], buf[50] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[55], buf[54], buf[53] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[58], buf[57], buf[56] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[61], buf[60], buf[59] });
            // Positions 62 and 63 are skipped as well, so InjectorDriver takes 64 to 66; the
            // action block must therefore supply at least 67 bits.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { buf[66], buf[65], buf[64] });

            #endregion

            // The thresholds follow the action block as consecutive shorts in the order read here;
            // RPM values are stored unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref index);
            // Stored in tenths: a raw 455 becomes 45.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // Pressures are stored in thousandths: a raw 3500 becomes 3.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref index);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
            // Temperature uses tenths like the injector percentage: a raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
            // Stored in thousands and expanded with integer multiplication: a raw 120 becomes
            // 120000.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref index) * 1000;
        }

        #endregion

        #region WheelFlags

        /// <summary>
        /// Reads the 16-bit wheel block: tyre types and drive shaft flags are single bits, traction
        /// type is a two-bit code, and the front and rear data sources are three-bit fields at 8 to
        /// 10 and 11 to 13. Positions 6, 7, 14 and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var buf = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest position read is 13, but the check requires the full 16-bit block.
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each tyre type is one bit mapped to 0 or 1 of WheelTireTypeEnum.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)(buf[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)(buf[1] ? 1 : 0);

            // [b2] [b3] [Tração] 2 bits

            byte[] tractionTypeValue = new byte[1];
            // buf[2] is the high bit of the traction code: buf[2]=true, buf[3]=false gives 2.
            var tractionTypeBits = new BitArray(new[]
            {
                buf[3], buf[2]
            });
            tractionTypeBits.CopyTo(tractionTypeValue, 0);

            Ajuste.Config.WheelFlags.TractionType = ((int)tractionTypeValue[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = buf[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)(buf[5] ? 1 : 0);

            // [B8, B9 e B10] [Front Data Source] 3 bits
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new[] { buf[10], buf[9], buf[8] }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);

            // [B11, B12 e B13] [Rear Data Source] 3 bits
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new[] { buf[13], buf[12], buf[11] }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        #endregion

        #region GearRamps

        /// <summary>
        /// Rebuilds the gear ramp table from GearRampTable.GEARRAMPTABLECAPACITY pairs of shorts,
        /// each pair giving the delay and time of one entry, read in table order.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int index = 0;
            // Clearing first lets the loop add keys 0 to capacity-1 from scratch instead of adding
            // to entries left by an earlier load.
            Ajuste.Config.GearRamps.Table.Clear();
            // The loop always runs to the full capacity, so the buffer must hold two shorts per
            // entry; the data itself does not set the entry count.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();
                // The division happens after conversion to double, so fractions are kept: a raw 25
                // becomes 2.5 and a raw 150 for Tempo below becomes 1.50.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref index)) / 10;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref index)) / 100;
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        #endregion

        #region ProNitroFlags

        /// <summary>
        /// Reads the pro nitro block: an enable bit, a two-bit start mode and a one-bit output
        /// mode, all within the first four positions.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            // [Array de apontadas para B0b1] [ProNitroFlags] 16 bits

            var buf = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Only positions 0 to 3 are read, but the check requires the full 16-bit block.
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Position 0 alone enables the feature; the mode fields follow it directly.
            Ajuste.Config.ProNitroFlags.Enabled = buf[0];

            // [b1] [b2] [ProNitroStartMode] 2 bits

            byte[] startModeValue = new byte[1];
            // buf[1] is the high bit of the start mode: buf[1]=true, buf[2]=true gives 3.
            var startModeBits = new BitArray(new[]
            {
                buf[2], buf[1]
            });
            startModeBits.CopyTo(startModeValue, 0);

            // The start mode code is handed to TryParseEnum along with the current StartMode
            // value, and the result replaces it.
            Ajuste.Config.ProNitroFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);

            // [b3] [ProNitroOutputMode] 1 bit
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(buf[3] ? 1 : 0);
        }

        #endregion
    }
}
