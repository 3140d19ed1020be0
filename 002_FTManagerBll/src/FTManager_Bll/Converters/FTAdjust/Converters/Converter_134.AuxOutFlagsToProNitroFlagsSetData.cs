/*
 * Decodes packed configuration blocks, each passed in as a ByteArray, into the Ajuste.Config
 * object of this partial converter class. The blocks cover auxiliary output flags, alert enables,
 * actions and thresholds, wheel flags, the gear ramp table and the ProNitro flags. Flag blocks are
 * turned into a bit array with ToReverseBitArray and read by bit position; value blocks are read
 * in sequence, with a local index passed by ref that each read moves forward. Multi-bit fields are
 * rebuilt into one byte with their bit order reversed, and single bits become booleans or
 * two-valued enums. None of the methods calls another, and the config object is the only state
 * they share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_134 : IConverter
    {
        #region Auxiliares
        #region "AuxOutFlags"
        /// <summary>
        /// Maps 64 flag positions of the auxiliary output block onto AuxOutFlags properties,
        /// following the position map in the bracketed comments; every field is written from the
        /// same bit array built once at the top.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Positions used below are indexes into the array that ToReverseBitArray returns, so
            // any change to that helper's ordering shifts every field in this method.
            System.Collections.BitArray bits = buffer.ToArray().ToReverseBitArray();
            // The highest index read is 63, so fewer than 64 entries would make a later BitArray
            // indexer throw ArgumentOutOfRangeException after earlier properties were already
            // overwritten; checking first leaves the config untouched on a short buffer.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // [0-1] EletroMode_1
            Byte[] eletroMode_1 = new Byte[1];
            // The two bits are listed high index first, so after packing, bit 0 carries weight 2
            // and bit 1 weight 1. Example: bits[0]=true, bits[1]=false gives the array {false,
            // true}, which packs to byte value 2.
            System.Collections.BitArray eletroMode_1_bits = new System.Collections.BitArray(new bool[2] { bits.Get(1), bits.Get(0) });
            // BitArray.CopyTo into a byte array puts array element 0 in the least significant bit
            // of byte 0, so a 2-bit array yields values 0 to 3 and the upper six bits stay zero.
            eletroMode_1_bits.CopyTo(eletroMode_1, 0);
            // The packed byte goes to TryParseEnum together with the property's present value as
            // the second argument; the same call pattern is used for every multi-bit enum field in
            // this file.
            this.Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum>(eletroMode_1[0], this.Ajuste.Config.AuxOutFlags.EletroMode_1);

            // [2] EletroAcEN_1
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];

            // [3] EletroTempEN_1
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

            // [4-5] EletroMode_2
            Byte[] eletroMode_2 = new Byte[1];
            // Same layout as EletroMode_1, shifted to positions 4 and 5: bit 4 is the high-order
            // bit and bit 5 the low-order bit.
            System.Collections.BitArray eletroMode_2_bits = new System.Collections.BitArray(new bool[2] { bits.Get(5), bits.Get(4) });
            eletroMode_2_bits.CopyTo(eletroMode_2, 0);
            this.Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum>(eletroMode_2[0], this.Ajuste.Config.AuxOutFlags.EletroMode_2);

            // [6] EletroAcEN_2
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];

            // [7] EletroTempEN_2
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];

            // [8-9] FuelPumpMode
            Byte[] fuelPumpMode = new Byte[1];
            // FuelPumpMode uses positions 8 and 9, with bit 8 high-order. Example: bits[8]=true,
            // bits[9]=true gives byte value 3.
            System.Collections.BitArray fuelPumpMode_bits = new System.Collections.BitArray(new bool[2] { bits.Get(9), bits.Get(8) });
            fuelPumpMode_bits.CopyTo(fuelPumpMode, 0);
            this.Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.FuelPumpModeEnum>(fuelPumpMode[0], this.Ajuste.Config.AuxOutFlags.FuelPumpMode);

            // [10] ShiftOutputEN
            this.Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

            // [11-12] AC_Actuation
            Byte[] ac_Actuation = new Byte[1];
            // AC_Actuation occupies positions 11 and 12, with the lower position packed as the
            // high-order bit, as in the other 2-bit fields.
            System.Collections.BitArray ac_Actuation_bits = new System.Collections.BitArray(new bool[2] { bits.Get(12), bits.Get(11) });
            ac_Actuation_bits.CopyTo(ac_Actuation, 0);
            this.Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.AC_ActuationEnum>(ac_Actuation[0], this.Ajuste.Config.AuxOutFlags.AC_Actuation);

            // [13] AC_DesligarAbaixoDe
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];

            // [14] AC_DesligarAcimaDe
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];

            // [15] AC_DesligarTPSAcimaDe
            this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];

            // [16] VTEC_AcionarAbaixoDe
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];

            // [17] VTEC_AcionarAcimaDe
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];

            // [18-20] BOOST_Mode
            Byte[] boostMode = new Byte[1];
            // Three-bit field: bit 18 has weight 4, bit 19 weight 2 and bit 20 weight 1, giving
            // values 0 to 7. Example: bits 18 and 20 set and bit 19 clear gives the array {true,
            // false, true}, which packs to 5.
            System.Collections.BitArray boostMode_bits = new System.Collections.BitArray(new bool[3] { bits.Get(20), bits.Get(19), bits.Get(18) });
            boostMode_bits.CopyTo(boostMode, 0);
            // BOOST_Mode and NITRO_Mode share the BOOST_NITRO_ModeEnum type, so both 3-bit fields
            // are interpreted against the same value set.
            this.Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>(boostMode[0], this.Ajuste.Config.AuxOutFlags.BOOST_Mode);

            // [21] BOOST_SaidaProgressiva
            this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];

            // [22] BOOST_SinalSaida
            this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);

            // [23] LaunchRevLimiter_EN
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];

            // [24] LaunchRevLimiter_Mode
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);

            // [25-27] NITRO_Mode
            Byte[] nitroMode = new Byte[1];
            // NITRO_Mode repeats the BOOST_Mode layout at positions 25 to 27, with bit 25 as the
            // weight-4 bit.
            System.Collections.BitArray nitroMode_bits = new System.Collections.BitArray(new bool[3] { bits.Get(27), bits.Get(26), bits.Get(25) });
            nitroMode_bits.CopyTo(nitroMode, 0);
            this.Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>(nitroMode[0], this.Ajuste.Config.AuxOutFlags.NITRO_Mode);

            // [28] NITRO_SaidaProgressiva
            this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];

            // [29] NITRO_SinalSaida
            this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);

            // [30] NITRO_TempEN
            this.Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];

            // [31] MapOut_EN
            this.Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];

            // [32] AuxOutIdleStartUp_ON
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];

            // [33] AuxOutIdleTemperature_ON
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];

            // [34] AuxOutIdleRPM_ON
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];

            // [35] BOOST_IncreaseButton_EN
            this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];

            // [36] TimeBasedRetard_EN
            this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];

            // [37] TimeBasedEnrich_EN
            this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];

            // [38] GearBasedRetard_EN
            this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];

            // [39] GearChangeRetard_EN
            this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];

            // [40-42] GearDetectionMode
            Byte[] gearDetectionMode = new Byte[1];
            // GearDetectionMode is the third 3-bit field, at positions 40 to 42; bit 40 has weight
            // 4 and bit 42 weight 1.
            System.Collections.BitArray gearDetectionMode_bits = new System.Collections.BitArray(new bool[3] { bits.Get(42), bits.Get(41), bits.Get(40) });
            gearDetectionMode_bits.CopyTo(gearDetectionMode, 0);
            this.Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionModeEnum>(gearDetectionMode[0], this.Ajuste.Config.AuxOutFlags.GearDetectionMode);

            // [43] CrankShaftTimeBasedRetard_EN
            this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];

            // [44] DriveShaftTimeBasedRetard_EN
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];

            // [45] DriveShaftTimeBasedRevLimiter_EN
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            // [46-47] DriveShaftTimeBasedRetardMode
            Byte[] driveShaftTimeBasedRetardMode = new Byte[1];
            System.Collections.BitArray driveShaftTimeBasedRetardMode_bits = new System.Collections.BitArray(new bool[2] { bits.Get(47), bits.Get(46) });
            driveShaftTimeBasedRetardMode_bits.CopyTo(driveShaftTimeBasedRetardMode, 0);
            // Positions 46 and 47 are decoded into SpeedDetectionMondeEnum, the same enum used for
            // the rev limiter mode at positions 48 and 49.
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.SpeedDetectionMondeEnum>(driveShaftTimeBasedRetardMode[0], this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            // [48-49] DriveShaftTimeBasedRevLimiterMode
            Byte[] driveShaftTimeBasedRevLimiterMode = new Byte[1];
            System.Collections.BitArray driveShaftTimeBasedRevLimiterMode_bits = new System.Collections.BitArray(new bool[2] { bits.Get(49), bits.Get(48) });
            driveShaftTimeBasedRevLimiterMode_bits.CopyTo(driveShaftTimeBasedRevLimiterMode, 0);
            // Positions 48 and 49, with bit 48 high-order. Example: bits[48]=false, bits[49]=true
            // gives byte value 1.
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.SpeedDetectionMondeEnum>(driveShaftTimeBasedRevLimiterMode[0], this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            // [50] GearBasedEnrich_EN
            this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];

            // [51] GearDetection_EN
            this.Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];

            // [52] GearChangeOutMode
            this.Ajuste.Config.AuxOutFlags.GearChangeOutMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bits[52] ? 1 : 0);

            // [53] GearChangeOutFirstChangeTime_EN
            this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];

            // [54] GearChangeRetardUseTPS_EN
            this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];

            // [55] LambdaClosedLoop_EN
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];

            // [56] LambdaClosedLoopRpmInf_EN
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];

            // [57] LambdaClosedLoopRpmSup_EN
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];

            // [58] ShiftAlert_EN
            this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];

            // [59] ShiftAlertMode
            this.Ajuste.Config.AuxOutFlags.ShiftAlertMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bits[59] ? 1 : 0);

            // [60] ShiftAlertDisp_EN
            this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];

            // [61] ShiftAlertOut_EN
            this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];

            // [62] LambdaClosedLoopOnCut_EN
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];

            // [63] GearDetectionPulseMode
            this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);

        }
        #endregion
        #region "Alertas"
        /// <summary>
        /// Reads the alert block in three consecutive parts: enable bits, then 3-bit action codes,
        /// then scaled threshold values. The shared index makes the order of reads part of the
        /// layout, so moving or removing any read shifts every value after it.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Offset into buffer, moved forward by SubArrayFromRefIdx and by each ToShort call
            // through the ref parameter.
            int index = 0;

            // Alert Enabled
            System.Collections.BitArray alertEnabled_bits = buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // Enable flags take positions 0 to 12, one per alert, in the same alert order that the
            // action codes and threshold values use below. An array with fewer than 13 entries
            // makes the BitArray indexer throw here.
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = alertEnabled_bits[0];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = alertEnabled_bits[1];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = alertEnabled_bits[2];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = alertEnabled_bits[3];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = alertEnabled_bits[4];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = alertEnabled_bits[5];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = alertEnabled_bits[6];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = alertEnabled_bits[7];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = alertEnabled_bits[8];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = alertEnabled_bits[9];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = alertEnabled_bits[10];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = alertEnabled_bits[11];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = alertEnabled_bits[12];

            // Alert Actions
            System.Collections.BitArray alertActions_bits = buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // Each alert action is three bits, listed high index first in the same reversed order
            // as the byte-packed fields above. ExcessRPM uses positions 0 to 2, InjectionOpen 3 to
            // 5, and so on in steps of three.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[3] { alertActions_bits.Get(2), alertActions_bits.Get(1), alertActions_bits.Get(0) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[3] { alertActions_bits.Get(5), alertActions_bits.Get(4), alertActions_bits.Get(3) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[3] { alertActions_bits.Get(8), alertActions_bits.Get(7), alertActions_bits.Get(6) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[3] { alertActions_bits.Get(11), alertActions_bits.Get(10), alertActions_bits.Get(9) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[3] { alertActions_bits.Get(14), alertActions_bits.Get(13), alertActions_bits.Get(12) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[3] { alertActions_bits.Get(17), alertActions_bits.Get(16), alertActions_bits.Get(15) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[3] { alertActions_bits.Get(20), alertActions_bits.Get(19), alertActions_bits.Get(18) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[3] { alertActions_bits.Get(23), alertActions_bits.Get(22), alertActions_bits.Get(21) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[3] { alertActions_bits.Get(26), alertActions_bits.Get(25), alertActions_bits.Get(24) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[3] { alertActions_bits.Get(29), alertActions_bits.Get(28), alertActions_bits.Get(27) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            // The groups are not contiguous at this point: InjectorsFail ends at position 29, and
            // EGT_HI starts at 32. Positions 30 and 31 are not read, and the remaining groups run
            // from 32 through 40.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[3] { alertActions_bits.Get(34), alertActions_bits.Get(33), alertActions_bits.Get(32) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[3] { alertActions_bits.Get(37), alertActions_bits.Get(36), alertActions_bits.Get(35) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            // The highest position read is 40, so the actions array must have at least 41 entries,
            // or BitArray.Get throws ArgumentOutOfRangeException.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[3] { alertActions_bits.Get(40), alertActions_bits.Get(39), alertActions_bits.Get(38) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // Alert Values
            this.Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref index);
            // Thresholds are stored as 16-bit integers with a fixed scale per field. Here the
            // scale is tenths: a raw 955 becomes 95.5.
            this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1D;
            // Pressure thresholds use thousandths: a raw 1234 becomes 1.234. ExcessRPM above and
            // the RPM part of this pair are taken unscaled.
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001D;
            // The RPM half of the minimum oil pressure alert is read immediately after its
            // pressure half, so the two form an ordered pair in the buffer.
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref index);
            this.Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001D;
            this.Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001D;
            this.Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001D;
            this.Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001D;
            // Engine temperature uses tenths rather than thousandths: a raw 905 becomes 90.5.
            this.Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1D;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001D;
            // The differential fuel pressure alert stores two scaled values, the pressure and then
            // the allowed error, both in thousandths.
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001D;
            Int16 resetaMinMax = buffer.ToShort(ref index);
        }
        /// <summary>
        /// Decodes the wheel block into WheelFlags from the bit array; properties are filled from
        /// positions 0 to 7.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = buffer.ToArray().ToReverseBitArray();
            // Requires at least 16 entries before anything is written, so a short buffer throws
            // before any WheelFlags property is changed.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // A single bit is cast straight to the enum, so the stored value is always 0 or 1 and
            // needs no parse.
            this.Ajuste.Config.WheelFlags.FrontWheelType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bits[0] ? 1 : 0);
            this.Ajuste.Config.WheelFlags.RearWheelType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bits[1] ? 1 : 0);
            Byte[] tractionType = new Byte[1];
            // Traction type takes positions 2 and 3, with bit 2 as the high-order bit. Example:
            // bits[2]=true, bits[3]=false packs to 2.
            System.Collections.BitArray tractionType_bits = new System.Collections.BitArray(new bool[2] { bits.Get(3), bits.Get(2) });
            tractionType_bits.CopyTo(tractionType, 0);
            this.Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.TractionTypeEnum>(tractionType[0], this.Ajuste.Config.WheelFlags.TractionType);
            this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            this.Ajuste.Config.WheelFlags.DriveshaftWheelType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bits[5] ? 1 : 0);
            // Front and rear speed sources are separate single bits at positions 6 and 7, each
            // cast to SpeedSourceTypeEnum.
            this.Ajuste.Config.WheelFlags.FrontDataSource = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum)(bits[6] ? 1 : 0);
            this.Ajuste.Config.WheelFlags.RearDataSource = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum)(bits[7] ? 1 : 0);
        }
        #endregion
        #region "GearRamps"
        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of 16-bit values: delay first, then
        /// time, once for each table slot.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            // Running read offset shared by both ToShort calls in each loop pass, so each item
            // takes the two values that follow the previous item's.
            int index = 0;
            // Clearing first means the table ends up holding only entries decoded from this
            // buffer, keyed 0 up to GEARRAMPTABLECAPACITY minus one.
            this.Ajuste.Config.GearRamps.Table.Clear();
            // The number of items read is fixed by GEARRAMPTABLECAPACITY, not by the buffer
            // length, so the buffer must contain two values per slot.
            for (Int32 i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                // Delay is stored in tenths: a raw 25 gives 2.5.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref index)) / 10D;
                // Time is stored in hundredths: a raw 150 gives 1.5.
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref index)) / 100D;
                // The loop counter is the key, so slot order in the buffer decides each item's
                // position in the table.
                this.Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }
        #endregion
        #region "ProNitroFlags"
        /// <summary>
        /// Decodes the ProNitro flag block: an enable bit, a 2-bit start mode and a 1-bit output
        /// mode, all from the first four positions.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {

            System.Collections.BitArray bits = buffer.ToArray().ToReverseBitArray();
            // At least 16 entries are required, although only positions 0 to 3 are read below.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.Config.ProNitroFlags.Enabled = bits[0];
            Byte[] startMode = new Byte[1];
            // Start mode uses positions 1 and 2, with bit 1 as the high-order bit. Example:
            // bits[1]=false, bits[2]=true packs to 1.
            System.Collections.BitArray startMode_bits = new System.Collections.BitArray(new bool[2] { bits.Get(2), bits.Get(1) });
            startMode_bits.CopyTo(startMode, 0);
            this.Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroStartModeEnum>(startMode[0], this.Ajuste.Config.ProNitroFlags.StartMode);
            // Output mode is a single bit cast to the enum, so it becomes 0 or 1 without going
            // through TryParseEnum.
            this.Ajuste.Config.ProNitroFlags.OutputMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum)(bits[3] ? 1 : 0);
        }
        #endregion
        #endregion
    }
}
