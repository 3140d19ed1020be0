/*
 * Decodes raw device buffers into sections of Ajuste.Config: auxiliary output flags, alert
 * enables, actions and thresholds, wheel and speed-source flags, the gear ramp table, and the
 * nitro controller flags. Each method takes a ByteArray and writes the matching properties in
 * place. Flag buffers go through ToReverseBitArray. Fields of two or three bits are packed into
 * one byte with BitArray.CopyTo and then mapped to an enum. The alert and gear ramp buffers are
 * read in sequence through a running offset. The methods share no state except Ajuste.Config, and
 * each starts reading its own buffer from the beginning.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_147 : IConverter {


        /// <summary>
        /// Unpacks the 64-bit auxiliary output flag block into Ajuste.Config.AuxOutFlags. Each bit
        /// index from 0 to 63 is read exactly once, as a single flag or as part of a two- or
        /// three-bit field.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer) {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // The buffer must give at least 64 bits, which is eight bytes. A shorter buffer is
            // rejected here, before any property is changed.
            if(bits.Count < 64) {  throw new InvalidOperationException("Buffer de tamanho inválido."); }

            byte[] aux;

            aux = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte. Listing bits[1] before
            // bits[0] therefore makes bits[0] the high bit. For example, bits[0]=true and
            // bits[1]=false give 0b10 = 2.
            new BitArray(new bool[] { bits[1], bits[0] }).CopyTo(aux, 0);
            // The packed number is passed to TryParseEnum together with the property's present
            // value as the second argument.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)aux[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

            aux = new byte[1];
            new BitArray(new bool[] { bits[5], bits[4] }).CopyTo(aux, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)aux[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];

            aux = new byte[1];
            new BitArray(new bool[] { bits[9], bits[8] }).CopyTo(aux, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)aux[0]).TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

            aux = new byte[1];
            new BitArray(new bool[] { bits[12], bits[11] }).CopyTo(aux, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)aux[0]).TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];

            aux = new byte[1];
            // Three-bit field from bits 18 to 20, with bits[18] as the most significant bit. For
            // example, bits 18, 19 and 20 set to 1, 0 and 1 give 4 + 0 + 1 = 5.
            new BitArray(new bool[] { bits[20], bits[19], bits[18] }).CopyTo(aux, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)aux[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // Single bits that select between two enum values map true to Invertida and false to
            // Normal.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = bits[22] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = bits[24] ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;

            aux = new byte[1];
            // Laid out the same way as BOOST_Mode and parsed with the same enum type, but taken
            // from bits 25 to 27.
            new BitArray(new bool[] { bits[27], bits[26], bits[25] }).CopyTo(aux, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)aux[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = bits[29] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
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

            aux = new byte[1];
            // Three-bit gear detection mode, with bits[40] as the high bit. bits[51] holds the
            // separate enable flag for gear detection.
            new BitArray(new bool[] { bits[42], bits[41], bits[40] }).CopyTo(aux, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)aux[0]).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            aux = new byte[1];
            // The two drive shaft modes use adjacent two-bit fields, bits 46–47 and 48–49, and are
            // parsed with the same enum type.
            new BitArray(new bool[] { bits[47], bits[46] }).CopyTo(aux, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)aux[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            aux = new byte[1];
            new BitArray(new bool[] { bits[49], bits[48] }).CopyTo(aux, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)aux[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = bits[52] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = bits[59] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            // Bit 63 is the last bit the size check guarantees. A set bit selects Subida and a
            // clear bit selects Descida.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = bits[63] ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }

        /// <summary>
        /// Reads the alert block in a fixed order through one running offset. First comes the
        /// enable bitfield, then the action bitfield, then consecutive two-byte thresholds.
        /// Reordering any read shifts every field that follows it.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer) {
            int offset = 0;
            BitArray bits;

            // SubArrayFromRefIdx takes the next SIZE_BYTES bytes and advances offset by that
            // amount through the ref parameter. The next read then starts right after this field.
            bits = buffer.SubArrayFromRefIdx(ref offset, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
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

            bits = buffer.SubArrayFromRefIdx(ref offset, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // Each alert action is a three-bit group listed high bit first, in the same pattern as
            // the CopyTo packing elsewhere. ExcessRPM uses bits 0 to 2, InjectionOpen uses bits 3
            // to 5, and so on.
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
            // The groups are contiguous up to InjectorsFail at bits 27 to 29. Bits 30 and 31 are
            // not read, and EGT_HI starts at bit 32.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { bits[34], bits[33], bits[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { bits[37], bits[36], bits[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { bits[40], bits[39], bits[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // The thresholds follow the two bitfields. Each ToShort call reads a two-byte value at
            // offset and advances it.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref offset);
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            // Pressure thresholds are stored in thousandths. For example, a raw 1500 becomes 1.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref offset);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            // Temperature is stored in tenths, like the injector-open percentage. For example, a
            // raw 950 becomes 95.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            var t = buffer.ToShort(ref offset);
        }

        /// <summary>
        /// Unpacks the wheel flag block into Ajuste.Config.WheelFlags: tyre types, traction type,
        /// the drive shaft speed settings and the front and rear speed sources.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer) {
            byte[] aux;
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // At least 16 bits (two bytes) are required. The highest bit read below is bit 13.
            if(bits.Count < 16) {  throw new InvalidOperationException("Buffer de tamanho inválido."); }

            // For each tyre-type bit, true maps to Slick and false maps to Radial.
            Ajuste.Config.WheelFlags.FrontWheelType = bits[0] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.RearWheelType = bits[1] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;

            aux = new byte[1];
            // Two-bit traction type with bits[2] as the high bit. For example, bits 2 and 3 set to
            // 1 and 1 give 3.
            new BitArray(new bool[] { bits[3], bits[2] }).CopyTo(aux, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)aux[0]).TryParseEnum<WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = bits[5] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            // The speed sources are three-bit groups, front at bits 8 to 10 and rear at bits 11 to
            // 13, built through BitMisc.BitsToInt rather than CopyTo. Bits 6 and 7 are not read.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { bits[13], bits[12], bits[11] }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of two-byte
        /// values, advancing buffIdx by two bytes for each read.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer) {
            Int32 buffIdx = 0;
            // Clearing first means each load starts from an empty table. The keys 0 to capacity−1
            // added below then never meet entries from an earlier load.
            Ajuste.Config.GearRamps.Table.Clear();
            for(int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++) {
                GearRampItem item = new GearRampItem();
                // Atraso is stored in tenths and Tempo in hundredths. For example, raw values 25
                // and 150 give Atraso 2.5 and Tempo 1.5.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref buffIdx)) / 10;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref buffIdx)) / 100;
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Unpacks the nitro controller flags from bits 0 to 3 of a buffer that must hold at least
        /// 16 bits. Bit 0 is the enable flag.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer) {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if(bits.Count < 16) {  throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Config.ProNitroFlags.Enabled = bits[0];

            byte[] aux = new byte[1];
            // Two-bit start mode with bits[1] as the high bit, packed the same way as the
            // auxiliary output modes.
            new BitArray(new bool[] { bits[2], bits[1] }).CopyTo(aux, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)aux[0]).TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(Ajuste.Config.ProNitroFlags.StartMode);

            // A set bit 3 selects the Invertida output mode, and a clear bit selects Normal.
            Ajuste.Config.ProNitroFlags.OutputMode = bits[3] ? ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
        }
    }
}
