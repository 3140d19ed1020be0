/*
 * Decodes packed binary configuration blocks into the settings held in this.Ajuste.Config, with
 * one private method per block. The flag blocks for auxiliary outputs, wheels and pro nitro are
 * first expanded into a bit collection by BitMisc.ToReverseBitArray and then read by position. In
 * those blocks, single bits become booleans or two-valued enums, and groups of two or three bits
 * are combined into enum values. The alert block and the gear ramp table instead walk the buffer
 * with a shared index, reading flag words first and then 16-bit integers that are scaled into
 * engineering units. Each method writes only its own section of Config, and within a method the
 * read order defines the expected byte layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// FTAdjust 163
    /// </summary>
    public partial class Converter_163: IConverter
    {
        #region Auxiliary Out

        /// <summary>
        /// Aux Out Flags
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Every field below is read by its position in the collection returned here, not by
            // its bit position inside the raw bytes.
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest position read is 63, so a collection shorter than 64 bits is rejected
            // before any property is changed; bits past 63 are ignored.
            if(bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit field: BitArray.CopyTo puts the first element into the least significant bit
            // of arr0[0], and the bits are listed highest position first, so position 0 becomes
            // the high bit. Example: position 0 set and position 1 clear gives 0b10 = 2; both set
            // gives 3.
            var arr0 = new byte[1];
            var bits0 = new BitArray(new [] { bitArray.Get(1), bitArray.Get(0) });
            bits0.CopyTo(arr0, 0);
            // The current EletroMode_1 value is passed to TryParseEnum as the second argument,
            // next to the decoded number. The same pattern is used for every multi-bit enum in the
            // auxiliary output, wheel and pro nitro blocks.
            this.Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum>((int)arr0[0], this.Ajuste.Config.AuxOutFlags.EletroMode_1);
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitArray[2];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitArray[3];

            // Same layout as the first electro output, shifted by four bits: positions 4-5 hold
            // the mode, and 6 and 7 hold the two enables.
            var arr1 = new byte[1];
            var bits1 = new BitArray(new [] { bitArray.Get(5), bitArray.Get(4) });
            bits1.CopyTo(arr1, 0);
            this.Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum>((int)arr1[0], this.Ajuste.Config.AuxOutFlags.EletroMode_2);
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitArray[6];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitArray[7];

            // Positions 8-9 form the fuel pump mode, with 8 as the high bit. Position 10 is a
            // standalone flag, so the next group starts at 11.
            var arr2 = new byte[1];
            var bits2 = new BitArray(new [] { bitArray.Get(9), bitArray.Get(8) });
            bits2.CopyTo(arr2, 0);
            this.Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.FuelPumpModeEnum>((int)arr2[0], this.Ajuste.Config.AuxOutFlags.FuelPumpMode);
            this.Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitArray[10];

            var arr3 = new byte[1];
            var bits3 = new BitArray(new [] { bitArray.Get(12), bitArray.Get(11) });
            bits3.CopyTo(arr3, 0);
            this.Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.AC_ActuationEnum>((int)arr3[0], this.Ajuste.Config.AuxOutFlags.AC_Actuation);
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitArray[13];
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitArray[14];
            this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitArray[15];

            // Positions 16 and 17 are plain booleans with no enum group between them.
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitArray[16];
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitArray[17];

            // Three-bit field: listing positions 20, 19, 18 makes 18 the most significant bit.
            // Example: 18 set, 19 clear and 20 set gives 4 + 0 + 1 = 5, which is then passed to
            // TryParseEnum for BOOST_NITRO_ModeEnum.
            var arr4 = new byte[1];
            var bits4 = new BitArray(new [] { bitArray.Get(20), bitArray.Get(19), bitArray.Get(18) });
            bits4.CopyTo(arr4, 0);
            this.Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>((int)arr4[0], this.Ajuste.Config.AuxOutFlags.BOOST_Mode);
            this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitArray[21];
            // Single-bit enum fields are cast directly from 0 or 1 without going through
            // TryParseEnum, so only the enum values 0 and 1 can result here.
            this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitArray[22] ? 1 : 0);

            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitArray[23];
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum)(bitArray[24] ? 1 : 0);

            var arr5 = new byte[1];
            // NITRO_Mode uses the same three-bit decoding and the same enum type as BOOST_Mode, at
            // positions 25-27 with 25 as the high bit.
            var bits5 = new BitArray(new [] { bitArray.Get(27), bitArray.Get(26), bitArray.Get(25) });
            bits5.CopyTo(arr5, 0);
            this.Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>((int)arr5[0], this.Ajuste.Config.AuxOutFlags.NITRO_Mode);
            this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitArray[28];
            this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitArray[29] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitArray[30];

            this.Ajuste.Config.AuxOutFlags.MapOut_EN = bitArray[31];

            // Positions 32-39 continue as single booleans. Crossing 32 needs no special handling
            // because every bit comes from the one collection built above.
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitArray[32];
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitArray[33];
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitArray[34];

            this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitArray[35];

            this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitArray[36];
            this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitArray[37];
            this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitArray[38];
            this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitArray[39];

            var arr6 = new byte[1];
            // GearDetectionMode occupies positions 40-42, with 40 as the high bit, which gives raw
            // values 0 to 7.
            var bits6 = new BitArray(new [] { bitArray.Get(42), bitArray.Get(41), bitArray.Get(40) });
            bits6.CopyTo(arr6, 0);
            this.Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.GearDetectionModeEnum>((int)arr6[0], this.Ajuste.Config.AuxOutFlags.GearDetectionMode);
            this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitArray[43];
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitArray[44];
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitArray[45];
            var arr7 = new byte[1];
            // Two consecutive two-bit groups, 46-47 and 48-49, are both decoded into
            // SpeedDetectionMondeEnum, first for the retard mode and then for the rev limiter
            // mode.
            var bits7 = new BitArray(new [] { bitArray.Get(47), bitArray.Get(46) });
            bits7.CopyTo(arr7, 0);
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.SpeedDetectionMondeEnum>((int)arr7[0], this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            var arr8 = new byte[1];
            var bits8 = new BitArray(new [] { bitArray.Get(49), bitArray.Get(48) });
            bits8.CopyTo(arr8, 0);
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.SpeedDetectionMondeEnum>((int)arr8[0], this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitArray[50];
            this.Ajuste.Config.AuxOutFlags.GearDetection_EN = bitArray[51];
            // GearChangeOutMode reuses ShiftAlertModeEnum, the same type that ShiftAlertMode reads
            // from position 59.
            this.Ajuste.Config.AuxOutFlags.GearChangeOutMode = (Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bitArray[52] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitArray[53];
            this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitArray[54];

            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitArray[55];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitArray[56];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitArray[57];

            this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitArray[58];
            this.Ajuste.Config.AuxOutFlags.ShiftAlertMode = (Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bitArray[59] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitArray[60];
            this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitArray[61];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitArray[62];
            // Position 63 is the last bit this method reads, which is why the length check above
            // requires 64 bits.
            this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum)(bitArray[63] ? 1 : 0);
        }

        #endregion

        #region Alertas

        /// <summary>
        /// Alertas
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Byte cursor shared by every read in this method. Each call receives it by ref, so
            // the call order below is the block's byte layout: enable flags, then action flags,
            // then twelve 16-bit values.
            var uRefIdx = 0;
            // AlertEnabledFlagsType.SIZE_BYTES bytes are taken from the cursor position and
            // expanded to bits. Positions 0-18 map to one enable flag per alert, and any further
            // bits are not read.
            var brArray1 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref uRefIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = brArray1[0];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = brArray1[1];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = brArray1[2];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = brArray1[3];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = brArray1[4];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = brArray1[5];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = brArray1[6];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = brArray1[7];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = brArray1[8];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = brArray1[9];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = brArray1[10];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = brArray1[11];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = brArray1[12];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = brArray1[13];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = brArray1[14];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = brArray1[15];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = brArray1[16];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = brArray1[17];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = brArray1[18];


            // The action flags are taken right after the enable flags, and each alert gets a
            // three-bit action code from this second collection.
            var brArray2 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref uRefIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // The three bits are passed in the same descending order used for the numeric groups
            // elsewhere in this file. This TryParseEnum overload takes the booleans directly, with
            // no current value passed in. ExcessRPM uses positions 0-2.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[2], brArray2[1], brArray2[0] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[5], brArray2[4], brArray2[3] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[8], brArray2[7], brArray2[6] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[11], brArray2[10], brArray2[9] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[14], brArray2[13], brArray2[12] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[17], brArray2[16], brArray2[15] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[20], brArray2[19], brArray2[18] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[23], brArray2[22], brArray2[21] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[26], brArray2[25], brArray2[24] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[29], brArray2[28], brArray2[27] });
            // The groups run without gaps up to InjectorsFail at 27-29. Positions 30 and 31 are
            // not read, and EGT_HI starts at 32; after that the groups continue without gaps up to
            // 56-58.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[34], brArray2[33], brArray2[32] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[37], brArray2[36], brArray2[35] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[40], brArray2[39], brArray2[38] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[43], brArray2[42], brArray2[41] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[46], brArray2[45], brArray2[44] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[49], brArray2[48], brArray2[47] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[52], brArray2[51], brArray2[50] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[55], brArray2[54], brArray2[53] });
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new [] { brArray2[58], brArray2[57], brArray2[56] });


            // From here the buffer holds 16-bit values read in a fixed order. ExcessRPM and
            // MinOilPressRPM_RPM are stored unscaled, while the others are multiplied by a
            // resolution factor.
            this.Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref uRefIdx);
            this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent = buffer.ToShort(ref uRefIdx) * 0.1;
            // A factor of 0.001 turns a raw count into a fractional value, so a raw 2500 gives
            // 2.5. The oil, fuel and MAP pressure thresholds all use this factor.
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = buffer.ToShort(ref uRefIdx) * 0.001;
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref uRefIdx);
            this.Ajuste.Config.AlertasFlags.ExcessMapPress = buffer.ToShort(ref uRefIdx) * 0.001;
            this.Ajuste.Config.AlertasFlags.HighOilPress = buffer.ToShort(ref uRefIdx) * 0.001;
            this.Ajuste.Config.AlertasFlags.LowOilPress = buffer.ToShort(ref uRefIdx) * 0.001;
            this.Ajuste.Config.AlertasFlags.LowFuelPress = buffer.ToShort(ref uRefIdx) * 0.001;
            // HighEngineTemp uses 0.1 resolution, like InjectorOpenPrecent, so a raw 950 gives
            // 95.0.
            this.Ajuste.Config.AlertasFlags.HighEngineTemp = buffer.ToShort(ref uRefIdx) * 0.1;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Press = buffer.ToShort(ref uRefIdx) * 0.001;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Error = buffer.ToShort(ref uRefIdx) * 0.001;
            // TurboOverspeed is the only value scaled up, so a raw 150 becomes 150000. It is the
            // twelfth and last value read from the block.
            this.Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref uRefIdx) * 1000;
        }

        #endregion

        #region Wheels

        /// <summary>
        /// Wheel
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            // Wheel flags need at least 16 bits; positions 6, 7, 14 and 15 are not read by this
            // method.
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if(bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Tire type is one bit per axle, cast straight to WheelTireTypeEnum as 0 or 1.
            this.Ajuste.Config.WheelFlags.FrontWheelType = (Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bitArray[0] ? 1 : 0);
            this.Ajuste.Config.WheelFlags.RearWheelType = (Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bitArray[1] ? 1 : 0);

            var arr0 = new byte[1];
            // Positions 2-3 form the traction type, with 2 as the high bit. For example, 2 clear
            // and 3 set gives 1.
            var bits0 = new BitArray(new [] { bitArray.Get(3), bitArray.Get(2) });
            bits0.CopyTo(arr0, 0);
            this.Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum<Configuration.FlagsType.WheelFlagsType.TractionTypeEnum>((int)arr0[0], this.Ajuste.Config.WheelFlags.TractionType);

            this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitArray[4];
            this.Ajuste.Config.WheelFlags.DriveshaftWheelType = (Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bitArray[5] ? 1 : 0);

            // Data sources are three-bit groups, front at 8-10 and rear at 11-13. They are listed
            // highest position first, as elsewhere in this file, but combined by BitMisc.BitsToInt
            // instead of BitArray.CopyTo. The 0 + offsets leave the positions unchanged.
            this.Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum<Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum>(BitMisc.BitsToInt(new [] { bitArray.Get(0 + 10), bitArray.Get(0 + 9), bitArray.Get(0 + 8) }), this.Ajuste.Config.WheelFlags.FrontDataSource);
            this.Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum<Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum>(BitMisc.BitsToInt(new [] { bitArray.Get(0 + 13), bitArray.Get(0 + 12), bitArray.Get(0 + 11) }), this.Ajuste.Config.WheelFlags.RearDataSource);
        }

        #endregion
        #region Gear Ramps

        /// <summary>
        /// Rebuilds the gear ramp table from a flat run of 16-bit pairs, one pair per entry, for
        /// GearRampTable.GEARRAMPTABLECAPACITY entries.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            var i = 0;
            // The table is emptied first because entries are added under keys 0 to capacity - 1.
            // Without this, keys left from an earlier load would already be present when Add runs.
            this.Ajuste.Config.GearRamps.Table.Clear();
            // The entry count comes from the capacity constant, not from the buffer length, so the
            // buffer is read as two 16-bit values per entry for that many entries.
            for (var c = 0; c < GearRampTable.GEARRAMPTABLECAPACITY; c++)
            {
                var item = new GearRampItem();
                // Atraso is stored in tenths and Tempo in hundredths, so raw values 35 and 250
                // give 3.5 and 2.5. The cursor i is shared, so within each pair Atraso is read
                // before Tempo.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref i)) / 10;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref i)) / 100;
                this.Ajuste.Config.GearRamps.Table.Add(c, item);
            }
        }

        #endregion

        #region Pro Nitro

        /// <summary>
        /// Reads the pro nitro flags: an enable bit at position 0, a two-bit start mode at 1-2 and
        /// a one-bit output mode at 3.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required, although only positions 0-3 are read.
            if(bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.Config.ProNitroFlags.Enabled = bitArray[0];

            var arr0 = new byte[1];
            // Position 1 becomes the high bit of the start mode, so 1 set and 2 clear gives 2.
            var bits0 = new BitArray(new [] { bitArray.Get(2), bitArray.Get(1) });
            bits0.CopyTo(arr0, 0);
            this.Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum<Configuration.FlagsType.ProNitroFlagsType.ProNitroStartModeEnum>((int)arr0[0], this.Ajuste.Config.ProNitroFlags.StartMode);
            // OutputMode is cast directly from 0 or 1, so TryParseEnum and the current value play
            // no part for this field.
            this.Ajuste.Config.ProNitroFlags.OutputMode = (Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum)(bitArray.Get(3) ? 1 : 0);
        }

        #endregion
    }
}
