/*
 * Decodes raw configuration buffers into the sections of Ajuste.Config that hold auxiliary-output
 * flags, alert flags and limits, wheel flags, the gear ramp table and the pro nitro flags, with
 * one private method per section. The flag methods turn the buffer into a BitArray through
 * BitMisc.ToReverseBitArray and read fixed bit positions from it. A single bit becomes a boolean
 * or a two-valued enum, while a group of two or three adjacent bits is packed into a byte and
 * turned into an enum. The alert and gear ramp methods also walk the buffer with a running
 * position, reading short values in sequence and scaling them. The methods share no state besides
 * the Ajuste.Config object they write into, and each one assigns only its own section.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using Extensions = FTManager_Bll.Util.Extensions;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags from a flag buffer that must yield at least 64 bits.
        /// Every position from 0 to 63 is read exactly once, so the indices below are the whole
        /// layout the buffer is expected to carry.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check runs before any assignment, so a short buffer throws and leaves
            // AuxOutFlags as it was instead of half updated. Bits past 63 are ignored.
            if (data.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var b1 = new byte[1];
            // This is a two-bit field. The BitArray is built with the higher-index bit first, and
            // CopyTo puts BitArray index 0 in the lowest bit of the byte, so data[0] is the high
            // bit. For example, data[0]=true and data[1]=false give BitArray {false,true}, which
            // copies to byte 2. Every packed field below follows the same pattern.
            var EletroBits1 = new BitArray(new[] {data.Get(1), data.Get(0)});
            EletroBits1.CopyTo(b1, 0);
            // The byte is passed to TryParseEnum together with the current EletroMode_1 value, and
            // that value's type also decides which enum the byte is parsed into.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum(b1[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = data[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = data[3];

            var b2 = new byte[1];
            var EletroBits2 = new BitArray(new[] { data.Get(5), data.Get(4) });
            EletroBits2.CopyTo(b2, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum(b2[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = data[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = data[7];

            var b3 = new byte[1];
            var FuelPumpBits = new BitArray(new[] { data.Get(9), data.Get(8) });
            FuelPumpBits.CopyTo(b3, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum(b3[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = data[10];

            var b4 = new byte[1];
            var ACBits = new BitArray(new[] { data.Get(12), data.Get(11) });
            ACBits.CopyTo(b4, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum(b4[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = data[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = data[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = data[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = data[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = data[17];

            var b5 = new byte[1];
            // This is a three-bit field with the same ordering, so value = data[20] + 2*data[19] +
            // 4*data[18]. Bits 18, 19 and 20 set to true, false, true give 5, and the possible
            // range is 0 to 7.
            var BoostBits = new BitArray(new[] {data.Get(20), data.Get(19), data.Get(18)});
            BoostBits.CopyTo(b5, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum(b5[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = data[21];
            // A single bit is cast straight to the enum's underlying value 0 or 1, with no
            // TryParseEnum step, so no enum member numbered 2 or above can come from this bit.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum) (data[22] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = data[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum) (data[24] ? 1 : 0);

            var b6 = new byte[1];
            var NitroBits = new BitArray(new[] {data.Get(27), data.Get(26), data.Get(25)});
            NitroBits.CopyTo(b6, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum(b6[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = data[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum) (data[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = data[30];

            Ajuste.Config.AuxOutFlags.MapOut_EN = data[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = data[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = data[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = data[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = data[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = data[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = data[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = data[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = data[39];

            var b7 = new byte[1];
            // Gear detection mode takes bits 40 to 42, with bit 40 as the most significant bit,
            // which gives values 0 to 7.
            var GearDetectionModeBits = new BitArray(new[] {data.Get(42), data.Get(41), data.Get(40)});
            GearDetectionModeBits.CopyTo(b7, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum(b7[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = data[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = data[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = data[45];

            var b8 = new byte[1];
            // Bits 46 and 47 hold DriveShaftTimeBasedRetardMode, and bits 48 and 49 below hold
            // DriveShaftTimeBasedRevLimiterMode. In both cases the lower index is the high bit.
            var mode45Bits = new BitArray(new[] {data.Get(47), data.Get(46)});
            mode45Bits.CopyTo(b8, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode =
                Extensions.TryParseEnum(b8[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            var b9 = new byte[1];
            var mode47Bits = new BitArray(new[] { data.Get(49), data.Get(48) });
            mode47Bits.CopyTo(b9, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode =
                Extensions.TryParseEnum(b9[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = data[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = data[51];
            // GearChangeOutMode uses ShiftAlertModeEnum, the same enum type that ShiftAlertMode
            // reads from bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum) (data[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = data[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = data[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = data[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = data[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = data[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = data[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum) (data[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = data[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = data[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = data[62];
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum) (data[63] ? 1 : 0);


        }
        /// <summary>
        /// Fills Ajuste.Config.AlertasFlags from a buffer laid out in this order: the enabled-flag
        /// block, the action block, then a run of short values. bufPos is passed by ref to every
        /// read so that each read starts where the previous one ended, which means moving any read
        /// shifts every field after it.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            var bufPos = 0;

            // The enabled block is AlertEnabledFlagsType.SIZE_BYTES long and carries one bit per
            // alert, in positions 0 to 12 in the order of the assignments below.
            var data = BitMisc.ToReverseBitArray(buffer
                .SubArrayFromRefIdx(ref bufPos, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = data[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = data[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = data[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = data[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = data[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = data[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = data[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = data[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = data[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = data[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = data[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = data[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = data[12];
            // The action block is AlertActionsFlagsType.SIZE_BYTES long and gives each alert three
            // bits. The bits are listed highest index first, as in the packed fields of
            // AuxOutFlags_SetData, and passed to the bool-array TryParseEnum overload with the
            // target enum named explicitly.
            var data2 = BitMisc.ToReverseBitArray(buffer
                .SubArrayFromRefIdx(ref bufPos, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM =
                new[] { data2.Get(2), data2.Get(1), data2.Get(0) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen =
               new[] { data2.Get(5), data2.Get(4), data2.Get(3) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM =
               new[] { data2.Get(8), data2.Get(7), data2.Get(6) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP =
               new[] { data2.Get(11), data2.Get(10), data2.Get(9) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress =
               new[] { data2.Get(14), data2.Get(13), data2.Get(12) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress =
               new[] { data2.Get(17), data2.Get(16), data2.Get(15) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress =
               new[] { data2.Get(20), data2.Get(19), data2.Get(18) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp =
               new[] { data2.Get(23), data2.Get(22), data2.Get(21) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress =
               new[] { data2.Get(26), data2.Get(25), data2.Get(24) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail =
               new[] { data2.Get(29), data2.Get(28), data2.Get(27) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            // Bits 30 and 31 of the action block are not read, so EGT_HI starts at bit 32 rather
            // than 30, and EGT_LO and MF_Limit follow at 35 and 38.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI =
                new[] { data2.Get(34), data2.Get(33), data2.Get(32) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO =
                new[] { data2.Get(37), data2.Get(36), data2.Get(35) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit =
                new[] { data2.Get(40), data2.Get(39), data2.Get(38) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // From here on each value is a short read at bufPos. ExcessRPM and MinOilPressRPM_RPM
            // are stored as read, and the others are multiplied into their unit.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref bufPos);
            // This value is in tenths, so raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref bufPos)) * 0.1;
            // This value is in thousandths, so raw 2500 becomes 2.5. The same factor applies to
            // every pressure below.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref bufPos)) * 0.001; //in kpa
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref bufPos);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref bufPos)) * 0.001; //in kpa
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref bufPos)) * 0.001; //in kpa
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref bufPos)) * 0.001; //in kpa
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref bufPos)) * 0.001; //in kpa
            // Engine temperature uses tenths like InjectorOpenPrecent, so raw 955 becomes 95.5.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref bufPos)) * 0.1; // Escala 01 //in Graus Celsius
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref bufPos)) * 0.001; //in kpa
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref bufPos)) * 0.001; //in kpa
            var MFlimit = buffer.ToShort(ref bufPos);
            
        }
        /// <summary>
        /// Fills Ajuste.Config.WheelFlags. At least 16 bits are required but only bits 0 to 7 are
        /// read, and as in AuxOutFlags_SetData the size check throws before anything is written.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var data = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");


            // Bits 0 and 1 are each cast directly to WheelTireTypeEnum value 0 or 1, one for the
            // front wheels and one for the rear.
            Ajuste.Config.WheelFlags.FrontWheelType =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum) (data[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum) (data[1] ? 1 : 0);

            var tractionTypeValue = new byte[1];
            // Traction type takes bits 2 and 3 with bit 2 as the high bit, so data[2]=true and
            // data[3]=false give BitArray {false,true} and the value 2.
            var WheelBits = new BitArray(new[] {data.Get(3), data.Get(2)});
            WheelBits.CopyTo(tractionTypeValue, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum(tractionTypeValue[0], Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = data[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum) (data[5] ? 1 : 0);
            // Bits 6 and 7 pick the speed source for the front and rear, cast to
            // SpeedSourceTypeEnum value 0 or 1.
            Ajuste.Config.WheelFlags.FrontDataSource =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum) (data[6] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearDataSource =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum) (data[7] ? 1 : 0);


        }
        /// <summary>
        /// Rebuilds Ajuste.Config.GearRamps.Table from GEARRAMPTABLECAPACITY consecutive pairs of
        /// shorts, Atraso first and then Tempo, read with a running position. The buffer therefore
        /// needs two shorts per entry in that order.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int bufPos = 0;
            // Clearing first means the table ends up holding only the entries keyed 0 to capacity
            // minus 1 from this buffer, with nothing left over from an earlier load.
            Ajuste.Config.GearRamps.Table.Clear();
            for (var idx = 0; idx < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; idx++)
            {
                var f = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                // Atraso is stored in tenths and Tempo in hundredths, so a raw pair of 35 and 150
                // becomes Atraso 3.5 and Tempo 1.5.
                f.Atraso = Convert.ToDouble(buffer.ToShort(ref bufPos)) / 10.0;
                f.Tempo = Convert.ToDouble(buffer.ToShort(ref bufPos)) / 100.0;
                // The loop index is the key, so entries are numbered in buffer order starting at
                // 0.
                Ajuste.Config.GearRamps.Table.Add(idx, f);
            }
        }
        /// <summary>
        /// Fills Ajuste.Config.ProNitroFlags from bits 0 to 3 of a buffer that must yield at least
        /// 16 bits. The size check throws before any field changes.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var data = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = data[0];
            var startModeValue = new byte[1];
            // Start mode takes bits 1 and 2 with bit 1 as the high bit, so data[1]=true and
            // data[2]=false give BitArray {false,true} and byte 2, which is then handed to
            // TryParseEnum with the current StartMode.
            var Bits = new BitArray(new[] {data.Get(2), data.Get(1)});
            Bits.CopyTo(startModeValue, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum(startModeValue[0], Ajuste.Config.ProNitroFlags.StartMode);
            // data.Get(3) reads the same bit as data[3], and the result is cast directly to
            // ProNitroOutputModeEnum value 0 or 1.
            Ajuste.Config.ProNitroFlags.OutputMode =
                (FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum) (data.Get(3) ? 1 : 0);

        }
    }
}
