/*
 * Decodes raw buffers from a device configuration into the Ajuste.Config sections for auxiliary
 * outputs, alerts, alert outputs, wheels, gear ramps and the pro nitro settings. Each flag method
 * turns its buffer into a bit collection with BitMisc.ToReverseBitArray and reads single bits as
 * booleans or small enums. Fields of two or three bits are regrouped into a new BitArray and
 * copied into one byte to get an integer, which is then converted to the target enum. The alert
 * and gear ramp methods instead walk the buffer with a local pos cursor passed by ref, so their
 * read order must match the buffer layout exactly. The methods share no state except the
 * Ajuste.Config object they write into, and each one only overwrites its own section.
 */
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.Util;
using System;
using FTManager_Bll.FTAdjust.Configuration.Gear;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        #region FLAGS_METHODS

        /// <summary>
        /// Sets the data of AuxOutFlags.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // All bit indices below refer to the order that ToReverseBitArray produces, not to the
            // raw byte order of the buffer.
            var bitmap = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest index read below is 63, so anything shorter than 64 bits would fail
            // partway through and leave the section only half updated; the check rejects it before
            // any property is written.
            if (bitmap.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ba;
            // Multi-bit fields list their bits highest index first. BitArray.CopyTo puts element 0
            // into the least significant bit of the byte, so the lower-indexed bitmap bit becomes
            // the high bit of the value. For example, bitmap[0]=true and bitmap[1]=false give byte
            // 2, while the reverse gives 1.
            var bits_ba = new BitArray(new[] { bitmap.Get(1), bitmap.Get(0), });

            //EL_1
            ba = new byte[1];
            // A fresh one-byte array is needed for every field, because CopyTo only writes the low
            // bits and would otherwise keep bits left from the previous field.
            bits_ba.CopyTo(ba, 0);
            // A two-bit field yields 0..3. The current property value is passed along with the raw
            // number, which gives TryParseEnum the target enum type.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)ba[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitmap[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitmap[3];

            //EL_2
            ba = new byte[1];
            // This field uses the same two-bit layout as EL_1, shifted by four: bit 4 is the high
            // bit and bit 5 the low bit.
            bits_ba = new BitArray(new[] { bitmap.Get(5), bitmap.Get(4) });
            bits_ba.CopyTo(ba, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)ba[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitmap[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitmap[7];

            //FuelPump
            ba = new byte[1];
            // Bits 8 and 9 form the fuel pump mode, with bit 8 as the high bit.
            bits_ba = new BitArray(new[] { bitmap.Get(9), bitmap.Get(8) });
            bits_ba.CopyTo(ba, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)ba[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);

            //ShiftOut
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitmap[10];

            //AC
            ba = new byte[1];
            // Bit 11 is the high bit and bit 12 the low bit of the AC actuation value (0..3).
            bits_ba = new BitArray(new[] { bitmap.Get(12), bitmap.Get(11) });
            bits_ba.CopyTo(ba, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)ba[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitmap[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitmap[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitmap[15];

            //VTEC
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitmap[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitmap[17];

            //BOOST
            ba = new byte[1];
            // A three-bit field with range 0..7. For example, bits 18=1, 19=0, 20=1 become
            // elements {1,0,1}, which gives byte 1 + 4 = 5.
            bits_ba = new BitArray(new[] { bitmap.Get(20), bitmap.Get(19), bitmap.Get(18) });
            bits_ba.CopyTo(ba, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)ba[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitmap[21];
            // Single-bit enums are cast directly from 0 or 1 without TryParseEnum, so these enums
            // need members for both values.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bitmap[22] ? 1 : 0);

            //LaunchRevLimiter
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitmap[23];
            // Bit 24 selects the launch rev limiter mode, with false mapping to enum value 0 and
            // true to value 1.
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(bitmap[24] ? 1 : 0);

            //NITRO
            ba = new byte[1];
            // The nitro mode has the same three-bit layout as BOOST, on bits 25..27 with bit 25 as
            // the high bit.
            bits_ba = new BitArray(new[] { bitmap.Get(27), bitmap.Get(26), bitmap.Get(25) });
            bits_ba.CopyTo(ba, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)ba[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitmap[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bitmap[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitmap[30];

            //MapOut
            Ajuste.Config.AuxOutFlags.MapOut_EN = bitmap[31];

            //IdleSensor
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitmap[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitmap[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitmap[34];
            
            //BOOST_NOS_BUTTON
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitmap[35];

            //TIME_BASED
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitmap[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitmap[37];

            //GEAR
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitmap[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitmap[39];

            // The gear detection mode is a three-bit field on bits 40..42 with bit 40 as the high
            // bit. It reuses ba and bits_ba from the earlier fields, so both must be recreated
            // here.
            ba = new byte[1];
            bits_ba = new BitArray(new[] { bitmap.Get(42), bitmap.Get(41), bitmap.Get(40) });
            bits_ba.CopyTo(ba, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)ba[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitmap[43];

            //SPEED
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitmap[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitmap[45];

            ba = new byte[1];
            // Bits 46 and 47 give the retard mode; bits 48 and 49 below give the rev limiter mode.
            // Each pair puts its lower index in the high bit.
            bits_ba = new BitArray(new[] { bitmap.Get(47), bitmap.Get(46) });
            bits_ba.CopyTo(ba, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)ba[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            ba = new byte[1];
            bits_ba = new BitArray(new[] { bitmap.Get(49), bitmap.Get(48) });
            bits_ba.CopyTo(ba, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)ba[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitmap[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bitmap[51];
            // GearChangeOutMode reuses ShiftAlertModeEnum through a direct 0/1 cast, the same as
            // ShiftAlertMode at bit 59.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(bitmap[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitmap[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitmap[54];

            //LAMBDA CLOSED LOOP
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitmap[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitmap[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitmap[57];

            //SHIFT ALERT
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitmap[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(bitmap[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitmap[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitmap[61];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitmap[62];
            // Bit 63 is the last bit read, which is what sets the 64-bit minimum checked above.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(bitmap[63] ? 1 : 0);

        }
        /// <summary>
        /// Sets the data of AlertasFlags.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // pos is the shared read cursor for this buffer. Each SubArrayFromRefIdx and ToShort
            // call takes its data at pos and moves pos forward, so the order of the calls defines
            // the layout.
            int pos = 0;

            // The first block, AlertEnabledFlagsType.SIZE_BYTES bytes long, holds one enable bit
            // per alert, and indices 0..22 are read. No length check is made here, so a short
            // block shows up as an error from the bit indexer.
            var bits_1 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bits_1[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bits_1[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bits_1[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bits_1[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bits_1[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bits_1[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bits_1[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bits_1[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bits_1[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bits_1[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bits_1[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bits_1[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bits_1[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bits_1[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bits_1[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bits_1[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = bits_1[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = bits_1[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = bits_1[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = bits_1[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = bits_1[20];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn = bits_1[21];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload = bits_1[22];

            // The second block holds a three-bit action code per alert, listed highest index first
            // as in the BitArray fields. The groups skip bits 30..31 and 62..63, so InjectorsFail
            // ends at 29, EGT_HI starts at 32, and InjectorDriver starts at 64.
            var bits_2 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { bits_2.Get(2), bits_2.Get(1), bits_2.Get(0) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { bits_2.Get(5), bits_2.Get(4), bits_2.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { bits_2.Get(8), bits_2.Get(7), bits_2.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { bits_2.Get(11), bits_2.Get(10), bits_2.Get(9) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { bits_2.Get(14), bits_2.Get(13), bits_2.Get(12) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { bits_2.Get(17), bits_2.Get(16), bits_2.Get(15) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { bits_2.Get(20), bits_2.Get(19), bits_2.Get(18) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { bits_2.Get(23), bits_2.Get(22), bits_2.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { bits_2.Get(26), bits_2.Get(25), bits_2.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { bits_2.Get(29), bits_2.Get(28), bits_2.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] { bits_2.Get(34), bits_2.Get(33), bits_2.Get(32) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] { bits_2.Get(37), bits_2.Get(36), bits_2.Get(35) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[] { bits_2.Get(40), bits_2.Get(39), bits_2.Get(38) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new[] { bits_2.Get(43), bits_2.Get(42), bits_2.Get(41) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new[] { bits_2.Get(46), bits_2.Get(45), bits_2.Get(44) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new[] { bits_2.Get(49), bits_2.Get(48), bits_2.Get(47) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = new[] { bits_2.Get(52), bits_2.Get(51), bits_2.Get(50) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = new[] { bits_2.Get(55), bits_2.Get(54), bits_2.Get(53) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = new[] { bits_2.Get(58), bits_2.Get(57), bits_2.Get(56) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = new[] { bits_2.Get(61), bits_2.Get(60), bits_2.Get(59) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = new[] { bits_2.Get(66), bits_2.Get(65), bits_2.Get(64) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction = new[] { bits_2.Get(69), bits_2.Get(68), bits_2.Get(67) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction = new[] { bits_2.Get(72), bits_2.Get(71), bits_2.Get(70) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // After both flag blocks, pos points at the numeric thresholds, which are read in a
            // fixed order. Inserting, removing or reordering a line shifts every field after it.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref pos);
            // Values scaled by 0.1 keep one decimal place; for example, raw 125 becomes 12.5. The
            // pressure fields scaled by 0.001 turn raw 2500 into 2.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref pos);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
            // The engine temperature uses the 0.1 scale like the injector percentage, not the
            // 0.001 scale of the pressures around it.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
            // The raw value is multiplied by 1000 in integer arithmetic, so raw 150 gives 150000.
            // The result is not scaled down like the other thresholds.
            Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref pos) * 1000;
        }
        /// <summary>
        /// Starts its own cursor at 0, so it reads a buffer separate from AlertasFlags_SetData. Its
        /// bit positions follow the same per-alert order as AlertEnabledFlags, including
        /// WMI_LevelAlertOut at 21 and EGateOverloadOut at 22.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            int pos = 0;
            var bits_3 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = bits_3[00];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = bits_3[01];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = bits_3[02];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = bits_3[03];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = bits_3[04];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = bits_3[05];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = bits_3[06];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = bits_3[07];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = bits_3[08];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = bits_3[09];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = bits_3[10];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = bits_3[11];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = bits_3[12];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = bits_3[13];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = bits_3[14];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = bits_3[15];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = bits_3[16];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = bits_3[17];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = bits_3[18];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = bits_3[19];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = bits_3[20];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut = bits_3[21];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut = bits_3[22];
        }

        /// <summary>
        /// Sets the data of WheelFlags.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            // The wheel section uses the same reverse bit conversion as the other flag methods,
            // and the indices below follow its order.
            var bitmap = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Only indices up to 13 are read, but the check requires 16 bits; bits 6, 7, 14 and 15
            // are never read.
            if (bitmap.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each wheel type is one bit cast to WheelTireTypeEnum as 0 or 1.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)(bitmap[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)(bitmap[1] ? 1 : 0);

            byte[] ba;
            // The traction type is a two-bit field with bit 2 as the high bit and bit 3 as the low
            // bit, giving 0..3.
            var bits_ba = new BitArray(new[] { bitmap.Get(3), bitmap.Get(2), });

            //TipoTracao
            ba = new byte[1];
            bits_ba.CopyTo(ba, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)ba[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);

            //VelocidadeAerosCalculada
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitmap[4];

            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)(bitmap[5] ? 1 : 0);

            // Each data source is a three-bit value passed to BitMisc.BitsToInt highest index
            // first: bits 8..10 for the front and 11..13 for the rear. This matches the ordering
            // of the BitArray-based fields.
            Ajuste.Config.WheelFlags.FrontDataSource = (BitMisc.BitsToInt(bitmap[10], bitmap[9], bitmap[8])).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource = (BitMisc.BitsToInt(bitmap[13], bitmap[12], bitmap[11])).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        #endregion

        #region GEAR

        /// <summary>
        /// Sets the data of GearRamps.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int pos = 0;
            // The table is cleared first so that after the loop it holds exactly
            // GEARRAMPTABLECAPACITY entries, keyed 0 to capacity - 1, with nothing left over from
            // an earlier load.
            Ajuste.Config.GearRamps.Table.Clear();
            // Each entry takes two consecutive shorts, so the buffer is read as capacity pairs of
            // delay then time.
            for (var i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();
                // Dividing the double by 10 keeps the fraction; for example, raw 55 becomes 5.5.
                // Integer division on the raw short would have dropped it.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref pos)) / 10;
                // Time is scaled by 1/100, so raw 250 becomes 2.5.
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref pos)) / 100;
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }

        }

        #endregion

        #region PRONITRO

        /// <summary>
        /// Sets the data of ProNitroFlags.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            // The pro nitro section is converted with the same reverse bit routine, and only bits
            // 0..3 are read.
            var bitmap = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The minimum is 16 bits even though the highest index read is 3.
            if (bitmap.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bitmap[0];
            byte[] ba;
            // The start mode is a two-bit field on bits 1 and 2, with bit 1 as the high bit,
            // giving 0..3.
            var bits_ba = new BitArray(new[] { bitmap.Get(2), bitmap.Get(1), });

            //Start Mode
            ba = new byte[1];
            bits_ba.CopyTo(ba, 0);
            // The current StartMode value is passed along with the raw number, which gives
            // TryParseEnum the target enum type.
            Ajuste.Config.ProNitroFlags.StartMode = ((int)ba[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);

            //Output Mode
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroOutputModeEnum)(bitmap[3] ? 1 : 0);
        }
        #endregion
    }
}
