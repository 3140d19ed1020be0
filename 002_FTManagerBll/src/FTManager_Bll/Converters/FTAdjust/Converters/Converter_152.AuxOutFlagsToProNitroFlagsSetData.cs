/*
 * Unpacks raw configuration blocks into the auxiliary-output, alert, wheel, gear-ramp and
 * pro-nitro sections of the shared Ajuste.Config object. The bit-flag readers first turn the whole
 * buffer into a BitArray with BitMisc.ToReverseBitArray and then read flags by bit index. The
 * alert and gear-ramp readers instead walk the buffer with a running index iIdx, which each
 * SubArrayFromRefIdx or ToShort call advances. Each method writes only to its own section of
 * Ajuste.Config and shares no other state, so the shown code needs no call order among them.
 * Multi-bit fields are packed into a byte and mapped to an enum, and single-bit fields are copied
 * as booleans or cast to an enum as 0 or 1.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_152 : IConverter
    {

        /// <summary>
        /// Decodes a block of at least 64 bits into Ajuste.Config.AuxOutFlags, reading every bit
        /// from 0 to 63. Fields wider than one bit are built by listing their input bits from
        /// highest index to lowest in a new BitArray. BitArray.CopyTo then places element 0 in the
        /// least significant bit of the byte, so the lowest-indexed input bit of a field ends up as
        /// its most significant bit.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // The length check below runs on the converted bit count, so a buffer that is too
            // short is rejected before any field of AuxOutFlags has been written.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // verifica se os bytes de entrada tem a capacidade suficiente
            if (b.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // by and ba are reassigned for every multi-bit field, and a fresh one-byte array is
            // allocated each time.
            byte[] by;
            BitArray ba;

            by = new byte[1];
            // Two-bit field in bits 0 and 1. With b[0]=true and b[1]=false, the new BitArray is
            // {false,true}, so CopyTo gives by[0]=2.
            ba = new BitArray(new bool[] { b.Get(1), b.Get(0) });
            ba.CopyTo(by, 0);
            // The packed byte is passed to TryParseEnum together with the current EletroMode_1, so
            // the previous setting is the second argument of the mapping.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(by[0], Ajuste.Config.AuxOutFlags.EletroMode_1);

            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = b[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = b[3];

            by = new byte[1];
            ba = new BitArray(new bool[] { b.Get(5), b.Get(4) });
            ba.CopyTo(by, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(by[0], Ajuste.Config.AuxOutFlags.EletroMode_2);

            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = b[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = b[7];

            by = new byte[1];
            ba = new BitArray(new bool[] { b.Get(9), b.Get(8) });
            ba.CopyTo(by, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(by[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);

            Ajuste.Config.AuxOutFlags.ShiftOutputEN = b[10];

            by = new byte[1];
            ba = new BitArray(new bool[] { b.Get(12), b.Get(11) });
            ba.CopyTo(by, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(by[0], Ajuste.Config.AuxOutFlags.AC_Actuation);

            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = b[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = b[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = b[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = b[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = b[17];

            by = new byte[1];
            // Three-bit field in bits 18 to 20. With b[18]=1, b[19]=0 and b[20]=1, the array is
            // {1,0,1}, so by[0]=1+4=5, and b[18] carries weight 4.
            ba = new BitArray(new bool[] { b.Get(20), b.Get(19), b.Get(18) });
            ba.CopyTo(by, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(by[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = b[21];
            // Single-bit enum fields skip TryParseEnum. Convert.ToByte maps false to 0 and true to
            // 1, and that number is cast straight to the enum.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)Convert.ToByte(b[22]);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = b[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)Convert.ToByte(b[24]);

            by = new byte[1];
            ba = new BitArray(new bool[] { b.Get(27), b.Get(26), b.Get(25) });
            ba.CopyTo(by, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(by[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);

            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = b[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)Convert.ToByte(b[29]);

            Ajuste.Config.AuxOutFlags.NITRO_TempEN = b[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = b[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = b[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = b[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = b[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = b[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = b[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = b[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = b[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = b[39];

            by = new byte[1];
            ba = new BitArray(new bool[] { b.Get(42), b.Get(41), b.Get(40) });
            ba.CopyTo(by, 0);
            // Gear detection mode occupies bits 40 to 42, with bit 40 as the most significant, the
            // same layout as BOOST_Mode and NITRO_Mode.
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(by[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = b[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = b[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = b[45];

            by = new byte[1];
            ba = new BitArray(new bool[] { b.Get(47), b.Get(46) });
            ba.CopyTo(by, 0);
            // Both drive-shaft modes use the same speed-detection enum but occupy separate two-bit
            // slots: bits 46 to 47 for the retard mode and bits 48 to 49 for the rev-limiter mode.
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(by[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            by = new byte[1];
            ba = new BitArray(new bool[] { b.Get(49), b.Get(48) });
            ba.CopyTo(by, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(by[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = b[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = b[51];
            // GearChangeOutMode and ShiftAlertMode share ShiftAlertModeEnum, each taken from one
            // bit, so each can only be the enum value 0 or 1.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)Convert.ToByte(b[52]);

            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = b[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = b[54];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = b[55];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = b[56];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = b[57];

            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = b[58];

            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)Convert.ToByte(b[59]);

            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = b[60];

            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = b[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = b[62];

            // Bit 63 is the last bit read, which is why the method requires at least 64 bits.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)Convert.ToByte(b[63]);
        }

        /// <summary>
        /// Reads three consecutive sections through one cursor: the enabled-flag bits, the action
        /// bits, and a run of 16-bit thresholds. Each section starts where the previous one ended,
        /// so changing AlertEnabledFlagsType.SIZE_BYTES or AlertActionsFlagsType.SIZE_BYTES moves
        /// every later field. Unlike the other readers, this method does no explicit length check.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Running byte offset into buffer. SubArrayFromRefIdx and ToShort both take it by ref
            // and advance it.
            int iIdx = 0;

            // converte os bag de flags
            BitArray b = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref iIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            // Enabled flags take one bit per alert, from bit 0 to bit 12, in the same alert order
            // as the action fields below.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = b[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = b[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = b[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = b[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = b[4];

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = b[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = b[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = b[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = b[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = b[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = b[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = b[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = b[12];

            // converte os bag de gatilhos de alerta
            BitArray alertActions = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref iIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert action is a three-bit group passed high-to-low to the bool[] overload of
            // TryParseEnum. Here bits 0 to 2 are listed as 2, 1, 0.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(2),
                        alertActions.Get(1),
                        alertActions.Get(0) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(5),
                        alertActions.Get(4),
                        alertActions.Get(3) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(8),
                        alertActions.Get(7),
                        alertActions.Get(6) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(11),
                        alertActions.Get(10),
                        alertActions.Get(9) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(14),
                        alertActions.Get(13),
                        alertActions.Get(12) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(17),
                        alertActions.Get(16),
                        alertActions.Get(15) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(20),
                        alertActions.Get(19),
                        alertActions.Get(18) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(23),
                        alertActions.Get(22),
                        alertActions.Get(21) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(26),
                        alertActions.Get(25),
                        alertActions.Get(24) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(29),
                        alertActions.Get(28),
                        alertActions.Get(27) });

            // Groups for bits 0 to 29 cover InjectorsFail and earlier alerts. Bits 30 and 31 are
            // not read, and EGT_HI starts at bit 32.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(34),
                        alertActions.Get(33),
                        alertActions.Get(32) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(37),
                        alertActions.Get(36),
                        alertActions.Get(35) });

            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(
                new bool[] {
                        alertActions.Get(40),
                        alertActions.Get(39),
                        alertActions.Get(38) });

            // From here each threshold is one 16-bit read in fixed order. Some are stored raw, and
            // others are scaled to doubles.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref iIdx);
            // Tenth-unit scaling: a raw value of 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref iIdx)) * 0.1;
            // Thousandth-unit scaling, shared by all the pressure fields: a raw value of 1500
            // becomes 1.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref iIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref iIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref iIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref iIdx)) * 0.001;

            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref iIdx)) * 0.001;

            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref iIdx)) * 0.001;
            // HighEngineTemp uses the 0.1 factor, unlike the pressure fields around it. A raw
            // value of 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref iIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref iIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref iIdx)) * 0.001;

            buffer.ToShort(ref iIdx);
        }

        /// <summary>
        /// Decodes a wheel-configuration block of at least 16 bits into Ajuste.Config.WheelFlags.
        /// Bits 6, 7, 14 and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // verifica se os bytes de entrada tem a capacidade suficiente
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Tire types for the front and rear wheels are one bit each, cast directly to
            // WheelTireTypeEnum as 0 or 1.
            Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)Convert.ToByte(b[0]);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)Convert.ToByte(b[1]);

            byte[] by = new byte[1];
            // Traction type uses bits 2 and 3, packed the same way as in AuxOutFlags_SetData, so
            // b[2] is the high bit.
            BitArray ba = new BitArray(new bool[] { b.Get(3), b.Get(2) });
            ba.CopyTo(by, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum<WheelFlagsType.TractionTypeEnum>(by[0], Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = b[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)Convert.ToByte(b[5]);
            // The speed sources use BitMisc.BitsToInt on three bits listed high index first: bits
            // 8 to 10 for the front and 11 to 13 for the rear. The result goes through the
            // extension form of TryParseEnum together with the current value.
            Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] { b.Get(10), b.Get(9), b.Get(8) }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.FrontDataSource);

            Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] { b.Get(13), b.Get(12), b.Get(11) }).TryParseEnum<WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds Ajuste.Config.GearRamps.Table from a flat run of 16-bit pairs. The pairs are
        /// read in order through iIdx, with one pair for each slot up to GEARRAMPTABLECAPACITY.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int iIdx = 0;

            // The table is emptied first because entries are then added under keys 0, 1, 2 and so
            // on. Otherwise a previous load's entries under the same keys would still be present.
            Ajuste.Config.GearRamps.Table.Clear();

            for (int j = 0; j < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; j++)
            {
                FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem oRampItem = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();

                // Each item takes two consecutive 16-bit values: first Atraso divided by 10, then
                // Tempo divided by 100. Raw values 25 and 150 give Atraso 2.5 and Tempo 1.5.
                oRampItem.Atraso = Convert.ToDouble(buffer.ToShort(ref iIdx)) / 10.0;
                oRampItem.Tempo = Convert.ToDouble(buffer.ToShort(ref iIdx)) / 100.0;

                // The key is the loop index, so item j comes from bytes read after the j earlier
                // pairs.
                Ajuste.Config.GearRamps.Table.Add(j, oRampItem);
            }
        }

        /// <summary>
        /// Decodes the pro-nitro block into Ajuste.Config.ProNitroFlags. Only bits 0 to 3 are read,
        /// but at least 16 bits are required before anything is written.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // verifica se os bytes de entrada tem a capacidade suficiente
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = b[0];

            byte[] by = new byte[1];
            // Start mode is a two-bit field with b[1] as the high bit. With b[1]=true and
            // b[2]=false the byte is 2, and with both bits set it is 3.
            BitArray ba = new BitArray(new bool[] { b.Get(2), b.Get(1) });
            ba.CopyTo(by, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(by[0], Ajuste.Config.ProNitroFlags.StartMode);

            // Output mode is a single bit cast to ProNitroOutputModeEnum, so it is always enum
            // value 0 or 1.
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)Convert.ToByte(b[3]);
        }

    }
}
