/*
 * Decodes packed configuration blocks from ByteArray buffers into the sections of the shared
 * Ajuste.Config object. Flag words become booleans and enums. The alert block becomes enable
 * flags, action codes and scaled thresholds. The gear ramp block becomes a table of scaled items.
 * Each method handles one block and writes straight into its config section, and none of them
 * calls another. Multi-bit fields are rebuilt by placing the source bits, highest index first,
 * into a small BitArray and copying it into a byte.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using static FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Converter para a versão de firmware 1.31.
    /// </summary>
    public partial class Converter_131 : IConverter
    {

        #region Auxiliares

        /// <summary>
        /// Unpacks a flag word into Ajuste.Config.AuxOutFlags, one property per bit or per group of
        /// bits, reading indices 0 to 63. Every enum group packed into a byte goes through
        /// Extensions.TryParseEnum, which also receives the property's current value.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Every index below is a position in the array BitMisc.ToReverseBitArray returns, so
            // the whole field map depends on that helper's bit order.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The guard runs before any property is assigned, so a buffer with fewer than 64 bits
            // throws and leaves AuxOutFlags as it was. Index 63 is the highest one read below.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] eletroMode1Value = new byte[1];
            // Two-bit pattern: the new BitArray puts the higher source index at its bit 0, and
            // CopyTo packs bit 0 into the byte's least significant bit, so the value is bits[1] +
            // 2*bits[0]. Example: bits[0] true and bits[1] false give {false, true}, which makes
            // byte 2.
            BitArray eletroMode1Bits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            eletroMode1Bits.CopyTo(eletroMode1Value, 0);
            // The raw value, 0 to 3 for two bits, is converted through TryParseEnum together with
            // the current EletroMode_1. The same call shape is used for each enum group decoded
            // through a byte in this class.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum((int)eletroMode1Value[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

            byte[] eletroMode2Value = new byte[1];
            // The second output repeats the layout of the first four bits, shifted by four: the
            // value is bits[5] + 2*bits[4], then AC and temperature enables at bits 6 and 7.
            BitArray eletroMode2Bits = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            eletroMode2Bits.CopyTo(eletroMode2Value, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum((int)eletroMode2Value[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];

            byte[] fuelPumpModeValue = new byte[1];
            // Fuel pump mode takes bits 8 and 9, with bit 8 as the high bit. Bit 10 is a separate
            // plain flag.
            BitArray fuelPumpBits = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            fuelPumpBits.CopyTo(fuelPumpModeValue, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum((int)fuelPumpModeValue[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

            byte[] acActuationValue = new byte[1];
            // AC actuation takes bits 11 and 12, value bits[12] + 2*bits[11]. Bits 13 to 15 are
            // independent enables for the AC cut-off conditions.
            BitArray acActuationBits = new BitArray(new bool[] { bits.Get(12), bits.Get(11) });
            acActuationBits.CopyTo(acActuationValue, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum((int)acActuationValue[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];

            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];

            byte[] boostModeValue = new byte[1];
            // Three-bit group: the source order 20, 19, 18 gives the value bits[20] + 2*bits[19] +
            // 4*bits[18], in the range 0 to 7. Example: bits 18 and 20 set and 19 clear give
            // {true, false, true}, which makes 5.
            BitArray boostModeBits = new BitArray(new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) });
            boostModeBits.CopyTo(boostModeValue, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum((int)boostModeValue[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // Single-bit enums use Convert.ToInt32 on the bool (false gives 0, true gives 1) and a
            // direct cast. This path skips TryParseEnum, and C# allows the cast even when 0 or 1
            // is not a defined member.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)Convert.ToInt32(bits[22]);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];

            // Launch limiter mode is the lone bit 24. Nitro mode then takes bits 25 to 27 with the
            // same three-bit ordering as the boost mode.
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)Convert.ToInt32(bits[24]);
            byte[] nitroModeValue = new byte[1];
            BitArray nitroModeBits = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            nitroModeBits.CopyTo(nitroModeValue, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum((int)nitroModeValue[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)Convert.ToInt32(bits[29]);

            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];
            // Bits 30 to 39 are a run of independent enable flags, each copied as it is.
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];

            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];
            byte[] gearDetectionModeValue = new byte[1];
            // Gear detection mode takes bits 40 to 42, value bits[42] + 2*bits[41] + 4*bits[40].
            // Example: only bit 41 set gives 2.
            BitArray gearDetectionBits = new BitArray(new bool[] { bits.Get(42), bits.Get(41), bits.Get(40) });
            gearDetectionBits.CopyTo(gearDetectionModeValue, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum((int)gearDetectionModeValue[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            byte[] driveShaftTimeBasedRetardModeValue = new byte[1];
            // Drive-shaft retard mode (bits 46 and 47) and drive-shaft rev limiter mode (bits 48
            // and 49) are separate two-bit groups. Their enable flags sit together at bits 44 and
            // 45.
            BitArray retardModeBits = new BitArray(new bool[] { bits.Get(47), bits.Get(46) });
            retardModeBits.CopyTo(driveShaftTimeBasedRetardModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum((int)driveShaftTimeBasedRetardModeValue[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            byte[] driveShaftTimeBasedRevLimiterModeValue = new byte[1];
            BitArray revLimiterModeBits = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });
            revLimiterModeBits.CopyTo(driveShaftTimeBasedRevLimiterModeValue, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum((int)driveShaftTimeBasedRevLimiterModeValue[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];

            // GearChangeOutMode is cast to ShiftAlertModeEnum from bit 52, the same enum type used
            // for ShiftAlertMode at bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)Convert.ToInt32(bits[52]);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)Convert.ToInt32(bits[59]);

            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Bit 63 is the last bit read, and it is the reason the guard above asks for 64 bits.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)Convert.ToInt32(bits[63]);
        }

        /// <summary>
        /// Reads an alert block in three consecutive parts: enable bits, three-bit action codes,
        /// then a run of 16-bit thresholds. Every read takes startIdx by ref, so the order of the
        /// statements is the order of the fields in the buffer. This method makes no length check
        /// before reading.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            int startIdx = 0;

            // Only the first AlertEnabledFlagsType.SIZE_BYTES bytes are turned into bits, and the
            // ten alerts use bits 0 to 9 of that part.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref startIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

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

            // Reassigning bits swaps the enable-flag view for the actions part, which
            // SubArrayFromRefIdx takes from where startIdx now points.
            bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref startIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert's action is a three-bit group passed highest index first, the same
            // ordering the byte-based groups use. The ten alerts fill bits 0 to 29 in the same
            // order as the enable flags above.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[2], bits[1], bits[0] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[5], bits[4], bits[3] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[8], bits[7], bits[6] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[11], bits[10], bits[9] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[14], bits[13], bits[12] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[17], bits[16], bits[15] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[20], bits[19], bits[18] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[23], bits[22], bits[21] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[26], bits[25], bits[24] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertTypeEnum>(new bool[] { bits[29], bits[28], bits[27] });

            // Thresholds follow in the same alert order. RPM values keep the raw short, and the
            // others are scaled. Example: a raw 850 times 0.1 gives 85.0, and a raw 3500 times
            // 0.001 gives 3.5.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref startIdx);
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1d;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001d;
            // The two readings for the oil pressure minimum come as a pressure then an RPM, and
            // swapping these lines would misread both.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref startIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001d;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001d;
            // Engine temperature uses the 0.1 factor, like the injector percentage, not the 0.001
            // factor the pressures use.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001d;
            
            //Espaço ocupado porem vago no buffer
            short rpmGlitch = buffer.ToShort(ref startIdx);
        }

        /// <summary>
        /// Decodes the wheel flag word into Ajuste.Config.WheelFlags. It requires at least 16 bits
        /// and assigns bits 0 to 7.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)Convert.ToInt32(bits[0]);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)Convert.ToInt32(bits[1]);
            byte[] tractionTypeValue = new byte[1];
            // Traction type takes bits 2 and 3, value bits[3] + 2*bits[2]. The wheel, tyre and
            // data-source fields around it are single bits cast to their enums.
            BitArray tractionBits = new BitArray(new bool[] { bits.Get(3), bits.Get(2) });
            tractionBits.CopyTo(tractionTypeValue, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum((int)tractionTypeValue[0], Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)Convert.ToInt32(bits[5]);
            Ajuste.Config.WheelFlags.FrontDataSource = (WheelFlagsType.SpeedSourceTypeEnum)Convert.ToInt32(bits[6]);
            Ajuste.Config.WheelFlags.RearDataSource = (WheelFlagsType.SpeedSourceTypeEnum)Convert.ToInt32(bits[7]);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of shorts, one pair per entry, keyed
        /// by position from 0 up to GearRampTable.GEARRAMPTABLECAPACITY minus 1.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int startIdx = 0;
            // Clearing first means no entry from an earlier load stays next to the ones added
            // below.
            Ajuste.Config.GearRamps.Table.Clear();

            // C# evaluates object-initializer assignments in the order they are written, so Atraso
            // takes the first short of each pair and Tempo the second. Reordering the two lines
            // would swap them. Dividing by double literals gives fractional results: a raw 25
            // becomes an Atraso of 2.5, and a raw 150 becomes a Tempo of 1.5.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
                Ajuste.Config.GearRamps.Table.Add(
                    i,
                    new GearRampItem()
                    {
                        Atraso = buffer.ToShort(ref startIdx) / 10d,
                        Tempo = buffer.ToShort(ref startIdx) / 100d
                    }
                );
        }

        /// <summary>
        /// Decodes the pro nitro flag word: the enable flag at bit 0, the start mode from bits 1
        /// and 2 (value bits[2] + 2*bits[1]), and the output mode from bit 3. The guard asks for at
        /// least 16 bits.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bits[0];
            byte[] startMode = new byte[1];
            BitArray startModeBits = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
            startModeBits.CopyTo(startMode, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum((int)startMode[0], Ajuste.Config.ProNitroFlags.StartMode);
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)Convert.ToInt32(bits[3]);
        }

        /// <summary>
        /// Decodes a second flag word into Ajuste.Config.AuxOutFlags2, reading bits 0 to 51 with
        /// the same single-bit and grouped-bit conventions as AuxOutFlags_SetData.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any property is assigned, so fewer than 32 bits throws with
            // AuxOutFlags2 left as it was.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            byte[] auxLambdaType = new byte[1];
            // Lambda type is a three-bit group, value bits[3] + 2*bits[2] + 4*bits[1], in the
            // range 0 to 7.
            BitArray auxLambdaTypeBits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            auxLambdaTypeBits.CopyTo(auxLambdaType, 0);
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum((int)auxLambdaType[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
            byte[] timeBasedOut = new byte[1];
            // Activation mode takes bits 6 and 7, value bits[7] + 2*bits[6]. Example: both set
            // gives 3.
            BitArray timeBasedOutBits = new BitArray(new bool[] { bits.Get(7), bits.Get(6) });
            timeBasedOutBits.CopyTo(timeBasedOut, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum((int)timeBasedOut[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
            byte[] mapout = new byte[1];
            BitArray mapoutBits = new BitArray(new bool[] { bits.Get(13), bits.Get(12) });
            mapoutBits.CopyTo(mapout, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum((int)mapout[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
            byte[] nitroSwitchMode = new byte[1];
            BitArray nitroSwitchModeBits = new BitArray(new bool[] { bits.Get(19), bits.Get(18) });
            nitroSwitchModeBits.CopyTo(nitroSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum((int)nitroSwitchMode[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];
            byte[] wheelieStageMode = new byte[1];
            // Wheelie stages mode takes bits 30 and 31, value bits[31] + 2*bits[30].
            BitArray wheelieStageModeBits = new BitArray(new bool[] { bits.Get(31), bits.Get(30) });
            wheelieStageModeBits.CopyTo(wheelieStageMode, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum((int)wheelieStageMode[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            byte[] lambdaClsdLp = new byte[1];
            BitArray lambdaClsdLpBits = new BitArray(new bool[] { bits.Get(33), bits.Get(32) });
            lambdaClsdLpBits.CopyTo(lambdaClsdLp, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum((int)lambdaClsdLp[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];
            byte[] burnout = new byte[1];
            BitArray burnoutBits = new BitArray(new bool[] { bits.Get(36), bits.Get(35) });
            burnoutBits.CopyTo(burnout, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum((int)burnout[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            byte[] flowDec = new byte[1];
            BitArray flowDecBits = new BitArray(new bool[] { bits.Get(38), bits.Get(37) });
            flowDecBits.CopyTo(flowDec, 0);
            // These two fields store the raw count of 0 to 3 straight from the byte instead of an
            // enum. Example: bit 37 set and bit 38 clear give 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = flowDec[0];
            byte[] flowDec2 = new byte[1];
            BitArray flowDec2Bits = new BitArray(new bool[] { bits.Get(40), bits.Get(39) });
            flowDec2Bits.CopyTo(flowDec2, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = flowDec2[0];
            byte[] gearChangeMode = new byte[1];
            BitArray gearChangeModeBits = new BitArray(new bool[] { bits.Get(42), bits.Get(41) });
            gearChangeModeBits.CopyTo(gearChangeMode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum((int)gearChangeMode[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // Some reads from here use bits.Get(i) instead of the indexer. Both return the same
            // bit.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);
            byte[] startModeGear = new byte[1];
            BitArray startModeGearBits = new BitArray(new bool[] { bits.Get(45), bits.Get(44) });
            startModeGearBits.CopyTo(startModeGear, 0);
            // The reset source takes bits 44 and 45, value bits[45] + 2*bits[44], before the two
            // single-bit 12V button flags.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum((int)startModeGear[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);
            byte[] gearChangeMultOutMode = new byte[1];
            BitArray gearChangeMultOutModeBits = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });
            gearChangeMultOutModeBits.CopyTo(gearChangeMultOutMode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum((int)gearChangeMultOutMode[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // Duration mode is the lone bit 50, cast directly. Bit 51 is the last bit read from
            // the word.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)Convert.ToInt32(bits.Get(50));
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
        }

        #endregion
    }
}
