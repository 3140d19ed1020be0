/*
 * Decodes raw configuration blocks, received as ByteArray buffers, into the matching sections of
 * Ajuste.Config: auxiliary-output flags, alert flags and thresholds, wheel flags, the gear ramp
 * table and the pro nitro flags. Flag blocks are first turned into a BitArray by
 * BitMisc.ToReverseBitArray and then read at fixed bit positions. Multi-bit fields are rebuilt
 * into small integers before they are mapped to enums. Numeric blocks are read as consecutive
 * shorts through a shared ref offset and scaled into decimal values. The methods return nothing;
 * the only state they share is Ajuste.Config, which they overwrite in place, so the buffer passed
 * in must start with the block the method expects.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {


        /// <summary>
        /// Reads a 64-bit auxiliary-output flag word into Ajuste.Config.AuxOutFlags. Fields are
        /// packed back to back from bit 0 to bit 63 with no gaps: single bits become bools or
        /// two-valued enums, and groups of 2 or 3 bits become enum numbers. Every index below is
        /// tied to that fixed layout, so moving one field means renumbering every field after it.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // convert to flags.
            System.Collections.BitArray bitList = BitMisc.ToReverseBitArray(buffer.ToArray());

            // With fewer than 64 bits the fields up to bit 63 cannot all be read, so the method
            // stops before changing any setting; bits past 63 are never read.
            if (bitList.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // eletro esporte mode
            byte[] data = new byte[1];
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte, so listing bit 1
            // before bit 0 makes bitList[0] the high bit. For example, bitList[0]=true and
            // bitList[1]=false give data[0]=2, and both true give 3.
            BitArray tmpBits = new BitArray(new bool[] { bitList.Get(1), bitList.Get(0) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)data[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitList[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitList[3];

            data = new byte[1];
            tmpBits = new BitArray(new bool[] { bitList.Get(5), bitList.Get(4) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)data[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitList[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitList[7];

            data = new byte[1];
            tmpBits = new BitArray(new bool[] { bitList.Get(9), bitList.Get(8) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)data[0]).TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitList[10];

            data = new byte[1];
            tmpBits = new BitArray(new bool[] { bitList.Get(12), bitList.Get(11) });
            tmpBits.CopyTo(data, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)data[0]).TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);

            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitList[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitList[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitList[15];

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitList[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitList[17];

            data = new byte[1];
            // This three-bit group uses the same reversed order: bitList[18] has weight 4,
            // bitList[19] weight 2 and bitList[20] weight 1, so bits 18 to 20 = true, false, true
            // give 5.
            tmpBits = new BitArray(new bool[] { bitList.Get(20), bitList.Get(19), bitList.Get(18) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)data[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitList[21];
            // A single-bit enum is cast straight from the raw bit, 0 or 1, with no TryParseEnum
            // step.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitList[22] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitList[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(bitList[24] ? 1 : 0);

            data = new byte[1];
            tmpBits = new BitArray(new bool[] { bitList.Get(27), bitList.Get(26), bitList.Get(25) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)data[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitList[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitList[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitList[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = bitList[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitList[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitList[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitList[34];

            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitList[35];

            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitList[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitList[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitList[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitList[39];

            data = new byte[1];
            // Gear detection mode is a three-bit group with bitList[40] as the high bit, so bits
            // 40 to 42 = false, true, true give 3.
            tmpBits = new BitArray(new bool[] { bitList.Get(42), bitList.Get(41), bitList.Get(40) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)data[0]).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitList[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitList[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitList[45];

            data = new byte[1];
            // Both drive-shaft speed modes are two-bit groups (46-47 here, 48-49 below) decoded
            // into SpeedDetectionMondeEnum, with the lower index as the high bit.
            tmpBits = new BitArray(new bool[] { bitList.Get(47), bitList.Get(46) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)data[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            data = new byte[1];
            tmpBits = new BitArray(new bool[] { bitList.Get(49), bitList.Get(48) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)data[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitList[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bitList[51];

            // GearChangeOutMode reuses ShiftAlertModeEnum, the same enum that ShiftAlertMode reads
            // from bit 59, each taken from a single bit.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bitList[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitList[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitList[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitList[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitList[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitList[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitList[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bitList[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitList[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitList[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitList[62];
            // Bit 63 is the last position that the 64-bit length check at the top guarantees.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(bitList[63] ? 1 : 0);

        }

        /// <summary>
        /// Reads an alert block in three consecutive parts. First come the per-alert enable bits
        /// (AlertEnabledFlagsType.SIZE_BYTES bytes), then the per-alert action codes
        /// (AlertActionsFlagsType.SIZE_BYTES bytes), then a run of two-byte threshold values.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // doneLen is passed by ref to every read, which is how the three parts share one
            // position in the buffer, so they must be read in the order written here.
            int doneLen = 0;

            // alert enabled flags

            BitArray bitList = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref doneLen, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            // Enable bits take one bit per alert, from bit 0 to bit 15, and the action codes below
            // use the same alert order.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bitList[0]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bitList[1]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bitList[2]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bitList[3]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bitList[4]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bitList[5]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bitList[6]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bitList[7]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bitList[8]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bitList[9]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bitList[10]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bitList[11]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bitList[12]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bitList[13]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bitList[14]; // (1 bit)
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bitList[15]; // (1 bit)

            // alert actions flags

            bitList = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref doneLen, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert action is a three-bit code from consecutive bits, listed highest index
            // first as in the enum groups of AuxOutFlags_SetData. It goes to the bool-array
            // TryParseEnum overload, which is given no current value.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { bitList.Get(2), bitList.Get(1), bitList.Get(0) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { bitList.Get(5), bitList.Get(4), bitList.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { bitList.Get(8), bitList.Get(7), bitList.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { bitList.Get(11), bitList.Get(10), bitList.Get(9) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { bitList.Get(14), bitList.Get(13), bitList.Get(12) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { bitList.Get(17), bitList.Get(16), bitList.Get(15) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { bitList.Get(20), bitList.Get(19), bitList.Get(18) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { bitList.Get(23), bitList.Get(22), bitList.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { bitList.Get(26), bitList.Get(25), bitList.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { bitList.Get(29), bitList.Get(28), bitList.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // Action codes run contiguously from bit 0 to bit 29 and resume at bit 32 here, so
            // bits 30 and 31 are not read; EGT_HI through RPMReadError occupy bits 32 to 49.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { bitList.Get(34), bitList.Get(33), bitList.Get(32) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { bitList.Get(37), bitList.Get(36), bitList.Get(35) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { bitList.Get(40), bitList.Get(39), bitList.Get(38) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { bitList.Get(43), bitList.Get(42), bitList.Get(41) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { bitList.Get(46), bitList.Get(45), bitList.Get(44) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[] { bitList.Get(49), bitList.Get(48), bitList.Get(47) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // Thresholds are consecutive shorts, each with a fixed scale factor: ExcessRPM and
            // MinOilPressRPM_RPM are stored unscaled, and the others are multiplied by 0.1 or
            // 0.001.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref doneLen);                                 // (2 bytes)
            // With the 0.1 factor a raw value of 955 becomes 95.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = buffer.ToShort(ref doneLen) * 0.1d;        // (2 bytes)
            // With the 0.001 factor a raw value of 2500 becomes 2.5, so every pressure field here
            // has three decimal places of resolution.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = buffer.ToShort(ref doneLen) * 0.001d;     // (2 bytes)
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref doneLen);                        // (2 bytes)
            Ajuste.Config.AlertasFlags.ExcessMapPress = buffer.ToShort(ref doneLen) * 0.001d;           // (2 bytes)
            Ajuste.Config.AlertasFlags.HighOilPress = buffer.ToShort(ref doneLen) * 0.001d;             // (2 bytes)
            Ajuste.Config.AlertasFlags.LowOilPress = buffer.ToShort(ref doneLen) * 0.001d;              // (2 bytes)
            Ajuste.Config.AlertasFlags.LowFuelPress = buffer.ToShort(ref doneLen) * 0.001d;             // (2 bytes)
            // HighEngineTemp uses the same 0.1 factor as InjectorOpenPrecent, so a raw value of
            // 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = buffer.ToShort(ref doneLen) * 0.1d;             // (2 bytes)
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = buffer.ToShort(ref doneLen) * 0.001d;       // (2 bytes)
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = buffer.ToShort(ref doneLen) * 0.001d;       // (2 bytes)
            short MF_Limit_Press_Null = buffer.ToShort(ref doneLen); // <DOES NOT EXIST>
        }

        /// <summary>
        /// Reads a 16-bit wheel flag block into Ajuste.Config.WheelFlags. Tyre types, traction and
        /// drive-shaft options sit in bits 0 to 5, and the front and rear speed-source codes in
        /// bits 8 to 13.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            // convert to flags.
            System.Collections.BitArray bitList = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A list shorter than 16 bits aborts the method before any wheel setting is changed.
            if (bitList.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each tyre type is cast directly from one bit, giving enum value 0 or 1.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bitList[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bitList[1] ? 1 : 0);

            byte[] data = new byte[1];
            // Traction type is a two-bit group with bitList[2] as the high bit, so bits 2 and 3 =
            // true, false give 2.
            BitArray tmpBits = new BitArray(new bool[] { bitList.Get(3), bitList.Get(2) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.WheelFlags.TractionType = ((int)data[0]).TryParseEnum<WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitList[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bitList[5] ? 1 : 0);

            // Each speed source is a three-bit code built by BitMisc.BitsToInt from bits listed
            // highest index first: 8 to 10 for the front, 11 to 13 for the rear. Bits 6, 7, 14 and
            // 15 are not read by this method.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { bitList.Get(10), bitList.Get(9), bitList.Get(8) }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { bitList.Get(13), bitList.Get(12), bitList.Get(11) }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GearRampTable.GEARRAMPTABLECAPACITY consecutive pairs
        /// of shorts, delay then time, which is four bytes per entry.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            // Montando a tabela de marchas.
            int doneLen = 0;
            // Clearing first leaves the table holding only this buffer's entries, keyed 0 to
            // capacity minus one, instead of mixing them with a previous load.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem rampItem = new GearRampItem();
                // Dividing by 10d and 100d makes the division floating-point, so a raw Atraso of
                // 25 becomes 2.5 and a raw Tempo of 150 becomes 1.5 rather than being truncated.
                rampItem.Atraso = buffer.ToShort(ref doneLen) / 10d;
                rampItem.Tempo = buffer.ToShort(ref doneLen) / 100d;
                Ajuste.Config.GearRamps.Table.Add(i, rampItem);
            }
        }

        /// <summary>
        /// Reads the pro nitro flag block: bit 0 sets Enabled, bits 1 and 2 form the start mode,
        /// and bit 3 selects the output mode.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            // convert to flags.
            System.Collections.BitArray bitList = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A list with fewer than 16 bits is rejected before Enabled is touched, even though
            // only bits 0 to 3 are read.
            if (bitList.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bitList[0];

            byte[] data = new byte[1];
            // The start mode is a two-bit group with bitList[1] as the high bit, so bit 1 set and
            // bit 2 clear give start mode 2.
            BitArray tmpBits = new BitArray(new bool[] { bitList.Get(2), bitList.Get(1) });
            tmpBits.CopyTo(data, 0);

            Ajuste.Config.ProNitroFlags.StartMode = ((int)data[0]).TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(Ajuste.Config.ProNitroFlags.StartMode);
            // The output mode is cast directly from bit 3, giving enum value 0 or 1 with no
            // TryParseEnum step.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bitList.Get(3) ? 1 : 0);
        }
    }
}
