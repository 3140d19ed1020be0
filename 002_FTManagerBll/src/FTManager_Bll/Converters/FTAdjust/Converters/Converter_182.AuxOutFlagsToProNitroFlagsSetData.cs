/*
 * Decodes raw device buffers into the settings held by this.Ajuste.Config, with one private
 * SetData method per config section (auxiliary outputs, alerts, alert outputs, wheels, gear ramps,
 * nitro). Bit-flag buffers are first turned into a BitArray by BitMisc.ToReverseBitArray, and the
 * named settings are then read from fixed bit positions in that array. A single bit becomes a bool
 * or one of two enum values. A group of two or three bits is packed into a small integer and
 * handed to TryParseEnum. The alert and gear-ramp buffers also carry numeric fields, read in order
 * through an index cursor passed by ref, so the read order must follow the buffer layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        /// <summary>
        /// Reads one 64-bit flag block into AuxOutFlags. Every bit from 0 to 63 feeds some setting,
        /// so no position is spare, and moving one field shifts the meaning for the firmware side
        /// too.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The guard runs before any property is assigned, so a short buffer leaves AuxOutFlags
            // untouched. Without it, the BitArray indexer would throw ArgumentOutOfRangeException
            // partway through, after some settings had already changed. Bits past 63 are ignored.
            if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each multi-bit group gets a new zeroed byte, so the decoded number depends only on
            // that group's bits.
            byte[] ba_out;

            ba_out = new byte[1];
            // A BitArray built from a bool array puts the first element at index 0, and CopyTo
            // into a byte[] puts index 0 in the least significant bit, so ba[1] weighs 1 and ba[0]
            // weighs 2. For example, ba[0]=true and ba[1]=false gives 2, and both set gives 3.
            new BitArray(new bool[] { ba.Get(1), ba.Get(0) }).CopyTo(ba_out, 0);
            // The decoded number is passed together with the property's current value, so what an
            // unknown code turns into is settled inside TryParseEnum.
            this.Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.EletroMode_1);
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_1 = ba[2];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_1 = ba[3];

            ba_out = new byte[1];
            // Same two-bit decode as above: bit 4 is the high bit and bit 5 the low bit, giving 0
            // to 3.
            new BitArray(new bool[] { ba.Get(5), ba.Get(4) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.EletroMode_2);
            this.Ajuste.Config.AuxOutFlags.EletroAcEN_2 = ba[6];
            this.Ajuste.Config.AuxOutFlags.EletroTempEN_2 = ba[7];

            ba_out = new byte[1];
            // Bits 8 (high) and 9 (low) form the fuel pump mode.
            new BitArray(new bool[] { ba.Get(9), ba.Get(8) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.FuelPumpMode);
            this.Ajuste.Config.AuxOutFlags.ShiftOutputEN = ba[10];

            ba_out = new byte[1];
            // Bits 11 (high) and 12 (low) form the AC actuation code.
            new BitArray(new bool[] { ba.Get(12), ba.Get(11) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.AC_Actuation);
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = ba[13];
            this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = ba[14];
            this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = ba[15];

            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = ba[16];
            this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = ba[17];

            ba_out = new byte[1];
            // Three bits are packed as ba[20] weight 1, ba[19] weight 2 and ba[18] weight 4,
            // giving 0 to 7. With bits 18 and 20 set and 19 clear, the value is 5.
            new BitArray(new bool[] { ba.Get(20), ba.Get(19), ba.Get(18) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.BOOST_Mode);
            this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = ba[21];
            // A set bit selects Invertida and a clear bit selects Normal. NITRO_SinalSaida uses
            // the same enum at bit 29.
            this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = ba[22] ? FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;

            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = ba[23];
            // A set bit means Speed and a clear bit means Time.
            this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = ba[24] ? FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;

            ba_out = new byte[1];
            // The same three-bit packing as BOOST_Mode, over bits 25 to 27 with bit 25 as the
            // highest weight.
            new BitArray(new bool[] { ba.Get(27), ba.Get(26), ba.Get(25) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.NITRO_Mode);
            this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = ba[28];
            this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = ba[29] ? FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            this.Ajuste.Config.AuxOutFlags.NITRO_TempEN = ba[30];
            this.Ajuste.Config.AuxOutFlags.MapOut_EN = ba[31];

            this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = ba[32];
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = ba[33];
            this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = ba[34];
            this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = ba[35];

            this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = ba[36];

            this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = ba[37];

            this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = ba[38];
            this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = ba[39];

            ba_out = new byte[1];
            // The gear detection mode comes from bits 40 to 42, with bit 40 weighing 4 and bit 42
            // weighing 1.
            new BitArray(new bool[] { ba.Get(42), ba.Get(41), ba.Get(40) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.GearDetectionMode);

            this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = ba[43];
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = ba[44];

            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = ba[45];

            ba_out = new byte[1];
            // Bits 46 (high) and 47 (low).
            new BitArray(new bool[] { ba.Get(47), ba.Get(46) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            ba_out = new byte[1];
            // Bits 48 (high) and 49 (low).
            new BitArray(new bool[] { ba.Get(49), ba.Get(48) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = ba[50];
            this.Ajuste.Config.AuxOutFlags.GearDetection_EN = ba[51];
            // Uses ShiftAlertModeEnum, the same enum as ShiftAlertMode at bit 59: set means
            // PorMarcha and clear means Unico.
            this.Ajuste.Config.AuxOutFlags.GearChangeOutMode = ba[52] ? FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = ba[53];
            this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = ba[54];

            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = ba[55];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = ba[56];
            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = ba[57];

            this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN = ba[58];
            this.Ajuste.Config.AuxOutFlags.ShiftAlertMode = ba[59] ? FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = ba[60];
            this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = ba[61];

            this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = ba[62];
            // A set bit means Subida and a clear bit means Descida.
            this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = ba[63] ? FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }

        /// <summary>
        /// The buffer holds three consecutive parts: an enable-flag block of
        /// AlertEnabledFlagsType.SIZE_BYTES, then an action block of
        /// AlertActionsFlagsType.SIZE_BYTES, then twelve 16-bit threshold values. All three are
        /// read through one shared cursor.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // idx is passed by ref to every read, so each read continues where the previous one
            // stopped. Reordering the statements below changes which bytes feed which setting.
            int idx = 0;

            // One enable bit per alert, at bits 0 to 22. AlertOutputFlags_SetData uses the same
            // positions for the same alerts.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = ba[0];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = ba[1];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = ba[2];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = ba[3];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = ba[4];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = ba[5];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = ba[6];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = ba[7];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = ba[8];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = ba[9];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = ba[10];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = ba[11];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = ba[12];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = ba[13];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = ba[14];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = ba[15];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = ba[16];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = ba[17];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = ba[18];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = ba[19];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = ba[20];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn = ba[21];
            this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload = ba[22];

            ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // Each alert action is a three-bit code, listed highest index first, as in the
            // BitArray decodes above. The first ten alerts take bits 0 to 29.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { ba[2], ba[1], ba[0] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { ba[5], ba[4], ba[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { ba[8], ba[7], ba[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { ba[11], ba[10], ba[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { ba[14], ba[13], ba[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { ba[17], ba[16], ba[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { ba[20], ba[19], ba[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { ba[23], ba[22], ba[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { ba[26], ba[25], ba[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { ba[29], ba[28], ba[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // The positions jump from 29 to 32, so bits 30 and 31 are never read. Ten codes fill
            // each 32 bits: the second group uses bits 32 to 61 and leaves 62 and 63 unread.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { ba[34], ba[33], ba[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { ba[37], ba[36], ba[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { ba[40], ba[39], ba[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { ba[43], ba[42], ba[41] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { ba[46], ba[45], ba[44] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[] { ba[49], ba[48], ba[47] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = new bool[] { ba[52], ba[51], ba[50] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = new bool[] { ba[55], ba[54], ba[53] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = new bool[] { ba[58], ba[57], ba[56] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = new bool[] { ba[61], ba[60], ba[59] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // The last three codes start the third 32-bit group at bit 64 and end at bit 72.
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = new bool[] { ba[66], ba[65], ba[64] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction = new bool[] { ba[69], ba[68], ba[67] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction = new bool[] { ba[72], ba[71], ba[70] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // After the two flag blocks, idx points at the first numeric field. ExcessRPM is
            // stored unscaled.
            this.Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Scaled by 0.1: a raw 855 becomes 85.5.
            this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // Pressures here are scaled by 0.001: a raw 2500 becomes 2.5.
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // The RPM that goes with the minimum oil pressure is kept unscaled.
            this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            this.Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            this.Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            this.Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            this.Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // Scaled by 0.1 like the injector percentage: a raw 1050 becomes 105.0.
            this.Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            this.Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            // An integer multiply rather than a double scale: a raw 150 becomes 150000.
            this.Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref idx) * 1000;
        }

        /// <summary>
        /// Reads a single enable-output block, one bit per alert, at bits 0 to 22. These match the
        /// bit positions of the alert enable flags, so the two decoders must stay aligned when
        /// alerts are added.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            // Only one block is read, so the cursor is not used after the first read.
            int idx = 0;

            BitArray ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray());
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = ba[0];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = ba[1];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = ba[2];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = ba[3];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = ba[4];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = ba[5];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = ba[6];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = ba[7];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = ba[8];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = ba[9];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = ba[10];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = ba[11];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = ba[12];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = ba[13];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = ba[14];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = ba[15];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = ba[16];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = ba[17];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = ba[18];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = ba[19];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = ba[20];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut = ba[21];
            this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut = ba[22];
        }

        /// <summary>
        /// Reads the wheel settings from a 16-bit flag block. Bits 0 to 5 and 8 to 13 are used,
        /// while 6, 7, 14 and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray ba_flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check comes before any assignment, so a buffer under 16 bits leaves WheelFlags
            // unchanged.
            if (ba_flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ba_out;

            // A set bit means Slick and a clear bit means Radial. The same mapping applies to the
            // rear wheel and the driveshaft wheel.
            this.Ajuste.Config.WheelFlags.FrontWheelType = ba_flags[0] ? FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;
            this.Ajuste.Config.WheelFlags.RearWheelType = ba_flags[1] ? FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;

            ba_out = new byte[1];
            // Bit 3 weighs 1 and bit 2 weighs 2. With only bit 2 set, the traction code is 2.
            new BitArray(new bool[] { ba_flags.Get(3), ba_flags.Get(2) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.WheelFlags.TractionType = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.WheelFlags.TractionType);
            this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = ba_flags[4];
            this.Ajuste.Config.WheelFlags.DriveshaftWheelType = ba_flags[5] ? FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;

            // Three bits per data source, listed highest index first as in the other decodes:
            // front from bits 8 to 10, rear from bits 11 to 13.
            this.Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { ba_flags.Get(10), ba_flags.Get(9), ba_flags.Get(8) }).TryParseEnum(this.Ajuste.Config.WheelFlags.FrontDataSource);
            this.Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { ba_flags.Get(13), ba_flags.Get(12), ba_flags.Get(11) }).TryParseEnum(this.Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table with exactly GEARRAMPTABLECAPACITY entries, keyed 0 upward.
        /// Each entry consumes two 16-bit values in a row, Atraso first, then Tempo.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Clearing first means no entries from an earlier load remain, and the same keys can
            // be added again.
            this.Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem item = new GearRampItem();
                // Divided by 10: a raw 35 gives 3.5.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10.0;
                // Divided by 100: a raw 150 gives 1.5. Because the two values are read in turn,
                // the buffer interleaves Atraso and Tempo per gear.
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100.0;
                this.Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads the nitro settings from bits 0 to 3 of a flag block that must hold at least 16
        /// bits.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray ba_flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Validated before any assignment, like the other bit-flag decoders.
            if (ba_flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ba_out;

            this.Ajuste.Config.ProNitroFlags.Enabled = ba_flags[0];

            ba_out = new byte[1];
            // Bit 2 weighs 1 and bit 1 weighs 2. With only bit 1 set, StartMode gets code 2.
            new BitArray(new bool[] { ba_flags.Get(2), ba_flags.Get(1) }).CopyTo(ba_out, 0);
            this.Ajuste.Config.ProNitroFlags.StartMode = ((int)ba_out[0]).TryParseEnum(this.Ajuste.Config.ProNitroFlags.StartMode);

            // Bit 3 set selects Invertida; clear selects Normal.
            this.Ajuste.Config.ProNitroFlags.OutputMode = ba_flags.Get(3) ? FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
        }
    }
}
