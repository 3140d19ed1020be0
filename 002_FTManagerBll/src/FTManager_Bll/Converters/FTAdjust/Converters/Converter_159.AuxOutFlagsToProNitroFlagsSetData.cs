/*
 * Unpacks fixed-layout buffers into the tuning configuration held in Ajuste.Config, one private
 * method per block: auxiliary output flags, alert flags and thresholds, wheel flags, the gear ramp
 * table and pro nitro flags. The flag methods turn the buffer bytes into a bit array with
 * ToReverseBitArray and then map positions to properties. Single bits become booleans or two-way
 * enums, and groups of two or three bits become enum values. The alert and gear ramp methods walk
 * the buffer with an index passed by ref to every read, and scale raw 16-bit values into doubles.
 * The AuxOutFlags, WheelFlags and ProNitroFlags methods throw InvalidOperationException when the
 * bit array is shorter than the block they map.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        /// <summary>
        /// Maps a 64-bit flag block onto Ajuste.Config.AuxOutFlags. Every position from 0 to 63 is
        /// used, either in a two- or three-bit enum group or as a single bit. Positions beyond 63
        /// are ignored.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            // The check runs before any property is written, so a short buffer leaves AuxOutFlags
            // unchanged rather than half updated.
            if (flags.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var byteArr = new byte[1];
            // BitArray puts its first element in bit 0 of the copied byte. So flags[1] weighs 1
            // and flags[0] weighs 2: flags[0] set with flags[1] clear gives 2. Every group below
            // lists its positions in this reversed order.
            var bitArray = new BitArray(new[] { flags.Get(1), flags.Get(0) });

            // One byte is enough because no group here is wider than three bits, which gives
            // values from 0 to 7.
            bitArray.CopyTo(byteArr, 0);
            // TryParseEnum turns the integer into the property's enum type and also receives the
            // property's current value.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = flags[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = flags[3];

            // The second electro output repeats the layout of the first at positions 4 to 7. Its
            // mode sits in 4 and 5, with flags[4] weighing 2.
            byteArr = new byte[1];
            bitArray = new BitArray(new[] { flags.Get(5), flags.Get(4) });

            bitArray.CopyTo(byteArr, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = flags[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = flags[7];

            byteArr = new byte[1];
            // Fuel pump mode is a two-bit group in positions 8 and 9, with flags[8] weighing 2.
            bitArray = new BitArray(new[] { flags.Get(9), flags.Get(8) });

            bitArray.CopyTo(byteArr, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);

            Ajuste.Config.AuxOutFlags.ShiftOutputEN = flags[10];

            byteArr = new byte[1];
            // AC actuation uses positions 11 and 12, with flags[11] weighing 2.
            bitArray = new BitArray(new[] { flags.Get(12), flags.Get(11) });

            bitArray.CopyTo(byteArr, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);

            // Positions 13 to 17 are five single enables: three AC cut-off conditions, then two
            // VTEC conditions.
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = flags[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = flags[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = flags[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = flags[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = flags[17];

            byteArr = new byte[1];
            // In this three-bit group flags[18] weighs 4, flags[19] weighs 2 and flags[20] weighs
            // 1. So positions 18 and 20 set with 19 clear give 5.
            bitArray = new BitArray(new[] { flags.Get(20), flags.Get(19), flags.Get(18) });

            bitArray.CopyTo(byteArr, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = flags[21];
            // Set gives Invertida and clear gives Normal. NITRO_SinalSaida at position 29 uses the
            // same mapping.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = flags[22] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = flags[23];
            // Set gives Speed and clear gives Time.
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = flags[24] ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;

            byteArr = new byte[1];
            // The nitro mode group spans 25 to 27, with flags[25] as the weight-4 bit.
            bitArray = new BitArray(new[] { flags.Get(27), flags.Get(26), flags.Get(25) });

            bitArray.CopyTo(byteArr, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = flags[28];

            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = flags[29] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = flags[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = flags[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = flags[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = flags[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = flags[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = flags[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = flags[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = flags[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = flags[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = flags[39];

            byteArr = new byte[1];
            // The gear detection mode group spans 40 to 42, with flags[40] as the weight-4 bit.
            bitArray = new BitArray(new[] { flags.Get(42), flags.Get(41), flags.Get(40) });

            bitArray.CopyTo(byteArr, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = flags[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = flags[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = flags[45];

            byteArr = new byte[1];
            // This two-bit group takes positions 46 and 47, and the next one takes 48 and 49. In
            // each, the lower position weighs 2.
            bitArray = new BitArray(new[] { flags.Get(47), flags.Get(46) });

            bitArray.CopyTo(byteArr, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            byteArr = new byte[1];
            bitArray = new BitArray(new[] { flags.Get(49), flags.Get(48) });

            bitArray.CopyTo(byteArr, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = flags[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = flags[51];
            // GearChangeOutMode reuses ShiftAlertModeEnum: set gives PorMarcha and clear gives
            // Unico, the same as ShiftAlertMode at position 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = flags[52] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = flags[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = flags[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = flags[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = flags[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = flags[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = flags[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = flags[59] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = flags[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = flags[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = flags[62];
            // Position 63 is the last one the length check guarantees. Set gives Subida and clear
            // gives Descida.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = flags[63] ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }

        /// <summary>
        /// Reads three consecutive sections through one running index: the enable bits, the
        /// three-bit action codes, then eleven 16-bit thresholds followed by a reserved word. This
        /// method has no length check of its own.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            var idx = 0;
            // idx starts at 0 and is passed by ref, so each later read continues where this slice
            // ends.
            var bitArray = buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

            // One enable bit per alert, at positions 0 to 15, in the same alert order the action
            // codes below follow.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bitArray[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bitArray[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bitArray[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bitArray[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bitArray[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bitArray[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bitArray[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bitArray[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bitArray[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bitArray[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bitArray[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bitArray[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bitArray[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bitArray[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bitArray[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bitArray[15];

            bitArray = buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

            // Each action is a three-bit code with its positions listed highest first, as in the
            // BitArray groups above. ExcessRPM takes positions 0 to 2, InjectionOpen takes 3 to 5,
            // and so on.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { bitArray[2], bitArray[1], bitArray[0] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { bitArray[5], bitArray[4], bitArray[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { bitArray[8], bitArray[7], bitArray[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { bitArray[11], bitArray[10], bitArray[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { bitArray[14], bitArray[13], bitArray[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { bitArray[17], bitArray[16], bitArray[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { bitArray[20], bitArray[19], bitArray[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { bitArray[23], bitArray[22], bitArray[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { bitArray[26], bitArray[25], bitArray[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { bitArray[29], bitArray[28], bitArray[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // Positions 30 and 31 are never read: InjectorsFail ends at 29 and EGT_HI starts at
            // 32. From here on, every code sits two positions later than a packed layout would put
            // it.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] { bitArray[34], bitArray[33], bitArray[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] { bitArray[37], bitArray[36], bitArray[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[] { bitArray[40], bitArray[39], bitArray[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new[] { bitArray[43], bitArray[42], bitArray[41] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new[] { bitArray[46], bitArray[45], bitArray[44] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new[] { bitArray[49], bitArray[48], bitArray[47] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // The thresholds come in exactly this order. ExcessRPM and MinOilPressRPM_RPM are
            // stored raw, and all the others are scaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Stored in tenths: a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // Pressures are stored in thousandths: a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // Stored in tenths, like InjectorOpenPrecent.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // The reserved word is read so that idx ends past the whole block. Its value is not
            // used.
            var reserved = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Maps a 16-bit block onto Ajuste.Config.WheelFlags. Positions 6, 7, 14 and 15 are not
        /// read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Tyre bits at positions 0, 1 and 5 all map the same way: set gives Slick and clear
            // gives Radial.
            Ajuste.Config.WheelFlags.FrontWheelType = flags[0] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.RearWheelType = flags[1] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;

            var byteArr = new byte[1];
            // flags[2] weighs 2 and flags[3] weighs 1, so flags[2] set alone gives a TractionType
            // value of 2.
            var bitArray = new BitArray(new[] { flags.Get(3), flags.Get(2) });

            bitArray.CopyTo(byteArr, 0);

            Ajuste.Config.WheelFlags.TractionType = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = flags[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = flags[5] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            // The source codes are read through BitMisc.BitsToInt, with arguments listed highest
            // position first as in the BitArray groups. Front uses positions 8 to 10 and rear uses
            // 11 to 13.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(flags.Get(10), flags.Get(9), flags.Get(8)).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(flags.Get(13), flags.Get(12), flags.Get(11)).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of 16-bit values, one pair per
        /// entry, GearRampTable.GEARRAMPTABLECAPACITY entries in all. Within each pair the Atraso
        /// word comes before the Tempo word.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            var index = 0;
            // The table is emptied first so that it holds only this buffer's entries, keyed from 0
            // up to the capacity minus one.
            Ajuste.Config.GearRamps.Table.Clear();

            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();

                // Converting to double before dividing keeps the fraction: a raw 125 gives an
                // Atraso of 12.5, where integer division would give 12.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref index)) / 10;
                // Tempo is stored in hundredths: a raw 250 gives 2.5.
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref index)) / 100;

                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Maps a 16-bit block onto Ajuste.Config.ProNitroFlags. Only positions 0 to 3 are read and
        /// the rest are ignored.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = flags[0];

            var byteArr = new byte[1];
            // flags[1] weighs 2 and flags[2] weighs 1, so flags[1] set alone gives a StartMode
            // value of 2.
            var bitArray = new BitArray(new[] { flags.Get(2), flags.Get(1) });

            bitArray.CopyTo(byteArr, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)byteArr[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);

            // Set gives Invertida and clear gives Normal.
            Ajuste.Config.ProNitroFlags.OutputMode = flags.Get(3) ? ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
        }
    }
}
