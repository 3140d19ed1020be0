/*
 * Decodes raw byte buffers into sections of Ajuste.Config: auxiliary output flags, alert enables,
 * actions and thresholds, wheel settings, gear ramp entries and pro nitro flags. Each flag decoder
 * turns its buffer into a bit array with Util.BitMisc.ToReverseBitArray, then reads fixed bit
 * positions from it. A single bit becomes a boolean or picks one of two enum members. Groups of
 * two or three bits are packed into an integer and handed to TryParseEnum. The alert and gear ramp
 * decoders also read consecutive shorts through a ref index and scale them into doubles. The
 * methods share no state except the Ajuste.Config object they write to.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using Configuration = FTManager_Bll.FTAdjust.Configuration;

    public partial class Converter_144 : IConverter
    {

        /// <summary>
        /// Reads bit positions 0 through 63 of the converted array and writes each field or bit
        /// group into Ajuste.Config.AuxOutFlags, field by field.
        /// </summary>
        private void AuxOutFlags_SetData(Util.ByteArray buffer)
        {
            // All positions used below are indexes into this converted array, not raw byte and bit
            // offsets of the buffer.
            var ba = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // A short buffer throws here, before any AuxOutFlags field is assigned, so the section
            // is never left half updated. Bits past position 63 are ignored.
            if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] b_1 = new byte[1];
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte. So ba[1] carries
            // value 1 and ba[0] carries value 2. For example, ba[0]=true and ba[1]=false gives 2,
            // and the range is 0–3.
            new BitArray(new bool[] { ba.Get(1), ba.Get(0) }).CopyTo(b_1, 0);
            // The field's current value is passed as the second argument of TryParseEnum alongside
            // the decoded integer.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)b_1[0]).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = ba[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = ba[3];
            byte[] b_2 = new byte[1];
            new BitArray(new bool[] { ba.Get(5), ba.Get(4) }).CopyTo(b_2, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)b_2[0]).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = ba[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = ba[7];
            byte[] b_3 = new byte[1];
            new BitArray(new bool[] { ba.Get(9), ba.Get(8) }).CopyTo(b_3, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)b_3[0]).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = ba[10];
            byte[] b_4 = new byte[1];
            new BitArray(new bool[] { ba.Get(12), ba.Get(11) }).CopyTo(b_4, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)b_4[0]).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = ba[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = ba[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = ba[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = ba[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = ba[17];
            byte[] b_5 = new byte[1];
            // A three-bit group with the same packing: ba[20] is worth 1, ba[19] is worth 2 and
            // ba[18] is worth 4. For example, only ba[18] set gives 4, and the range is 0–7.
            new BitArray(new bool[] { ba.Get(20), ba.Get(19), ba.Get(18) }).CopyTo(b_5, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)b_5[0]).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = ba[21];
            // A set bit selects Invertida and a clear bit selects Normal. The same pattern is used
            // for the other two-member enums below.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = ba[22] ? Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = ba[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = ba[24] ? Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;
            byte[] b_6 = new byte[1];
            new BitArray(new bool[] { ba.Get(27), ba.Get(26), ba.Get(25) }).CopyTo(b_6, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)b_6[0]).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = ba[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = ba[29] ? Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = ba[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = ba[31];
            // Positions 32 and above are read from here on, which is why the length check requires
            // 64 bits.
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = ba[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = ba[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = ba[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = ba[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = ba[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = ba[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = ba[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = ba[39];
            byte[] b_7 = new byte[1];
            // Same three-bit packing for positions 42, 41 and 40: ba[42] is worth 1 and ba[40] is
            // worth 4.
            new BitArray(new bool[] { ba.Get(42), ba.Get(41), ba.Get(40) }).CopyTo(b_7, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)b_7[0]).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = ba[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = ba[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = ba[45];
            byte[] b_8 = new byte[1];
            new BitArray(new bool[] { ba.Get(47), ba.Get(46) }).CopyTo(b_8, 0);
            // Both drive shaft mode fields are parsed as SpeedDetectionMondeEnum, from the pairs
            // 47/46 and 49/48.
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)b_8[0]).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            byte[] b_9 = new byte[1];
            new BitArray(new bool[] { ba.Get(49), ba.Get(48) }).CopyTo(b_9, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)b_9[0]).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = ba[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = ba[51];
            // Reuses ShiftAlertModeEnum, so a set bit means PorMarcha, the same mapping as
            // ShiftAlertMode at position 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = ba[52] ? Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = ba[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = ba[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = ba[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = ba[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = ba[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = ba[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = ba[59] ? Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = ba[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = ba[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = ba[62];
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = ba[63] ? Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }
        /// <summary>
        /// Decodes the alert section in wire order: a block of enable bits, a block of three-bit
        /// action codes, then a run of shorts for thresholds.
        /// </summary>
        private void AlertasFlags_SetData(Util.ByteArray buffer)
        {
            // idx is a cursor shared by every read below and passed by ref. Each read starts where
            // the previous one stopped, so reordering these statements would shift every later
            // field.
            int idx = 0;
            // The first block is SIZE_BYTES of AlertEnabledFlagsType. Positions 0–12 map
            // one-to-one onto the enable flags.
            var ba = Util.BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray());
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

            // Each alert takes three consecutive positions, passed from highest to lowest.
            // Positions 30 and 31 are not read, so EGT_HI starts at 32 and MF_Limit ends at 40.
            var ba2 = Util.BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new [] { ba2.Get(2), ba2.Get(1), ba2.Get(0) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { ba2.Get(5), ba2.Get(4), ba2.Get(3) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { ba2.Get(8), ba2.Get(7), ba2.Get(6) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { ba2.Get(11), ba2.Get(10), ba2.Get(9) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { ba2.Get(14), ba2.Get(13), ba2.Get(12) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { ba2.Get(17), ba2.Get(16), ba2.Get(15) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { ba2.Get(20), ba2.Get(19), ba2.Get(18) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { ba2.Get(23), ba2.Get(22), ba2.Get(21) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { ba2.Get(26), ba2.Get(25), ba2.Get(24) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { ba2.Get(29), ba2.Get(28), ba2.Get(27) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] { ba2.Get(34), ba2.Get(33), ba2.Get(32) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] { ba2.Get(37), ba2.Get(36), ba2.Get(35) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[] { ba2.Get(40), ba2.Get(39), ba2.Get(38) }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // The thresholds follow the two flag blocks. ExcessRPM and MinOilPressRPM_RPM are
            // stored as raw integers with no scaling.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // The raw value is scaled by 0.1. For example, 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1d;
            // The pressure fields are scaled by 0.001. For example, a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            // Engine temperature uses 0.1 like the injector percentage, so 950 becomes 95.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            var val = buffer.ToShort(ref idx);
        }
        /// <summary>
        /// Reads positions 0–5 and 8–13 of the converted array into Ajuste.Config.WheelFlags.
        /// Positions 6, 7, 14 and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(Util.ByteArray buffer)
        {
            var ba = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check needs 16 bits even though the highest position read is 13.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A set bit means Slick and a clear bit means Radial. The same mapping holds for the
            // rear and drive shaft tire types.
            Ajuste.Config.WheelFlags.FrontWheelType = ba[0] ? Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.RearWheelType = ba[1] ? Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;
            byte[] b_1 = new byte[1];
            // ba[3] is worth 1 and ba[2] is worth 2 in the packed byte. For example, only ba[2]
            // set gives TractionType raw value 2.
            new BitArray(new bool[] { ba.Get(3), ba.Get(2) }).CopyTo(b_1, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)b_1[0]).TryParseEnum<Configuration.FlagsType.WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = ba[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = ba[5] ? Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;
            // These three-bit groups go through Util.BitMisc.BitsToInt instead of BitArray.CopyTo.
            // The bits are still passed from highest position to lowest, as in the other groups.
            Ajuste.Config.WheelFlags.FrontDataSource = Util.BitMisc.BitsToInt(new[] { ba.Get(10), ba.Get(9), ba.Get(8) }).TryParseEnum<Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = Util.BitMisc.BitsToInt(new[] { ba.Get(13), ba.Get(12), ba.Get(11) }).TryParseEnum<Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.RearDataSource);
        }
        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of shorts, two per entry, for
        /// GEARRAMPTABLECAPACITY entries.
        /// </summary>
        private void GearRamps_SetData(Util.ByteArray buffer)
        {
            int idx = 0;
            // Clearing first means the table ends up holding only the entries read from this
            // buffer.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var ramp = new Configuration.Gear.GearRampItem();
                // Atraso is the first short of the pair, divided by 10. For example, 25 becomes
                // 2.5.
                ramp.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10d;
                // Tempo is the second short, divided by 100. For example, 150 becomes 1.5.
                ramp.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100d;
                // Entries are keyed by the loop index, from 0 up to capacity minus one, in buffer
                // order.
                Ajuste.Config.GearRamps.Table.Add(i, ramp);
            }
        }
        /// <summary>
        /// Reads positions 0–3 of the converted array into Ajuste.Config.ProNitroFlags.
        /// </summary>
        private void ProNitroFlags_SetData(Util.ByteArray buffer)
        {
            var ba = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required, although only positions 0 to 3 are used.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.ProNitroFlags.Enabled = ba[0];
            byte[] b_1 = new byte[1];
            // ba[2] is worth 1 and ba[1] is worth 2. For example, ba[1]=true and ba[2]=true gives
            // 3.
            new BitArray(new bool[] { ba.Get(2), ba.Get(1) }).CopyTo(b_1, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)b_1[0]).TryParseEnum<Configuration.FlagsType.ProNitroFlagsType.ProNitroStartModeEnum>(Ajuste.Config.ProNitroFlags.StartMode);
            // A set bit at position 3 selects Invertida and a clear bit selects Normal.
            Ajuste.Config.ProNitroFlags.OutputMode = ba.Get(3) ? Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
        }
    }
}
