/*
 * Decodes raw byte buffers into five sections of Ajuste.Config: auxiliary output flags, alert
 * flags and thresholds, wheel flags, the gear ramp table and the ProNitro flags. Each method reads
 * from the start of the buffer it is given, writes directly into its section and returns nothing.
 * The flag methods turn the buffer into an indexed bit sequence with BitMisc.ToReverseBitArray.
 * Single bits become booleans or 0/1 enum values, and runs of two or three bits are packed into a
 * number before enum parsing. The alert and gear ramp methods instead walk the buffer with a ref
 * index, reading short values in a fixed order and scaling them.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        /// <summary>
        /// Splits a flag buffer of at least 64 bits into the AuxOutFlags fields. Every index from 0
        /// to 63 is read exactly once, with no gaps or overlaps, so this method is the complete map
        /// of those 64 bits.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any assignment, so a short buffer throws and leaves
            // AuxOutFlags unchanged. Bits beyond index 63 in a longer buffer are ignored.
            if (bits.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // EletroMode_1
            byte[] vEletroMode_1 = new byte[1];
            // BitArray.CopyTo puts element 0 of this array in the lowest bit of the byte, so the
            // lower bit index, listed last, becomes the most significant bit. With bits[0] set and
            // bits[1] clear the value is 2; with both set it is 3.
            BitArray barrayEletroMode_1 = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            barrayEletroMode_1.CopyTo(vEletroMode_1, 0);
            // The same pack-then-parse steps repeat for every multi-bit field below. Only the bit
            // indices and the target property change.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum(vEletroMode_1[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

            // EletroMode_2
            byte[] vEletroMode_2 = new byte[1];
            BitArray barrayEletroMode_2 = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            barrayEletroMode_2.CopyTo(vEletroMode_2, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum(vEletroMode_2[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];

            // FuelPumpMode
            byte[] vFuelPumpMode = new byte[1];
            BitArray barrayFuelPumpMode = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            barrayFuelPumpMode.CopyTo(vFuelPumpMode, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum(vFuelPumpMode[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

            // AC_Actuation
            byte[] vAC_Actuation = new byte[1];
            BitArray barrayAC_Actuation = new BitArray(new bool[] { bits.Get(12), bits.Get(11) });
            barrayAC_Actuation.CopyTo(vAC_Actuation, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum(vAC_Actuation[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];

            // VTEC
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];

            // BOOST
            byte[] vBOOST_Mode = new byte[1];
            // Three-bit field with bits[18] as the most significant bit. Bits 18, 19 and 20 set to
            // 1, 0, 1 pack to 4 + 0 + 1 = 5, so values 0 to 7 can reach TryParseEnum.
            BitArray barrayBOOST_Mode = new BitArray(new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) });
            barrayBOOST_Mode.CopyTo(vBOOST_Mode, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum(vBOOST_Mode[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // Single-bit enums are cast directly from 0 or 1, without TryParseEnum, so a set bit
            // yields the enum value 1.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);

            // LaunchRevLimiter_EN & Launch Rev Limiter Mode
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);

            // NITRO
            byte[] vNITRO_Mode = new byte[1];
            BitArray barrayNITRO_Mode = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            barrayNITRO_Mode.CopyTo(vNITRO_Mode, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum(vNITRO_Mode[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];

            // MapOut_EN
            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];

            // AuxIdle
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];

            // BOOST_IncreaseButton_EN & TimeBased/GearBased Retard
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];

            // GearDetection
            byte[] vGearDetectionMode = new byte[1];
            BitArray barrayGearDetectionMode = new BitArray(new bool[] { bits.Get(42), bits.Get(41), bits.Get(40) });
            barrayGearDetectionMode.CopyTo(vGearDetectionMode, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum(vGearDetectionMode[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];

            // Driveshaft time based
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            // Two adjacent two-bit modes follow: bits 46 and 47 for the retard mode, then bits 48
            // and 49 for the rev limiter mode. In each pair the lower index is the high bit.
            byte[] vDriveshaftRetardMode = new byte[1];
            BitArray barrayDriveshaftRetardMode = new BitArray(new bool[] { bits.Get(47), bits.Get(46) });
            barrayDriveshaftRetardMode.CopyTo(vDriveshaftRetardMode, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum(vDriveshaftRetardMode[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            byte[] vDriveshaftRevlimiterMode = new byte[1];
            BitArray barrayDriveshaftRevlimiterMode = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });
            barrayDriveshaftRevlimiterMode.CopyTo(vDriveshaftRevlimiterMode, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum(vDriveshaftRevlimiterMode[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            // GearChangeOutMode uses ShiftAlertModeEnum, the same enum type that ShiftAlertMode
            // reads from bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bits[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];

            // Lambda Closed Loop
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];

            // Shift Alert
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bits[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Bit 63 is the last bit read here, matching the 64-bit minimum checked at the top.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);
        }

        /// <summary>
        /// Reads alert settings from one buffer in three consecutive blocks: enabled flags, action
        /// codes, then twelve short thresholds. Every read receives the same bufferIdx by ref, so
        /// the statement order below is the order values are taken from the buffer. Inserting or
        /// reordering a read shifts every later field. Unlike the other flag methods, this one has
        /// no length check.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;

            // AlertEnabledFlags
            var bits1 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufferIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            // Enabled flags use one bit per alert at indices 0 to 19. The bit array covers only
            // the AlertEnabledFlagsType.SIZE_BYTES bytes taken from the front of the buffer.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bits1[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bits1[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bits1[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bits1[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bits1[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bits1[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bits1[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bits1[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bits1[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bits1[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bits1[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bits1[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bits1[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bits1[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bits1[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bits1[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = bits1[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = bits1[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = bits1[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = bits1[19];

            // AlertActionsFlags
            var bits2 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufferIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // Action codes use three bits per alert, in the same alert order as the enabled flags.
            // Each bool array lists the group's highest index first, as in the BitArray packing
            // elsewhere in this class, and this TryParseEnum overload takes the bool array
            // directly.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(2), bits2.Get(1), bits2.Get(0) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(5), bits2.Get(4), bits2.Get(3) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(8), bits2.Get(7), bits2.Get(6) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(11), bits2.Get(10), bits2.Get(9) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(14), bits2.Get(13), bits2.Get(12) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(17), bits2.Get(16), bits2.Get(15) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(20), bits2.Get(19), bits2.Get(18) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(23), bits2.Get(22), bits2.Get(21) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(26), bits2.Get(25), bits2.Get(24) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(29), bits2.Get(28), bits2.Get(27) });
            // EGT_HI starts at bit 32, so bits 30 and 31 are not read. The three-bit groups then
            // continue up to bit 61.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(34), bits2.Get(33), bits2.Get(32) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(37), bits2.Get(36), bits2.Get(35) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(40), bits2.Get(39), bits2.Get(38) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(43), bits2.Get(42), bits2.Get(41) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(46), bits2.Get(45), bits2.Get(44) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(49), bits2.Get(48), bits2.Get(47) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(52), bits2.Get(51), bits2.Get(50) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(55), bits2.Get(54), bits2.Get(53) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(58), bits2.Get(57), bits2.Get(56) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits2.Get(61), bits2.Get(60), bits2.Get(59) });

            // AlertItems
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref bufferIdx);
            // ExcessRPM above and MinOilPressRPM_RPM below are stored unscaled, while the rest are
            // converted to double and multiplied. A raw 855 here gives 85.5, and a raw 3500 for a
            // 0.001-scaled pressure gives 3.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref bufferIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            // Temperature uses the 0.1 step rather than 0.001, so a raw 1050 gives 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            // Unlike the others, this value is scaled up with no conversion to double: a raw 120
            // gives 120000.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref bufferIdx) * 1000;
        }

        /// <summary>
        /// Decodes wheel and speed-source flags from a buffer of at least 16 bits. Bits 6, 7, 14
        /// and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // As in the other flag methods, the check comes before any write, so a short buffer
            // leaves WheelFlags unchanged.
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // FrontWheelType & RearWheelType
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[0] ? 1 : 0);
            // Tire types are single bits cast to WheelTireTypeEnum as 0 or 1. DriveshaftWheelType
            // reads the same enum from bit 5.
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[1] ? 1 : 0);

            // Traction
            byte[] vTraction = new byte[1];
            // Traction type packs bits 2 and 3 with bit 2 as the high bit. For example, bit 2 set
            // and bit 3 clear gives 2.
            BitArray barrayTraction = new BitArray(new bool[] { bits.Get(3), bits.Get(2) });
            barrayTraction.CopyTo(vTraction, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum(vTraction[0], Ajuste.Config.WheelFlags.TractionType);

            // Driveshaft
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[5] ? 1 : 0);

            // Speed sources
            Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bits.Get(10), bits.Get(9), bits.Get(8) }), Ajuste.Config.WheelFlags.FrontDataSource);
            // Speed sources take three bits each, 8 to 10 for the front and 11 to 13 for the rear.
            // They go through BitMisc.BitsToInt instead of the BitArray copy used elsewhere, with
            // the array again listing the highest index first.
            Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bits.Get(13), bits.Get(12), bits.Get(11) }), Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of short
        /// values, one pair per table entry.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            // Clearing first lets the loop add keys from 0 upward on every call without meeting
            // entries left by an earlier load.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem item = new GearRampItem();
                // Each entry reads the delay and then the time, so the two values alternate in the
                // buffer. Raw 25 and 150 give an Atraso of 2.5 and a Tempo of 1.5.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) / 10.0;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) / 100.0;
                // The key is the loop index, so an entry's position in the buffer becomes its
                // table key.
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Decodes the ProNitro enable bit, the two-bit start mode and the one-bit output mode.
        /// Only bits 0 to 3 of the 16 required bits are used.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Enabled/StartMode/OutputMode
            Ajuste.Config.ProNitroFlags.Enabled = bits[0];
            byte[] vStartMode = new byte[1];
            // Bit 1 is the high bit of StartMode: bit 1 set and bit 2 clear gives 2, and both set
            // give 3.
            BitArray barrayStartMode = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
            barrayStartMode.CopyTo(vStartMode, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum(vStartMode[0], Ajuste.Config.ProNitroFlags.StartMode);
            // OutputMode is cast straight from the bit as 0 or 1, without TryParseEnum.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bits.Get(3) ? 1 : 0);
        }
    }
}
