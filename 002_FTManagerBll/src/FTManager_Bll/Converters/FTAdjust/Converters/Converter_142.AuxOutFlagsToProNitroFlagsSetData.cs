/*
 * Decodes packed configuration blocks from device byte buffers into sections of the shared
 * Ajuste.Config object for Converter_142. AuxOutFlags_SetData, WheelFlags_SetData and
 * ProNitroFlags_SetData turn the whole buffer into a BitArray with ToReverseBitArray and read
 * flags and small enum codes at fixed bit positions. AlertasFlags_SetData and GearRamps_SetData
 * walk a running byte pointer through the buffer instead, reading bit blocks and 16-bit values in
 * sequence and scaling them into engineering units. Each method overwrites its own Config section,
 * so the methods do not depend on one another's order.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags from a 64-bit flag block. Each field has a fixed
        /// position. Single bits are copied as booleans or cast to two-valued enums. Multi-bit
        /// fields are rebuilt into a byte and passed to TryParseEnum.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // All positions below index the BitArray that ToReverseBitArray produces, so the bit
            // layout depends on that conversion and not on the raw byte order.
            BitArray buffArray = buffer.ToArray().ToReverseBitArray();

            // This guard runs before any field is written, so a short buffer leaves AuxOutFlags
            // unchanged. Bits past index 63 are ignored.
            if (buffArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] eletroMode1Value = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit, so listing the higher
            // index first makes the lower index the high bit. For example, bit 0 = true and bit 1
            // = false give eletroMode1Value[0] = 2.
            BitArray eletroMode1Bits = new BitArray(new bool[]{buffArray.Get(1), buffArray.Get(0)});
            eletroMode1Bits.CopyTo(eletroMode1Value, 0);
            // Only the low 2 bits of eletroMode1Value can be set, so the code passed in is always 0 to 3.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)eletroMode1Value[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_1);
            // Bits 2 and 3 are plain enable flags that follow the two mode bits at 0 and 1. The
            // same mode-then-flags layout repeats for the second electro output at bits 4 to 7.
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = buffArray[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = buffArray[3];


            byte[] eletroMode2Value = new byte[1];
            BitArray eletroMode2Bits = new BitArray(new bool[] { buffArray.Get(5), buffArray.Get(4) });
            eletroMode2Bits.CopyTo(eletroMode2Value, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)eletroMode2Value[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = buffArray[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = buffArray[7];


            byte[] fuelPumpModeValue = new byte[1];
            // The fuel pump mode uses bits 8 and 9, with bit 8 as the high bit. Bit 10 is then the
            // shift output enable.
            BitArray fuelPumpModeBits = new BitArray(new bool[] { buffArray.Get(9), buffArray.Get(8) });
            fuelPumpModeBits.CopyTo(fuelPumpModeValue, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)fuelPumpModeValue[0]).TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = buffArray[10];

            byte[] acActuationValue = new byte[1];
            // The AC actuation code comes from bits 11 and 12, with bit 11 as the high bit. Bits
            // 13 to 15 hold the three AC cut-off conditions.
            BitArray acActuationBits = new BitArray(new bool[] { buffArray.Get(12), buffArray.Get(11) });
            acActuationBits.CopyTo(acActuationValue, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)acActuationValue[0]).TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = buffArray[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = buffArray[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = buffArray[15];

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = buffArray[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = buffArray[17];

            byte[] boostModeValue = new byte[1];
            // This is a three-bit field, so the code runs from 0 to 7: value = bit18*4 + bit19*2 +
            // bit20. For example, bits 18, 19 and 20 = true, false, true give 5.
            BitArray boostModeBits = new BitArray(new bool[] { buffArray.Get(20), buffArray.Get(19), buffArray.Get(18) });
            boostModeBits.CopyTo(boostModeValue, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)boostModeValue[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = buffArray[21];
            // A single bit is mapped straight to enum value 0 or 1 without TryParseEnum, so the
            // enum is assumed to have members at both values.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(buffArray[22] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = buffArray[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum) (buffArray[24] ? 1 : 0);

            byte[] nitroModeValue = new byte[1];
            // The nitro mode uses the same three-bit layout and the same enum as the boost mode at
            // bits 18 to 20, shifted to bits 25 to 27.
            BitArray nitroModeBits = new BitArray(new bool[] { buffArray.Get(27), buffArray.Get(26), buffArray.Get(25) });
            nitroModeBits.CopyTo(nitroModeValue, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)nitroModeValue[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = buffArray[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum) (buffArray[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = buffArray[30];
            
            // Bits 31 to 39 are independent on/off flags, one per property.
            Ajuste.Config.AuxOutFlags.MapOut_EN = buffArray[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = buffArray[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = buffArray[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = buffArray[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = buffArray[35];

            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = buffArray[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = buffArray[37];

            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = buffArray[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = buffArray[39];

            byte[] gearDetectionModeValue = new byte[1];
            // The gear detection mode takes bits 40 to 42, with bit 40 as the most significant,
            // giving codes 0 to 7.
            BitArray gearDetectionModeBits = new BitArray(new bool[] { buffArray.Get(42), buffArray.Get(41), buffArray.Get(40) });
            gearDetectionModeBits.CopyTo(gearDetectionModeValue, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)gearDetectionModeValue[0]).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = buffArray[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = buffArray[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = buffArray[45];

            byte[] driveShaftTimeBasedRetardModeValue = new byte[1];
            // Both drive-shaft modes are two-bit codes (bits 46 and 47, then 48 and 49) parsed
            // into the same SpeedDetectionMondeEnum.
            BitArray driveShaftTimeBasedRetardModeBits = new BitArray(new bool[] { buffArray.Get(47), buffArray.Get(46) });
            driveShaftTimeBasedRetardModeBits.CopyTo(driveShaftTimeBasedRetardModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)driveShaftTimeBasedRetardModeValue[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            byte[] driveShaftTimeBasedRevLimiterModeValue = new byte[1];
            BitArray driveShaftTimeBasedRevLimiterModeBits = new BitArray(new bool[] { buffArray.Get(49), buffArray.Get(48) });
            driveShaftTimeBasedRevLimiterModeBits.CopyTo(driveShaftTimeBasedRevLimiterModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)driveShaftTimeBasedRevLimiterModeValue[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = buffArray[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = buffArray[51];
            // GearChangeOutMode reuses ShiftAlertModeEnum, the same enum as ShiftAlertMode at bit
            // 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum) (buffArray[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = buffArray[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = buffArray[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = buffArray[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = buffArray[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = buffArray[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = buffArray[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum) (buffArray[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = buffArray[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = buffArray[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = buffArray[62];
            // Bit 63 is the last one read, which is why the length guard requires at least 64
            // bits.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum) (buffArray[63] ? 1 : 0);
        }

        /// <summary>
        /// Reads Ajuste.Config.AlertasFlags in stream order. First comes an enable bit block, then
        /// an action bit block, then a run of 16-bit threshold values. Each read advances ptr, so
        /// inserting, removing or reordering a read shifts every field after it.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // This is a byte offset into buffer, shared by every read below through ref.
            int ptr = 0;

            // SubArrayFromRefIdx takes AlertEnabledFlagsType.SIZE_BYTES bytes and moves ptr past
            // them. Only bits 0 to 12 are used here, one enable flag per alert.
            var alertEnabledFlags = buffer.SubArrayFromRefIdx(ref ptr, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = alertEnabledFlags[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = alertEnabledFlags[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = alertEnabledFlags[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = alertEnabledFlags[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = alertEnabledFlags[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = alertEnabledFlags[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = alertEnabledFlags[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = alertEnabledFlags[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = alertEnabledFlags[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = alertEnabledFlags[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = alertEnabledFlags[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = alertEnabledFlags[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = alertEnabledFlags[12];
            

            // The action block gives each alert a three-bit action code, in the same order as the
            // enable flags.
            var alertActionsFlags = buffer.SubArrayFromRefIdx(ref ptr, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // The bools are listed highest index first, matching the order used for the multi-bit
            // fields in AuxOutFlags_SetData. Here the bool array itself is passed to TryParseEnum.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = (new [] { alertActionsFlags.Get(2), alertActionsFlags.Get(1), alertActionsFlags.Get(0) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = (new[] { alertActionsFlags.Get(5), alertActionsFlags.Get(4), alertActionsFlags.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = (new[] { alertActionsFlags.Get(8), alertActionsFlags.Get(7), alertActionsFlags.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = (new[] { alertActionsFlags.Get(11), alertActionsFlags.Get(10), alertActionsFlags.Get(9) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = (new[] { alertActionsFlags.Get(14), alertActionsFlags.Get(13), alertActionsFlags.Get(12) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = (new[] { alertActionsFlags.Get(17), alertActionsFlags.Get(16), alertActionsFlags.Get(15) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = (new[] { alertActionsFlags.Get(20), alertActionsFlags.Get(19), alertActionsFlags.Get(18) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = (new[] { alertActionsFlags.Get(23), alertActionsFlags.Get(22), alertActionsFlags.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = (new[] { alertActionsFlags.Get(26), alertActionsFlags.Get(25), alertActionsFlags.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = (new[] { alertActionsFlags.Get(29), alertActionsFlags.Get(28), alertActionsFlags.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            // The action codes skip bits 30 and 31. EGT_HI starts at bit 32, and MF_Limit ends at
            // bit 40.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = (new[] { alertActionsFlags.Get(34), alertActionsFlags.Get(33), alertActionsFlags.Get(32) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = (new[] { alertActionsFlags.Get(37), alertActionsFlags.Get(36), alertActionsFlags.Get(35) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = (new[] { alertActionsFlags.Get(40), alertActionsFlags.Get(39), alertActionsFlags.Get(38) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>());


            // From here on the values are sequential shorts read at ptr. ExcessRPM and
            // MinOilPressRPM_RPM are stored unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref ptr);
            // A scale of 0.1 gives one decimal place. For example, a raw 955 becomes 95.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;
            
            // Pressure values use a scale of 0.001. For example, a raw 1234 becomes 1.234.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref ptr);

            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
            
            // Engine temperature uses the 0.1 scale, like the injector percent.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.1;

            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.001;

            short add = buffer.ToShort(ref ptr);
        }

        /// <summary>
        /// Fills Ajuste.Config.WheelFlags from a bit block. Only bits 0 to 7 are read, even though
        /// the guard requires 16.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {

            BitArray buffArray = buffer.ToArray().ToReverseBitArray();

            // A buffer shorter than two bytes' worth of bits throws before any WheelFlags field is
            // changed.
            if (buffArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WheelFlags.FrontWheelType =
                (WheelFlagsType.WheelTireTypeEnum) (buffArray[0] ? 1 : 0);

            Ajuste.Config.WheelFlags.RearWheelType =
                (WheelFlagsType.WheelTireTypeEnum) (buffArray[1] ? 1 : 0);


            byte[] bArray0 = new byte[1];
            // The traction type is a two-bit code from bits 2 and 3, with bit 2 as the high bit.
            // For example, bit 2 = false and bit 3 = true give 1.
            BitArray bitArray0 = new BitArray(new bool[] {buffArray.Get(3), buffArray.Get(2)});
            bitArray0.CopyTo(bArray0, 0);
            Ajuste.Config.WheelFlags.TractionType =
                ((int)bArray0[0]).TryParseEnum<WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);

            // Bits 4 to 7 describe the drive-shaft speed calculation and where the front and rear
            // speed data come from. Each is a single bit mapped to 0 or 1.
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = buffArray[4];

            Ajuste.Config.WheelFlags.DriveshaftWheelType =
                (WheelFlagsType.WheelTireTypeEnum) (buffArray[5] ? 1 : 0);

            Ajuste.Config.WheelFlags.FrontDataSource =
                (WheelFlagsType.SpeedSourceTypeEnum) (buffArray[6] ? 1 : 0);

            Ajuste.Config.WheelFlags.RearDataSource =
                (WheelFlagsType.SpeedSourceTypeEnum) (buffArray[7] ? 1 : 0);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY pairs of shorts, in the order
        /// Atraso then Tempo for each entry.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int ptr = 0;
            
            // Clearing first leaves the table holding only the entries read here, keyed 0 to
            // capacity-1.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem item = new GearRampItem();

                // Atraso is stored in tenths and Tempo in hundredths. For example, raw values 125
                // and 250 become 12.5 and 2.5. The division is done in double, so fractions are
                // kept.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref ptr)) / 10;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref ptr)) / 100;

                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Fills Ajuste.Config.ProNitroFlags from a bit block. Only bits 0 to 3 are used, even
        /// though the guard requires 16 bits.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray buffArray = buffer.ToArray().ToReverseBitArray();

            // A buffer holding fewer than 16 bits throws before any field is set.
            if (buffArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = buffArray[0];

            byte[] startModeValue = new byte[1];
            // The start mode is a two-bit code from bits 1 and 2, with bit 1 as the high bit. For
            // example, bit 1 = true and bit 2 = true give 3.
            BitArray startModeBits = new BitArray(new bool[] { buffArray.Get(2), buffArray.Get(1) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)startModeValue[0]).TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(Ajuste.Config.ProNitroFlags.StartMode);

            // The output mode is the single bit 3, cast straight to enum value 0 or 1.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum) (buffArray.Get(3) ? 1 : 0);

        }
    }


}
