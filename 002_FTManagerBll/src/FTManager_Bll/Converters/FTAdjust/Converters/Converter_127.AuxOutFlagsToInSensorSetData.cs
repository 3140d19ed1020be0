/*
 * Decodes the device's raw configuration blocks into the settings under Ajuste.Config and into
 * individual input and output sensor objects. The flag blocks are expanded into one bit array and
 * size-checked before any property is written. Single bits become booleans or two-value enums,
 * while runs of two or three bits are packed into a byte and parsed as an enum. The other blocks
 * are read in sequence through a local index passed by ref, and raw shorts are scaled into decimal
 * values. The two sensor readers rethrow any failure in an exception labelled with the sensor
 * name.
 */
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_127 : IConverter
    {
        /// <summary>
        /// AuxOut Flags.
        /// </summary>
        private void AuxOutFlags_SetData(Util.ByteArray buffer)
        {
            // Expands the whole buffer into one bit array, and each flag below is read from it by
            // index, so the index used is the position the format gives that flag.
            var ba = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The 64-bit minimum is checked before any property is assigned, so a short buffer
            // throws and leaves AuxOutFlags as it was. A longer buffer is accepted, and bits past
            // index 63 are not read.
            if (ba.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Scratch storage reused by every multi-bit field. bar is reallocated before each
            // field, so the packed byte always starts at zero.
            Byte[] bar;
            BitArray ba1;

            //Bit0 e bit1
            bar = new Byte[1];
            // The BitArray puts its first element in its lowest bit, and CopyTo writes that bit as
            // the least significant bit of bar[0]. The higher-numbered flag therefore becomes the
            // low bit, giving value = ba[0]*2 + ba[1]; for example, bit0 set and bit1 clear gives
            // 2.
            ba1 = new BitArray(new[] { ba.Get(1), ba.Get(0) });
            ba1.CopyTo(bar, 0);
            // The packed byte is parsed into the property's own enum type, and the property's
            // current value is passed as the second argument.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags.EletroMode_1);

            //Bit2
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = ba[2];

            //Bi3
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = ba[3];

            //Bit4 e bit5
            bar = new Byte[1];
            // Same packing as bits 0–1, so EletroMode_2 = ba[4]*2 + ba[5], a value from 0 to 3.
            ba1 = new BitArray(new[] { ba.Get(5), ba.Get(4) });
            ba1.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags.EletroMode_2);

            //Bit6
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = ba[6];

            //Bi7
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = ba[7];

            //Bit8 e bit9
            bar = new Byte[1];
            // FuelPumpMode = ba[8]*2 + ba[9]; for example, both bits set gives 3.
            ba1 = new BitArray(new[] { ba.Get(9), ba.Get(8) });
            ba1.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);

            //Bit10
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = ba[10];

            //Bit11 e bit12
            bar = new Byte[1];
            // AC_Actuation = ba[11]*2 + ba[12]. The lower index is again the more significant bit.
            ba1 = new BitArray(new[] { ba.Get(12), ba.Get(11) });
            ba1.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags.AC_Actuation);

            //Bit13
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = ba[13];

            //Bit14
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = ba[14];

            //Bit15
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = ba[15];

            //Bit16
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = ba[16];

            //Bit17
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = ba[17];

            //Bit18, bit19 e bit20
            bar = new Byte[1];
            // For a three-bit field, ba[20] lands in bit 0, ba[19] in bit 1 and ba[18] in bit 2.
            // So BOOST_Mode = ba[18]*4 + ba[19]*2 + ba[20]; for example, bits 18 and 20 set gives
            // 5.
            ba1 = new BitArray(new[] { ba.Get(20), ba.Get(19), ba.Get(18) });
            ba1.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);

            //Bit21
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = ba[21];

            //Bit22
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(ba[22] ? 1 : 0);

            //Bit23
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = ba[23];

            //Bit24
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum)(ba[24] ? 1 : 0);

            //Bit25, bit26 e bit27
            bar = new Byte[1];
            // NITRO_Mode uses the same three-bit packing, giving ba[25]*4 + ba[26]*2 + ba[27], a
            // range of 0 to 7.
            ba1 = new BitArray(new[] { ba.Get(27), ba.Get(26), ba.Get(25) });
            ba1.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);

            //Bit28
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = ba[28];

            //Bit29
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(ba[29] ? 1 : 0);

            //Bit30
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = ba[30];

            //Bit31
            Ajuste.Config.AuxOutFlags.MapOut_EN = ba[31];

            //Bit32
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = ba[32];

            //Bit33
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = ba[33];

            //Bit34
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = ba[34];

            //Bit35
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = ba[35];

            //Bit36
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = ba[36];

            //Bit37
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = ba[37];

            //Bit38
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = ba[38];

            //Bit39
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = ba[39];

            //Bit40, bit41 e bit42
            bar = new Byte[1];
            // GearDetectionMode = ba[40]*4 + ba[41]*2 + ba[42]; for example, only bit 42 set gives
            // 1.
            ba1 = new BitArray(new[] { ba.Get(42), ba.Get(41), ba.Get(40) });
            ba1.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            //Bit43
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = ba[43];

            //Bit44
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = ba[44];

            //Bit45
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = ba[45];

            //Bit46 e bit47
            bar = new Byte[1];
            // DriveShaftTimeBasedRetardMode = ba[46]*2 + ba[47].
            ba1 = new BitArray(new[] { ba.Get(47), ba.Get(46) });
            ba1.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            //Bit48 e bit49
            bar = new Byte[1];
            // DriveShaftTimeBasedRevLimiterMode = ba[48]*2 + ba[49].
            ba1 = new BitArray(new[] { ba.Get(49), ba.Get(48) });
            ba1.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            //Bit50
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = ba[50];

            //Bit51
            Ajuste.Config.AuxOutFlags.GearDetection_EN = ba[51];

            //Bit52
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(ba[52] ? 1 : 0);

            //Bit53
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = ba[53];

            //Bit54
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = ba[54];

            //Bit55
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = ba[55];

            //Bit56
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = ba[56];

            //Bit57
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = ba[57];

            //Bit58
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = ba[58];

            //Bit59
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(ba[59] ? 1 : 0);

            //Bit60
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = ba[60];

            //Bit61
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = ba[61];

            //Bit62
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = ba[62];

            //Bit63
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum)(ba[63] ? 1 : 0);


        }

        /// <summary>
        /// Alerts Flags.
        /// </summary>
        private void AlertasFlags_SetData(Util.ByteArray buffer)
        {
            // idx is the read position shared by every read in this method and passed by ref. The
            // statement order below therefore is the byte layout, and moving one read shifts every
            // later field.
            var idx = 0;
            // OutAlertFlags.
            var bits = Util.BitMisc.ToReverseBitArray(
                buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            // Enabled flags hold one bit per alert, with ten alerts at bits 0–9 of the first slice
            // of AlertEnabledFlagsType.SIZE_BYTES bytes.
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

            // OutAlertActionFlags
            var bits1 = Util.BitMisc.ToReverseBitArray(
                buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // Action flags use three bits per alert, in the same alert order as the enabled flags,
            // so alert n uses bits 3n to 3n+2 (InjectorsFail, n = 9, uses bits 27–29). Each group
            // is passed highest index first, like the multi-bit fields elsewhere in this class.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(2), bits1.Get(1), bits1.Get(0) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(5), bits1.Get(4), bits1.Get(3) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(8), bits1.Get(7), bits1.Get(6) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(11), bits1.Get(10), bits1.Get(9) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(14), bits1.Get(13), bits1.Get(12) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(17), bits1.Get(16), bits1.Get(15) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(20), bits1.Get(19), bits1.Get(18) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(23), bits1.Get(22), bits1.Get(21) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(26), bits1.Get(25), bits1.Get(24) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(
                new[] { bits1.Get(29), bits1.Get(28), bits1.Get(27) });
            // Outroos valores alerta.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Each raw short is converted to double before scaling, so fractions survive. The 0.1
            // factor gives one decimal place (raw 855 becomes 85.5), and a negative raw value
            // stays negative.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // Pressures use a 0.001 step; for example, raw 3500 becomes 3.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // The RPM thresholds, this one and ExcessRPM above, are stored as the raw short with
            // no scaling.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // Temperature uses the 0.1 step, so raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // Both differential fuel pressure values use the 0.001 step, like the other pressures.
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            var ver = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Decodes the wheel and speed-source flags from the same kind of reversed bit expansion
        /// used for the other flag blocks.
        /// </summary>
        private void WheelFlags_SetData(Util.ByteArray buffer)
        {
            var ba = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required before anything is assigned, and only bits 0–7 are
            // mapped below.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Byte[] bar;
            //Bit0.
            Ajuste.Config.WheelFlags.FrontWheelType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(ba[0] ? 1 : 0);
            //Bit1.
            Ajuste.Config.WheelFlags.RearWheelType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(ba[1] ? 1 : 0);
            //Bit2 e bit3.
            bar = new Byte[1];
            // TractionType = ba[2]*2 + ba[3], packed into the freshly allocated zero byte; for
            // example, bit 2 alone gives 2.
            new BitArray(new[] { ba.Get(3), ba.Get(2) }).CopyTo(bar, 0);
            Ajuste.Config.WheelFlags.TractionType = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.WheelFlags.TractionType);
            //Bit4.
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = ba[4];
            //Bit5.
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(ba[5] ? 1 : 0);
            //Bit6.
            Ajuste.Config.WheelFlags.FrontDataSource = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum)(ba[6] ? 1 : 0);
            //Bit7.
            Ajuste.Config.WheelFlags.RearDataSource = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum)(ba[7] ? 1 : 0);
        }

        private void GearRamps_SetData(Util.ByteArray buffer)
        {
            // The read position advances across the interleaved pairs, two shorts per table entry.
            int idx = 0;

            // Clearing first means the table ends up holding only the entries read here, keyed 0
            // to GEARRAMPTABLECAPACITY−1, whatever it held before.
            Ajuste.Config.GearRamps.Table.Clear();
            // A fixed number of entries is read whatever the buffer length, with each entry taking
            // Atraso then Tempo.
            for (int ix = 0; ix < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; ix++)
            {
                var i = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                // Converting to double before dividing by 10 keeps the fraction, so raw 25 becomes
                // 2.5 rather than 2.
                i.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10;
                // Tempo is in hundredths, so raw 150 becomes 1.5.
                i.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100;
                Ajuste.Config.GearRamps.Table.Add(ix, i);
            }
        }

        // BIT 0 - PRONITRO ENABLE
        // BIT 1 E BIT2 - MODO START PRO_NITRO 
        // BIT 3 - MODO SAÍDA DO PRO_NITRO NORMAL OU INVERTIDO
        private void ProNitroFlags_SetData(Util.ByteArray buffer)
        {
            // Same expansion as the other flag blocks, with index 0 as the enable flag.
            var ba = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // A buffer of at least 16 bits is required, and only bits 0–3 are used.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = ba[0];

            Byte[] bar = new Byte[1];
            // StartMode = ba[1]*2 + ba[2]; for example, bit 1 alone gives 2.
            new BitArray(new[] { ba.Get(2), ba.Get(1) }).CopyTo(bar, 0);

            Ajuste.Config.ProNitroFlags.StartMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.ProNitroFlags.StartMode);

            //Modo saida do PRO_NITRO.
            Ajuste.Config.ProNitroFlags.OutputMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum)(ba.Get(3) ? 1 : 0);
        }

        // AuxOut Flags 2.
        private void AuxOutFlags2_SetData(Util.ByteArray buffer)
        {
            var ba = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any AuxOutFlags2 property is assigned.
            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit0
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = ba[0];

            // Bit1 - Bit2 - Bit3
            BitArray bits = new BitArray(new[] { ba.Get(3), ba.Get(2), ba.Get(1) });
            // The three-bit AuxLambdaType is ba[1]*4 + ba[2]*2 + ba[3], because ba[3] is the first
            // element and becomes the lowest bit.
            Byte[] bar = new Byte[1];
            bits.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            // Bit4.
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = ba[4];

            // Bit5.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = ba[5];

            // Bit6 - bit7
            bits = new BitArray(new[] { ba.Get(7), ba.Get(6) });
            // TimeBasedOutputActivationMode = ba[6]*2 + ba[7].
            bar = new Byte[1];
            bits.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            // Bit8.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = ba[8];

            // Bit9.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = ba[9];

            // Bit10.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = ba[10];

            // Bit11.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = ba[11];

            // Bit12 e Bit13
            bits = new BitArray(new[] { ba.Get(13), ba.Get(12) });
            // MapOutputMode = ba[12]*2 + ba[13]; for example, bit 13 alone gives 1.
            bar = new Byte[1];
            bits.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);

            // Bit14.
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = ba[14];

            // Bit15.
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = ba[15];

            // Bit16.
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = ba[16];

            // Bit17.
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = ba[17];

            // Bit18 E Bit19
            bits = new BitArray(new[] { ba.Get(19), ba.Get(18) });
            // NitroSwitchMode = ba[18]*2 + ba[19].
            bar = new Byte[1];
            bits.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            // Bit20.
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = ba[20];

            // Bit21.
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = ba[21];

            // Bit22.
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = ba[22];

            // Bit23.
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = ba[23];

            // Bit24
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = ba[24];

            // Bit25
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = ba[25];

            // Bit26
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = ba[26];

            // Bit27
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = ba[27];

            // Bit28
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = ba[28];

            // Bit29
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = ba[29];

            // Bit30 e Bit31
            bits = new BitArray(new[] { ba.Get(31), ba.Get(30) });
            // Wheelie_Stages_Mode = ba[30]*2 + ba[31].
            bar = new Byte[1];
            bits.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            // Bit32 E Bit33
            bits = new BitArray(new[] { ba.Get(33), ba.Get(32) });
            // LambdaClosedLoopOnCutMode = ba[32]*2 + ba[33].
            bar = new Byte[1];
            bits.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            // Bit35 E Bit36
            bits = new BitArray(new[] { ba.Get(36), ba.Get(35) });
            // BurnoutSwitchMode = ba[35]*2 + ba[36].
            bar = new Byte[1];
            bits.CopyTo(bar, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Util.Extensions.TryParseEnum(bar[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

        }

        // Sensor OUT set data
        private void OutSensorSetData(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name, Util.ByteArray buffer)
        {
            // All reads sit inside the try, so any failure surfaces labelled with this sensor's
            // name. Properties set before the failing read keep their new values.
            try
            {
                // Offsets are relative to this sensor's own buffer. The fields are two ushorts
                // followed by a 32-bit PWM time base.
                var idx = 0;
                // OutFunction
                outSensor.OutputFunction = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), outSensor.OutputFunction);
                // OutMode
                outSensor.OutputMode = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), outSensor.OutputMode);
                // PWM
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                // The message is the sensor name on its own line followed by a dashed separator
                // line.
                var msg = new System.Text.StringBuilder();
                msg.Append(String.Format("{0}{1}", name, Environment.NewLine));
                msg.Append(String.Format("#-----------------------------------#-{0}", Environment.NewLine));
                // The original exception is kept as InnerException, so its message and stack are
                // still available to the caller.
                throw new Exception(msg.ToString(), ex);
            }
        }

        // Sensor IN set data
        private void InSensorSetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name, Util.ByteArray buffer)
        {
            try
            {
                // The fields are read in sequence, each advancing idx by its size. With two-byte
                // shorts, the 128-byte line table starts at offset 12 and the three text fields
                // start at 154, 157 and 178.
                var idx = 0;
                // Var
                inSensor.SensorType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.SensorType);
                // Both enums are stored as unsigned 16-bit codes in the buffer.
                inSensor.MeasureType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.MeasureType);
                // The offset is signed, so it can hold negative values.
                inSensor.OffSet = buffer.ToShort(ref idx);
                // Channel configure
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                // Max and min active values.
                inSensor.Maximum = buffer.ToShort(ref idx);
                // Maximum and minimum are signed shorts, read after the two-byte channel
                // configuration slice.
                inSensor.Minimum = buffer.ToShort(ref idx);
                // Table
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                //Size of line table
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                //File average Points.
                inSensor.AvrgPoints = buffer[idx++];
                //File delta percent samples.
                inSensor.DeltaPercentSamples = buffer[idx++];
                // Digital
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                // The digital trigger levels are unsigned 16-bit values, and the frequency that
                // follows is unsigned 32-bit.
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref idx);
                // DigitalConfig is another enum stored as a ushort code.
                inSensor.DigitalConfig = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.DigitalConfig);
                // Var
                inSensor.SensorUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                // Text fields have a fixed width of 3, 21 and 8 bytes. Replace removes every NUL
                // character, not only trailing padding, so a field of all NULs becomes an empty
                // string.
                inSensor.SensorDescription = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                // Divider, Digital Fc, Digital Q, Calibration Constant, Final Value.
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                // The filter cutoff is stored unscaled, while Q is in hundredths, so raw 71
                // becomes 0.71.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // The calibration constant is the raw signed short converted to double, with no
                // scaling.
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
                // This runs only after every read has succeeded, and it turns a raw divider of 0
                // into 1, so a zero divider is never stored. Any nonzero value is kept as read.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                // Uses the same labelled wrapping as the output sensor reader, with the original
                // exception as InnerException.
                var msg = new System.Text.StringBuilder();
                msg.Append(String.Format("{0}{1}", name, Environment.NewLine));
                msg.Append(String.Format("#-----------------------------------#-{0}", Environment.NewLine));
                throw new Exception(msg.ToString(), ex);
            }
        }
    }
}
