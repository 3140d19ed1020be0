/*
 * Unpacks configuration blocks read as raw bytes into the `Ajuste.Config` object and into single
 * input and output sensor objects. Flag blocks are first turned into a bit array with
 * `ToReverseBitArray`, and each flag is then read by its position. Fields wider than one bit are
 * rebuilt by copying their bits, in reverse index order, into a small `BitArray` and then into one
 * byte. Blocks that hold numbers are read in sequence through one `refIdx` cursor, which each
 * `ByteArray` reader moves forward. Each `*_SetData` method overwrites only its own part of the
 * configuration, so the methods do not depend on being called in any order.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = FTManager_Bll.FTAdjust;

    public partial class Converter_128 : IConverter
    {

        /// <summary>
        /// Decodes the auxiliary-output flag block into `Ajuste.Config.AuxOutFlags`, reading bit
        /// positions 0 to 63. Each multi-bit mode is rebuilt with its lowest bit index as the most
        /// significant bit. Single-bit enums are cast straight from 0 or 1.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Everything below reads the flags by position in this array. Its bit order is
            // whatever `ToReverseBitArray` produces.
            var bitFlagsArray = buffer.ToArray().ToReverseBitArray();

            // The highest position read below is 63, so fewer than 64 bits would fail partway
            // through. Throwing here, before any assignment, leaves the configuration unchanged
            // when the buffer is short.
            if (bitFlagsArray.Count < 64)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // `BitArray.CopyTo` on a byte array puts element 0 into the least significant bit.
            // Listing bit 1 before bit 0 therefore makes position 0 the high bit. For example, bit
            // 0 set and bit 1 clear gives the value 2, and both set gives 3.
            byte[] bytes = new byte[1];
            var bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(1), bitFlagsArray.Get(0) });
            bitsToInvert.CopyTo(bytes, index: 0);

            // The packed value (0 to 3) is converted by `TryParseEnum`, which also receives the
            // property's current value.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = Convert.ToBoolean(bitFlagsArray[2]);
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = Convert.ToBoolean(bitFlagsArray[3]);

            // Same two-bit layout as mode 1, shifted to positions 4 and 5, with its two enable
            // flags at 6 and 7.
            bytes = new byte[1];
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(5), bitFlagsArray.Get(4) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = Convert.ToBoolean(bitFlagsArray[6]);
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = Convert.ToBoolean(bitFlagsArray[7]);

            bytes = new byte[1];
            // Fuel pump mode uses positions 8 and 9 with 8 as the high bit. Position 10 is a
            // separate single flag.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(9), bitFlagsArray.Get(8) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = Convert.ToBoolean(bitFlagsArray[10]);

            bytes = new byte[1];
            // Positions 11 and 12 form the two-bit AC mode, followed by three AC flags at 13 to
            // 15.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(12), bitFlagsArray.Get(11) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = Convert.ToBoolean(bitFlagsArray[13]);
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = Convert.ToBoolean(bitFlagsArray[14]);
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = Convert.ToBoolean(bitFlagsArray[15]);

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = Convert.ToBoolean(bitFlagsArray[16]);
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = Convert.ToBoolean(bitFlagsArray[17]);

            bytes = new byte[1];
            // Three-bit field: element 0 (position 20) becomes bit 0 of the byte and position 18
            // becomes bit 2. For example, positions 18 and 20 set with 19 clear gives 4 + 1 = 5,
            // so the range is 0 to 7.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(20), bitFlagsArray.Get(19), bitFlagsArray.Get(18) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = Convert.ToBoolean(bitFlagsArray[21]);
            // A single bit is cast straight to the enum, so only the values 0 and 1 can appear and
            // no `TryParseEnum` check is involved.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitFlagsArray[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = Convert.ToBoolean(bitFlagsArray[23]);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum)(bitFlagsArray[24] ? 1 : 0);

            bytes = new byte[1];
            // The nitro mode repeats the boost layout three positions later (25 to 27, with 25 as
            // the high bit) and shares the same mode enum.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(27), bitFlagsArray.Get(26), bitFlagsArray.Get(25) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = Convert.ToBoolean(bitFlagsArray[28]);
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitFlagsArray[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = Convert.ToBoolean(bitFlagsArray[30]);

            Ajuste.Config.AuxOutFlags.MapOut_EN = Convert.ToBoolean(bitFlagsArray[31]);

            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = Convert.ToBoolean(bitFlagsArray[32]);
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = Convert.ToBoolean(bitFlagsArray[33]);
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = Convert.ToBoolean(bitFlagsArray[34]);

            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = Convert.ToBoolean(bitFlagsArray[35]);
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = Convert.ToBoolean(bitFlagsArray[36]);
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = Convert.ToBoolean(bitFlagsArray[37]);
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = Convert.ToBoolean(bitFlagsArray[38]);
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = Convert.ToBoolean(bitFlagsArray[39]);

            bytes = new byte[1];
            // Gear detection mode is a three-bit field at positions 40 to 42, with 40 as the high
            // bit.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(42), bitFlagsArray.Get(41), bitFlagsArray.Get(40) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = Convert.ToBoolean(bitFlagsArray[43]);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = Convert.ToBoolean(bitFlagsArray[44]);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = Convert.ToBoolean(bitFlagsArray[45]);

            bytes = new byte[1];
            // Two adjacent two-bit speed-detection modes follow: positions 46 and 47 for the
            // retard mode, and 48 and 49 for the rev-limiter mode. Both use the same enum type.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(47), bitFlagsArray.Get(46) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            bytes = new byte[1];
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(49), bitFlagsArray.Get(48) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = Convert.ToBoolean(bitFlagsArray[50]);
            Ajuste.Config.AuxOutFlags.GearDetection_EN = Convert.ToBoolean(bitFlagsArray[51]);

            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bitFlagsArray[52] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = Convert.ToBoolean(bitFlagsArray[53]);
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = Convert.ToBoolean(bitFlagsArray[54]);
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = Convert.ToBoolean(bitFlagsArray[55]);
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = Convert.ToBoolean(bitFlagsArray[56]);
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = Convert.ToBoolean(bitFlagsArray[57]);
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = Convert.ToBoolean(bitFlagsArray[58]);

            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bitFlagsArray[59] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = Convert.ToBoolean(bitFlagsArray[60]);
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = Convert.ToBoolean(bitFlagsArray[61]);
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = Convert.ToBoolean(bitFlagsArray[62]);

            // Position 63 is the last bit the length check at the top of the method allows for.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum)(bitFlagsArray[63] ? 1 : 0);
        }

        /// <summary>
        /// Reads the alert block as consecutive sections through one cursor: an enabled-flags
        /// section, an actions section holding three bits per alert, and then a run of `short`
        /// values scaled into thresholds. The alerts appear in the same order in every section.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Shared cursor. Every `SubArrayFromRefIdx` and `ToShort` call below reads from it and
            // moves it forward, so reordering any line shifts every later field.
            int refIdx = 0;

            // The enabled-flags section is `AlertEnabledFlagsType.SIZE_BYTES` long. Its bit
            // positions 0 to 9 map one-to-one, in order, onto the alerts listed below.
            var wAlertEnabledFlags = buffer.SubArrayFromRefIdx(ref refIdx, FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = Convert.ToBoolean(wAlertEnabledFlags[0]);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = Convert.ToBoolean(wAlertEnabledFlags[1]);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = Convert.ToBoolean(wAlertEnabledFlags[2]);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = Convert.ToBoolean(wAlertEnabledFlags[3]);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = Convert.ToBoolean(wAlertEnabledFlags[4]);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = Convert.ToBoolean(wAlertEnabledFlags[5]);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = Convert.ToBoolean(wAlertEnabledFlags[6]);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = Convert.ToBoolean(wAlertEnabledFlags[7]);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = Convert.ToBoolean(wAlertEnabledFlags[8]);
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = Convert.ToBoolean(wAlertEnabledFlags[9]);

            // The actions section starts right after the enabled flags. Alert k owns positions 3k
            // to 3k+2, so ExcessRPM uses 0 to 2 and InjectorsFail uses 27 to 29.
            var wAlertaFlags = buffer.SubArrayFromRefIdx(ref refIdx, FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // The three bits are handed over highest index first, the same order the `BitArray`
            // packing uses elsewhere in this class. That makes the lowest position the top bit of
            // the action value.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { wAlertaFlags.Get(2), wAlertaFlags.Get(1), wAlertaFlags.Get(0) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { wAlertaFlags.Get(5), wAlertaFlags.Get(4), wAlertaFlags.Get(3) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { wAlertaFlags.Get(8), wAlertaFlags.Get(7), wAlertaFlags.Get(6) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { wAlertaFlags.Get(11), wAlertaFlags.Get(10), wAlertaFlags.Get(9) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { wAlertaFlags.Get(14), wAlertaFlags.Get(13), wAlertaFlags.Get(12) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { wAlertaFlags.Get(17), wAlertaFlags.Get(16), wAlertaFlags.Get(15) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { wAlertaFlags.Get(20), wAlertaFlags.Get(19), wAlertaFlags.Get(18) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { wAlertaFlags.Get(23), wAlertaFlags.Get(22), wAlertaFlags.Get(21) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { wAlertaFlags.Get(26), wAlertaFlags.Get(25), wAlertaFlags.Get(24) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { wAlertaFlags.Get(29), wAlertaFlags.Get(28), wAlertaFlags.Get(27) }.TryParseEnum<FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

            // After the two flag sections come plain `short` values in alert order. The ones that
            // are not counts are scaled by a fixed factor.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref refIdx);
            // Tenths: a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
            // Thousandths: a raw 2500 becomes 2.5. All pressure thresholds below use this factor.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref refIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            // Engine temperature uses tenths, like the injector percentage, so a raw 1050 becomes
            // 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
            // The differential fuel pressure alert takes two values, a pressure and an allowed
            // error, both in thousandths.
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
            var count = buffer.ToShort(ref refIdx);
        }

        /// <summary>
        /// Decodes the wheel flags. Only positions 0 to 7 are read, although the length check asks
        /// for at least 16 bits.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bitFlagsArray = buffer.ToArray().ToReverseBitArray();

            // The check runs before any assignment, so a short buffer leaves `WheelFlags`
            // unchanged.
            if (bitFlagsArray.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Front and rear tyre types are single bits cast straight to the tyre enum.
            Ajuste.Config.WheelFlags.FrontWheelType = (FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bitFlagsArray[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bitFlagsArray[1] ? 1 : 0);

            byte[] bytes = new byte[1];
            // Traction type is the two-bit field at positions 2 and 3. Position 2 is the high bit,
            // so only position 2 set gives 2.
            var bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(3), bitFlagsArray.Get(2) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.WheelFlags.TractionType = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = Convert.ToBoolean(bitFlagsArray[4]);
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bitFlagsArray[5] ? 1 : 0);
            // The front and rear data sources are each one bit, so each is one of just two enum
            // values.
            Ajuste.Config.WheelFlags.FrontDataSource = (FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum)(bitFlagsArray[6] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearDataSource = (FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum)(bitFlagsArray[7] ? 1 : 0);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from `GEARRAMPTABLECAPACITY` consecutive records of two
        /// `short` values each.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int refIdx = 0;

            // Clearing first means the table ends up holding only the records read in this call,
            // keyed 0 to capacity minus 1.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int idx = 0; idx < FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; idx++)
            {
                var driverConditionRec = new FTAdjust.Configuration.Gear.GearRampItem();
                // The delay is stored in tenths: a raw 35 becomes 3.5.
                driverConditionRec.Atraso = Convert.ToDouble(buffer.ToShort(ref refIdx)) / 10;
                // The time is stored in hundredths: a raw 150 becomes 1.5.
                driverConditionRec.Tempo = Convert.ToDouble(buffer.ToShort(ref refIdx)) / 100;
                // The loop index is the key, so entries stay in the same order as the records in
                // the buffer.
                Ajuste.Config.GearRamps.Table.Add(idx, driverConditionRec);
            }
        }

        /// <summary>
        /// Decodes the ProNitro flags. Positions 0 to 3 are read, behind a 16-bit minimum length
        /// check.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bitFlagsArray = buffer.ToArray().ToReverseBitArray();

            if (bitFlagsArray.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // The bit is assigned directly, without the `Convert.ToBoolean` wrapper used in the
            // other methods.
            Ajuste.Config.ProNitroFlags.Enabled = bitFlagsArray[0];

            byte[] bytes = new byte[1];
            // Start mode is the two-bit field at positions 1 and 2, with position 1 as the high
            // bit.
            var bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(2), bitFlagsArray.Get(1) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.ProNitroFlags.StartMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroStartModeEnum>(Ajuste.Config.ProNitroFlags.StartMode);

            // Output mode is a single bit cast straight to its enum.
            Ajuste.Config.ProNitroFlags.OutputMode = (FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum)(bitFlagsArray.Get(3) ? 1 : 0);
        }

        /// <summary>
        /// Decodes the second auxiliary-output flag block. It mixes single flags with two- and
        /// three-bit modes, all packed with the lowest position as the high bit.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var bitFlagsArray = buffer.ToArray().ToReverseBitArray();

            if (bitFlagsArray.Count < 32)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Single flags in this method are assigned directly from the bit array.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitFlagsArray[0];

            byte[] bytes = new byte[1];
            // Three-bit lambda type at positions 1 to 3. For example, positions 1 and 3 set gives
            // 4 + 1 = 5.
            var bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(3), bitFlagsArray.Get(2), bitFlagsArray.Get(1) });
            bitsToInvert.CopyTo(bytes, index: 0);
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitFlagsArray[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitFlagsArray[5];

            bytes = new byte[1];
            // The time-based output activation mode occupies positions 6 and 7.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(7), bitFlagsArray.Get(6) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitFlagsArray[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitFlagsArray[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitFlagsArray[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitFlagsArray[11];

            bytes = new byte[1];
            // Map output mode occupies positions 12 and 13, followed by its RPM and TPS enables at
            // 14 and 15.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(13), bitFlagsArray.Get(12) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitFlagsArray[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitFlagsArray[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitFlagsArray[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitFlagsArray[17];

            bytes = new byte[1];
            // Nitro switch mode occupies positions 18 and 19.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(19), bitFlagsArray.Get(18) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitFlagsArray[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitFlagsArray[21];
            // Positions 22 to 29 are two groups of four wheelie-stage flags in the same order:
            // enable, invert outputs, height enable and yaw-rate enable. The retard stage comes
            // first, then the cut stage.
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitFlagsArray[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitFlagsArray[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitFlagsArray[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitFlagsArray[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitFlagsArray[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitFlagsArray[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitFlagsArray[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitFlagsArray[29];

            bytes = new byte[1];
            // Wheelie stages mode occupies positions 30 and 31.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(31), bitFlagsArray.Get(30) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            bytes = new byte[1];
            // The lambda cut mode reads positions 32 and 33, and burnout switch mode below reads
            // 35 and 36. Position 34 is not read by this method.
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(33), bitFlagsArray.Get(32) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            bytes = new byte[1];
            bitsToInvert = new BitArray(new[] { bitFlagsArray.Get(36), bitFlagsArray.Get(35) });
            bitsToInvert.CopyTo(bytes, index: 0);

            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)bytes[0]).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
        }

        /// <summary>
        /// Reads one output sensor record in the order function, mode, then PWM time base. Any
        /// failure is re-thrown with the sensor's name as the message.
        /// </summary>
        private void OutSensorSetData(FTAdjust.IOSensors.OUT.OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // The cursor starts at 0 for each call, so `buffer` must begin at this sensor's
                // record.
                int refIdx = 0;

                // Each `ToUShort` value is widened to `int` for `TryParseEnum`, which is given the
                // sensor's current value as its second argument.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum<FTAdjust.IOSensors.OUT.OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum<FTAdjust.IOSensors.OUT.OutSensor.OutputModeEnum>(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref refIdx);
            }
            catch (Exception ex)
            {
                // The new exception's message is the sensor name followed by a separator line. The
                // original exception becomes its inner exception, so the cause is kept.
                var builder = new System.Text.StringBuilder();
                builder.Append($"{name}{Environment.NewLine}");
                builder.Append($"#-----------------------------------#-{Environment.NewLine}");
                throw new Exception(builder.ToString(), ex);
            }
        }

        /// <summary>
        /// Reads one input sensor record field by field through a single cursor. Nested channel
        /// configuration and linearisation data are passed to helper methods as fixed-length
        /// slices. Any failure is re-thrown with the sensor's name, like the output sensor reader.
        /// </summary>
        private void InSensorSetData(FTAdjust.IOSensors.IN.InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                inSensor.SensorType = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum<FTAdjust.IOSensors.IN.InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum<FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref refIdx);
                // The channel configuration is a 2-byte slice. Taking it with `SubArrayFromRefIdx`
                // moves the cursor past it, so `Maximum` reads the bytes that follow.
                this.ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 2));
                inSensor.Maximum = buffer.ToShort(ref refIdx);
                inSensor.Minimum = buffer.ToShort(ref refIdx);
                // The linearisation table is always a 128-byte slice. `LineaTableSize`, read right
                // after it, is stored separately and does not change how many bytes are consumed.
                this.LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref refIdx);
                // These two fields are single bytes read by index, and the post-increment moves
                // the cursor by one for each.
                inSensor.AvrgPoints = buffer[refIdx++];
                inSensor.DeltaPercentSamples = buffer[refIdx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref refIdx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref refIdx);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref refIdx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum<FTAdjust.IOSensors.IN.InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
                // The text fields have fixed widths of 3, 21 and 8 bytes. Every null character is
                // removed after decoding, so shorter text padded with zeros comes out without
                // padding.
                inSensor.SensorUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref refIdx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // The filter Q is stored in hundredths: a raw 71 becomes 0.71. The cut-off
                // frequency and calibration constant are taken unscaled.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref refIdx));

                // A stored divider of 0 is replaced by 1, so the sensor never keeps a zero
                // divider. This runs only after every read has succeeded.
                if (inSensor.SensorDivider == 0)
                {
                    inSensor.SensorDivider = 1;
                }
            }
            catch (Exception ex)
            {
                var builder = new System.Text.StringBuilder();
                builder.Append($"{name}{Environment.NewLine}");
                builder.Append($"#-----------------------------------#-{Environment.NewLine}");
                throw new Exception(builder.ToString(), ex);
            }
        }
    }
}
