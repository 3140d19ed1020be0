/*
 * Decodes packed configuration blocks from a byte buffer into the shared Ajuste.Config object,
 * with one private method per block: auxiliary output flags, alert flags and thresholds, wheel
 * flags, the gear ramp table and pro nitro flags. Each flag block is turned into a BitArray by
 * BitMisc.ToReverseBitArray and then read at fixed bit positions. Multi-bit mode fields are
 * rebuilt by copying selected bits into a small BitArray, then into a byte, and are converted to
 * enums with TryParseEnum. Numeric blocks are read in sequence as shorts through a running index
 * and scaled to decimal values. The methods return nothing and write straight into the
 * configuration, so the buffer layout and the order of reads must match exactly.
 */
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        #region propertys

        #endregion

        #region methods

        /// <summary>
        /// Maps a 64-bit flag block into Ajuste.Config.AuxOutFlags. Each of bits 0 through 63 is
        /// read once, either as a boolean, as a one-bit selector between enum values 0 and 1, or as
        /// part of a 2- or 3-bit mode field.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // The whole buffer is converted with no offset, so the flags must start at its first
            // byte.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // With fewer than 64 bits (8 bytes), the later indexes up to 63 would go out of range.
            // The method therefore fails early with an InvalidOperationException, before any
            // configuration field is changed. Longer buffers are accepted, and bits past 63 are
            // ignored.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Separa os bits e converte para enums
            byte[] eletroMode1Value = new byte[1];
            // This two-bit field comes from bits 0 and 1, and the lower index goes to the higher
            // position. BitArray.CopyTo into a byte array puts element 0 in the least significant
            // bit, so the value is bits[1] + 2*bits[0]. For example, bits[0]=true and
            // bits[1]=false give 2. Every two-bit mode field below repeats this pattern on its own
            // pair.
            BitArray eletroMode1Bits = new BitArray(2);
            eletroMode1Bits[0] = bits.Get(1);
            eletroMode1Bits[1] = bits.Get(0);
            eletroMode1Bits.CopyTo(eletroMode1Value, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int) eletroMode1Value[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];
            byte[] eletroMode2Value = new byte[1];
            BitArray eletroMode2Bits = new BitArray(2);
            eletroMode2Bits[0] = bits.Get(5);
            eletroMode2Bits[1] = bits.Get(4);
            eletroMode2Bits.CopyTo(eletroMode2Value, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int) eletroMode2Value[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];
            byte[] fuelPumpModeValue = new byte[1];
            BitArray fuelPumpModeBits = new BitArray(2);
            fuelPumpModeBits[0] = bits.Get(9);
            fuelPumpModeBits[1] = bits.Get(8);
            fuelPumpModeBits.CopyTo(fuelPumpModeValue, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int) fuelPumpModeValue[0]).TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];
            byte[] acActuationValue = new byte[1];
            BitArray acActuationBits = new BitArray(2);
            acActuationBits[0] = bits.Get(12);
            acActuationBits[1] = bits.Get(11);
            acActuationBits.CopyTo(acActuationValue, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int) acActuationValue[0]).TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];
            byte[] boostModeValue = new byte[1];
            // This three-bit field spans bits 18 to 20, where bits[18] weighs 4, bits[19] weighs 2
            // and bits[20] weighs 1. For example, bits 18, 19 and 20 set to true, false and true
            // give 5 for BOOST_Mode. NITRO_Mode at bits 25 to 27 and GearDetectionMode at bits 40
            // to 42 use the same weighting.
            BitArray boostModeBits = new BitArray(3);
            boostModeBits[0] = bits.Get(20);
            boostModeBits[1] = bits.Get(19);
            boostModeBits[2] = bits.Get(18);
            boostModeBits.CopyTo(boostModeValue, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int) boostModeValue[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // A set bit selects enum value 1 and a clear bit selects 0. The literal 0 converts
            // implicitly to any enum type, so only the 1 needs a cast.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = bits[22] ? (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)1 : 0;
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = bits[24] ? (AuxOutFlagsType.LaunchRevLimiterModeEnum)1 : 0;
            byte[] nitroModeValue = new byte[1];
            BitArray nitroModeBits = new BitArray(3);
            nitroModeBits[0] = bits.Get(27);
            nitroModeBits[1] = bits.Get(26);
            nitroModeBits[2] = bits.Get(25);
            nitroModeBits.CopyTo(nitroModeValue, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int) nitroModeValue[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = bits[29] ? (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)1 : 0;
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
            byte[] gearDetectionModeValue = new byte[1];
            BitArray gearDetectionModeBits = new BitArray(3);
            gearDetectionModeBits[0] = bits.Get(42);
            gearDetectionModeBits[1] = bits.Get(41);
            gearDetectionModeBits[2] = bits.Get(40);
            gearDetectionModeBits.CopyTo(gearDetectionModeValue, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int) gearDetectionModeValue[0]).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];
            byte[] driveShaftTimeBasedRetardModeValue = new byte[1];
            BitArray driveShaftTimeBasedRetardModeBits = new BitArray(2);
            driveShaftTimeBasedRetardModeBits[0] = bits.Get(47);
            driveShaftTimeBasedRetardModeBits[1] = bits.Get(46);
            driveShaftTimeBasedRetardModeBits.CopyTo(driveShaftTimeBasedRetardModeValue, 0);
            // Both drive shaft mode fields use SpeedDetectionMondeEnum: the retard mode sits at
            // bits 46 and 47, and the rev limiter mode at bits 48 and 49.
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int) driveShaftTimeBasedRetardModeValue[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            byte[] driveShaftTimeBasedRevLimiterModeValue = new byte[1];
            BitArray driveShaftTimeBasedRevLimiterModeBits = new BitArray(2);
            driveShaftTimeBasedRevLimiterModeBits[0] = bits.Get(49);
            driveShaftTimeBasedRevLimiterModeBits[1] = bits.Get(48);
            driveShaftTimeBasedRevLimiterModeBits.CopyTo(driveShaftTimeBasedRevLimiterModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int) driveShaftTimeBasedRevLimiterModeValue[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            // GearChangeOutMode uses ShiftAlertModeEnum, the same enum that ShiftAlertMode reads
            // from bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = bits[52] ? (AuxOutFlagsType.ShiftAlertModeEnum)1 : 0;
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = bits[59] ? (AuxOutFlagsType.ShiftAlertModeEnum)1 : 0;
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = bits[63] ? (AuxOutFlagsType.GearDetectionPulseModeEnum)1 : 0;
        }

        /// <summary>
        /// Reads three consecutive sections from the buffer: the alert enable flags, the alert
        /// action codes, then a run of 16-bit thresholds. Each SubArrayFromRefIdx and ToShort call
        /// advances refIdx, so each section starts where the previous one ended. Reordering any
        /// read would shift every value after it. Unlike the other flag methods, this one has no
        /// explicit length check.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            // Get reversed bits (LSB in index 0)
            BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            // Each alert has one enable bit, at positions 0 through 15 in this order.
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

            // Get reversed bits (LSB in index 0)
            bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // Each alert action is a 3-bit group in a fixed slot, such as ExcessRPM at bits 0 to 2
            // and InjectionOpen at bits 3 to 5. The group's highest index is placed first in the
            // array passed to TryParseEnum.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { bits[2], bits[1], bits[0] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { bits[5], bits[4], bits[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { bits[8], bits[7], bits[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { bits[11], bits[10], bits[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { bits[14], bits[13], bits[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { bits[17], bits[16], bits[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { bits[20], bits[19], bits[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { bits[23], bits[22], bits[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { bits[26], bits[25], bits[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { bits[29], bits[28], bits[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // Bits 30 and 31 are not read. EGT_HI starts at bit 32, and the remaining groups
            // continue in steps of three up to bits 47 to 49 for RPMReadError.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { bits[34], bits[33], bits[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { bits[37], bits[36], bits[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { bits[40], bits[39], bits[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { bits[43], bits[42], bits[41] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { bits[46], bits[45], bits[44] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[] { bits[49], bits[48], bits[47] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // The thresholds follow the action section, one short each and in this fixed order.
            // ExcessRPM and MinOilPressRPM_RPM are stored without scaling.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref refIdx);
            // This value is stored in tenths, so a raw value of 955 becomes 95.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
            // Pressures are stored in thousandths, so a raw value of 1234 becomes 1.234. The other
            // pressure thresholds below use the same factor.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref refIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            // Engine temperature uses tenths like InjectorOpenPrecent, so a raw value of 1050
            // becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            short EGT_HI = buffer.ToShort(ref refIdx);
        }

        /// <summary>
        /// Reads wheel and traction flags into Ajuste.Config.WheelFlags. Bits 0 to 5 hold the tire
        /// types, the traction type and the drive shaft speed settings. Bits 8 to 13 hold two 3-bit
        /// speed source fields.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            // The whole buffer is converted from its first byte, as in the other flag readers.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least two bytes are required, since the highest index read is 13.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Separa os bits e converte para enums
            Ajuste.Config.WheelFlags.FrontWheelType = bits[0] ? (WheelFlagsType.WheelTireTypeEnum)1 : 0;
            // Each tire type is a one-bit selector between enum values 0 and 1, and the front tire
            // comes from bit 0.
            Ajuste.Config.WheelFlags.RearWheelType = bits[1] ? (WheelFlagsType.WheelTireTypeEnum)1 : 0;
            byte[] tractionTypeValue = new byte[1];
            BitArray tractionTypeBits = new BitArray(2);
            // In this two-bit field, bits[2] weighs 2 and bits[3] weighs 1, so both set give 3 for
            // TractionType.
            tractionTypeBits[0] = bits.Get(3);
            tractionTypeBits[1] = bits.Get(2);
            tractionTypeBits.CopyTo(tractionTypeValue, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int) tractionTypeValue[0]).TryParseEnum<WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = bits[5] ? (WheelFlagsType.WheelTireTypeEnum)1 : 0;
            // The speed source fields are built with BitMisc.BitsToInt instead of a BitArray copy.
            // The front takes bits 8 to 10 and the rear takes bits 11 to 13, with the highest
            // index first.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { bits[13], bits[12], bits[11] }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of shorts, one pair per entry. It
        /// reads GEARRAMPTABLECAPACITY entries, keyed from 0 upward. The buffer must supply two
        /// shorts for every entry, read from its start.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int refIdx = 0;

            // The table is emptied first, so afterwards it holds only the entries read in this
            // call, under the keys added by the loop.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem item = new GearRampItem();
                // Within each pair, Atraso comes first and is stored in tenths, so a raw value of
                // 25 becomes 2.5. Tempo comes second and is stored in hundredths, so a raw value
                // of 150 becomes 1.5.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref refIdx)) / 10d;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref refIdx)) / 100d;
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads the pro nitro flags: bit 0 is the enable flag, bits 1 and 2 form the start mode,
        /// and bit 3 selects the output mode.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 16 bits are required, although only bits 0 to 3 are read.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Separa os bits e converte para enums
            Ajuste.Config.ProNitroFlags.Enabled = bits[0];
            byte[] startModeValue = new byte[1];
            BitArray startModeBits = new BitArray(2);
            // In the start mode field, bits[1] weighs 2 and bits[2] weighs 1, so bits[1] set on
            // its own gives StartMode value 2.
            startModeBits[0] = bits.Get(2);
            startModeBits[1] = bits.Get(1);
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int) startModeValue[0]).TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(Ajuste.Config.ProNitroFlags.StartMode);
            // A set bit 3 selects output mode 1, and a clear bit selects 0.
            Ajuste.Config.ProNitroFlags.OutputMode = bits.Get(3) ? (ProNitroFlagsType.ProNitroOutputModeEnum)1 : 0;
        }
        #endregion
    }
}
