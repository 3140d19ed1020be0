/*
 * Reads the adjustment settings in Ajuste.Config and packs each group into a ByteArray in a fixed
 * layout: angle, gap and gear-ramp tables become runs of 16-bit values, and each flags group
 * becomes a packed bit field. The table builders walk their table's keys and write one record per
 * entry, scaling fractional fields to integers. They then pad the output to the table's capacity
 * constant so the length does not depend on how many entries are configured. The flags builders
 * set BitArray positions one by one and hand the array to BitMisc.FromReverseBitArray for the
 * bytes. AlertasFlags_GetBuffer builds its output by calling the two alert-flag builders first and
 * then appending the alert thresholds.
 */
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_128 : IConverter
    {

        /// <summary>
        /// Writes three unsigned 16-bit values per injection-angle entry (output, bank, angle), in
        /// the order the table's Keys yield them, then pads to INJANGLETABLECAPACITY records. The
        /// padding keeps the buffer size the same whatever the entry count.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray IAVBufferBALength = new ByteArray();

            // Declared outside the loop on purpose: after the loop it still holds the last entry
            // visited, and the padding loop below repeats that entry. It stays null only when the
            // table is empty.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem item = null;

            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];
                IAVBufferBALength.Add(Convert.ToUInt16(item.Saida));
                IAVBufferBALength.Add(Convert.ToUInt16(item.Bancada));
                // The angle is sent as tenths, so 12.5 becomes 125. Convert.ToUInt16 rounds a
                // fractional result to the nearest integer (ties to even) and throws
                // OverflowException for results below 0 or above 65535, so negative angles cannot
                // be written.
                IAVBufferBALength.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            //completa os campos restantes se necessario
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // Runs capacity minus Count times; with a capacity of 8 and 5 entries, three
                // copies of the last entry are appended, and with an empty table three zeros are
                // written per record instead. If Count is already at or above capacity, the bound
                // is zero or negative and nothing is added.
                IAVBufferBALength.Add(item != null ? Convert.ToUInt16(item.Saida) : (ushort)0);
                IAVBufferBALength.Add(item != null ? Convert.ToUInt16(item.Bancada) : (ushort)0);
                IAVBufferBALength.Add(item != null ? Convert.ToUInt16(item.Angulo * 10) : (ushort)0);
            }

            return IAVBufferBALength;
        }
        /// <summary>
        /// Same scheme as the injection table, but each ignition record has two 16-bit values
        /// (output and angle in tenths). Padding up to IGNANGLETABLECAPACITY repeats the last
        /// entry, or writes zeros when the table is empty.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray IGVBufferBALength = new ByteArray();

            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem item = null;

            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];
                IGVBufferBALength.Add(Convert.ToUInt16(item.Saida));
                // Tenths again: 8.3 becomes 83. Convert.ToUInt16 rounds and throws on negative or
                // too-large values, so a negative ignition angle raises OverflowException here.
                IGVBufferBALength.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            //completa os campos restantes se necessario
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // Repeats the last real entry so the record count reaches the capacity. Because
                // item keeps the last loop value, this depends on the foreach above running first.
                IGVBufferBALength.Add(item != null ? Convert.ToUInt16(item.Saida) : (ushort)0);
                IGVBufferBALength.Add(item != null ? Convert.ToUInt16(item.Angulo * 10) : (ushort)0);
            }

            return IGVBufferBALength;
        }
        /// <summary>
        /// Writes three unsigned 16-bit values per wheel-gap entry: gap teeth, teeth to the next
        /// gap, and a threshold in thousandths. It then pads to WHEELGAPSETUPTABLECAPACITY records
        /// by repeating the last entry, or with zeros when the table is empty.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray SGTabelaBufferBALength = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem item = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];
                SGTabelaBufferBALength.Add(Convert.ToUInt16(item.GapTeeth));
                SGTabelaBufferBALength.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is scaled by 1000, so 0.35 becomes 350. Any value whose scaled
                // result exceeds 65535 or is negative makes Convert.ToUInt16 throw.
                SGTabelaBufferBALength.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            //completa os campos restantes, se necessario
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // Padding uses the same last-entry-or-zero rule as the angle tables, keeping every
                // wheel-gap buffer at capacity length when Count does not exceed it.
                SGTabelaBufferBALength.Add(item != null ? Convert.ToUInt16(item.GapTeeth) : (ushort)0);
                SGTabelaBufferBALength.Add(item != null ? Convert.ToUInt16(item.TeethNextGap) : (ushort)0);
                SGTabelaBufferBALength.Add(item != null ? Convert.ToUInt16(item.Threshold * 1000) : (ushort)0);
            }

            return SGTabelaBufferBALength;
        }
        /// <summary>
        /// Packs the edition-mode choices into a 16-bit field, one bit per setting at indices 0 to
        /// 10. A bit is true for any mode other than Simples (or Auto for the pin modes), so an
        /// enum value added later also reads as true.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray BufferBALength = new ByteArray();

            BitArray buffer = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) buffer.Set(0, false);
            else buffer.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) buffer.Set(1, false);
            else buffer.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) buffer.Set(2, false);
            else buffer.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) buffer.Set(3, false);
            else buffer.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) buffer.Set(4, false);
            else buffer.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) buffer.Set(5, false);
            else buffer.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) buffer.Set(6, false);
            else buffer.Set(6, true);

            // The pin-mode bits compare against PinModeEnum.Auto rather than
            // EditionModeEnum.Simples; Auto clears the bit and any other pin mode sets it.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) buffer.Set(7, false);
            else buffer.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) buffer.Set(8, false);
            else buffer.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) buffer.Set(9, false);
            else buffer.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) buffer.Set(10, false);
            else buffer.Set(10, true);

            // Indices 11 to 15 are never set and stay false from the constructor. The bytes that
            // reach the buffer are whatever BitMisc.FromReverseBitArray produces from this 16-bit
            // array.
            byte[] byte_EditionModeFlags = BitMisc.FromReverseBitArray(buffer);


            BufferBALength.Add(byte_EditionModeFlags);

            return BufferBALength;
        }
        /// <summary>
        /// Builds a 16-bit launch-control field that uses all 16 positions: plain booleans copied
        /// directly, enum choices reduced to true or false by comparison with one named value, and
        /// the two-step input mode spread over two bits.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray EFLCBufferBALength = new ByteArray();

            BitArray LaunchControlFlags = new BitArray(16, false);

            LaunchControlFlags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            LaunchControlFlags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            LaunchControlFlags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            LaunchControlFlags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            LaunchControlFlags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            LaunchControlFlags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Each of these comparisons sets the bit only for the one named value (Avancado,
            // AcimaCal, Roda_Traseira, Automatico); every other value of the enum clears it.
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) LaunchControlFlags.Set(6, true);
            else LaunchControlFlags.Set(6, false);
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal) LaunchControlFlags.Set(7, true);
            else LaunchControlFlags.Set(7, false);
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira) LaunchControlFlags.Set(8, true);
            else LaunchControlFlags.Set(8, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) LaunchControlFlags.Set(9, true);
            else LaunchControlFlags.Set(9, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico) LaunchControlFlags.Set(10, true);
            else LaunchControlFlags.Set(10, false);

            LaunchControlFlags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) LaunchControlFlags.Set(12, true);
            else LaunchControlFlags.Set(12, false);

            // The BitArray built from an int holds that int's bits with the least significant at
            // index 0. Index 13 takes bit 1 and index 14 takes bit 0, so the value goes in
            // most-significant bit first: mode 2 (binary 10) gives 13 = true, 14 = false. Only the
            // two low bits are copied, so a value of 4 or more loses its higher bits.
            BitArray LaunchControlTwoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            LaunchControlFlags.Set(13, LaunchControlTwoStepInputMode[1]);
            LaunchControlFlags.Set(14, LaunchControlTwoStepInputMode[0]);
            // Fills the last position of the 16-bit field. Adding another launch-control flag
            // would need a larger BitArray, or BitArray.Set throws ArgumentOutOfRangeException.
            LaunchControlFlags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] byte_LaunchControlFlags = BitMisc.FromReverseBitArray(LaunchControlFlags);



            EFLCBufferBALength.Add(byte_LaunchControlFlags);
            return EFLCBufferBALength;
        }
        /// <summary>
        /// Packs throttle and pedal settings into a 32-bit field. Positions 0 to 19 hold several
        /// multi-bit enum codes and single-bit flags; each multi-bit code is written
        /// most-significant bit first at the lower index.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray TEAFBufferBALength = new ByteArray();

            BitArray AccPedalFlags = new BitArray(32, false);
            // TpsType takes two bits: value 1 (binary 01) gives index 0 = false and index 1 =
            // true. Convert.ToInt16 reads the enum's underlying number and throws
            // OverflowException if it is outside the Int16 range.
            BitArray AccPedalTpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            AccPedalFlags.Set(0, AccPedalTpsType[1]);
            AccPedalFlags.Set(1, AccPedalTpsType[0]);
            // ThrottleSpeed uses three bits, so values 0 to 7 round-trip; for example 5 (binary
            // 101) sets indices 2 and 4 and clears 3. The same three-bit pattern is used for both
            // throttle types below.
            BitArray AccPedalThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            AccPedalFlags.Set(2, AccPedalThrottleSpeed[2]);
            AccPedalFlags.Set(3, AccPedalThrottleSpeed[1]);
            AccPedalFlags.Set(4, AccPedalThrottleSpeed[0]);
            BitArray AccPedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            AccPedalFlags.Set(5, AccPedalMode[1]);
            AccPedalFlags.Set(6, AccPedalMode[0]);
            AccPedalFlags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            BitArray PedalSensingType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            AccPedalFlags.Set(8, PedalSensingType[1]);
            AccPedalFlags.Set(9, PedalSensingType[0]);
            BitArray Throttle_1_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            AccPedalFlags.Set(10, Throttle_1_Type[2]);
            AccPedalFlags.Set(11, Throttle_1_Type[1]);
            AccPedalFlags.Set(12, Throttle_1_Type[0]);
            AccPedalFlags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            AccPedalFlags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            AccPedalFlags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            AccPedalFlags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            BitArray Throttle_2_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            AccPedalFlags.Set(17, Throttle_2_Type[2]);
            AccPedalFlags.Set(18, Throttle_2_Type[1]);
            AccPedalFlags.Set(19, Throttle_2_Type[0]);


            // Positions 20 to 31 are never set and stay false, so the field carries 20 meaningful
            // bits inside 32.
            byte[] byte_ThrottleEtcFlags = BitMisc.FromReverseBitArray(AccPedalFlags);

            TEAFBufferBALength.Add(byte_ThrottleEtcFlags);
            return TEAFBufferBALength;
        }
        /// <summary>
        /// Packs idle-control settings into a 16-bit field. The enable flag is at index 0, the
        /// actuator type and step-motor type take three bits each (most significant first), and
        /// four correction enables sit at indices 8 to 11; 12 to 15 stay false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray IdlFlagsBufferBALength = new ByteArray();


            BitArray IdlFlags = new BitArray(16, false);
            IdlFlags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            // An actuator type of 6 (binary 110) sets index 1 and index 2 and clears index 3. Only
            // the three low bits are kept, so values above 7 cannot be represented.
            BitArray IdlActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            IdlFlags.Set(1, IdlActuatorType[2]);
            IdlFlags.Set(2, IdlActuatorType[1]);
            IdlFlags.Set(3, IdlActuatorType[0]);
            IdlFlags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            BitArray IdlStepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            IdlFlags.Set(5, IdlStepMotorType[2]);
            IdlFlags.Set(6, IdlStepMotorType[1]);
            IdlFlags.Set(7, IdlStepMotorType[0]);
            IdlFlags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            IdlFlags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            IdlFlags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            IdlFlags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);


            byte[] byte_IdleFlags = BitMisc.FromReverseBitArray(IdlFlags);


            IdlFlagsBufferBALength.Add(byte_IdleFlags);

            return IdlFlagsBufferBALength;
        }
        /// <summary>
        /// Packs the auxiliary-output, boost, nitro, gear, lambda and shift-alert settings into one
        /// 64-bit field in which every position from 0 to 63 is assigned. Two-bit and three-bit
        /// enum codes are written most significant bit first, and single-value comparisons turn
        /// other enums into one bit.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray AuxOutControlFlagsBufferBALength = new ByteArray();


            // Every index up to 63 is assigned below, so this field has no spare bits. Another
            // flag here needs a wider array or it overflows BitArray.Set.
            BitArray AuxOutControlFlags = new BitArray(64, false);

            BitArray AuxOutEletro1Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            AuxOutControlFlags.Set(0, AuxOutEletro1Mode[1]);
            AuxOutControlFlags.Set(1, AuxOutEletro1Mode[0]);
            AuxOutControlFlags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            AuxOutControlFlags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            BitArray AuxOutEletro2Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            AuxOutControlFlags.Set(4, AuxOutEletro2Mode[1]);
            AuxOutControlFlags.Set(5, AuxOutEletro2Mode[0]);
            AuxOutControlFlags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            AuxOutControlFlags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            BitArray AuxOutFuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            AuxOutControlFlags.Set(8, AuxOutFuelPumpMode[1]);
            AuxOutControlFlags.Set(9, AuxOutFuelPumpMode[0]);
            AuxOutControlFlags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            BitArray AuxOutAC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            AuxOutControlFlags.Set(11, AuxOutAC_Actuation[1]);
            AuxOutControlFlags.Set(12, AuxOutAC_Actuation[0]);
            AuxOutControlFlags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            AuxOutControlFlags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            AuxOutControlFlags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            AuxOutControlFlags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            AuxOutControlFlags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            BitArray BOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            AuxOutControlFlags.Set(18, BOOST_Mode[2]);
            AuxOutControlFlags.Set(19, BOOST_Mode[1]);
            AuxOutControlFlags.Set(20, BOOST_Mode[0]);
            AuxOutControlFlags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // Only the Invertida output signal sets this bit. Any other BOOST_NITRO_SinalSaidaEnum
            // value clears it; bit 29 below applies the same rule to the nitro signal.
            AuxOutControlFlags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            AuxOutControlFlags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            // Speed mode sets bit 24; any other rev-limiter mode clears it.
            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed)
                AuxOutControlFlags.Set(24, true);
            else
                AuxOutControlFlags.Set(24, false);

            BitArray NosMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            AuxOutControlFlags.Set(25, NosMode[2]);
            AuxOutControlFlags.Set(26, NosMode[1]);
            AuxOutControlFlags.Set(27, NosMode[0]);
            AuxOutControlFlags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            if (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida ==
                AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                AuxOutControlFlags.Set(29, true);
            else
                AuxOutControlFlags.Set(29, false);

            AuxOutControlFlags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            AuxOutControlFlags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            AuxOutControlFlags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            AuxOutControlFlags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            AuxOutControlFlags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            AuxOutControlFlags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            AuxOutControlFlags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            AuxOutControlFlags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            AuxOutControlFlags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            AuxOutControlFlags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            // The gear detection mode takes three bits at 40 to 42; mode 3 (binary 011) gives 40 =
            // false, 41 = true, 42 = true.
            BitArray GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            AuxOutControlFlags.Set(40, GearDetectionMode[2]);
            AuxOutControlFlags.Set(41, GearDetectionMode[1]);
            AuxOutControlFlags.Set(42, GearDetectionMode[0]);
            AuxOutControlFlags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            AuxOutControlFlags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            AuxOutControlFlags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            BitArray DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            AuxOutControlFlags.Set(46, DriveShaftTimeBasedRetardMode[1]);
            AuxOutControlFlags.Set(47, DriveShaftTimeBasedRetardMode[0]);
            BitArray DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            AuxOutControlFlags.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            AuxOutControlFlags.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);
            AuxOutControlFlags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            AuxOutControlFlags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            AuxOutControlFlags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            AuxOutControlFlags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            AuxOutControlFlags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            AuxOutControlFlags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            AuxOutControlFlags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            AuxOutControlFlags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            AuxOutControlFlags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            AuxOutControlFlags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            AuxOutControlFlags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            AuxOutControlFlags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            AuxOutControlFlags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // The final bit is true only for the Subida pulse mode. Bits 52 and 59 likewise reduce
            // their shift-alert modes to whether they equal PorMarcha.
            AuxOutControlFlags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);


            // The 64 bits are handed to BitMisc.FromReverseBitArray in one call, so the byte
            // layout of all groups above depends on that helper's ordering.
            byte[] byte_AuxControlFlags = BitMisc.FromReverseBitArray(AuxOutControlFlags);

            AuxOutControlFlagsBufferBALength.Add(byte_AuxControlFlags);

            return AuxOutControlFlagsBufferBALength;
        }
        /// <summary>
        /// Concatenates the alert section: the enabled-flags bits, then the action-flags bits, then
        /// twelve signed 16-bit values in a fixed order (ten thresholds, the RPM for the
        /// oil-pressure check, and a reserved zero). Reordering these calls changes where every
        /// later field lands.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray BufferBALength = new ByteArray();

            // The enabled flags must come before the action flags, and both before the numeric
            // thresholds. Their lengths come from the SIZE_BITS constants used in the two
            // builders.
            BufferBALength.Add(AlertEnabledFlags_GetBuffer());
            BufferBALength.Add(AlertActionsFlags_GetBuffer());

            // RPM is stored unscaled. Convert.ToInt16 throws OverflowException above 32767.
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Percent in tenths: 85.5 / 0.1 gives about 855. The division is floating point and
            // may land just beside the integer, but Convert.ToInt16 rounds to the nearest value
            // rather than truncating, so 855 is written.
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are stored in thousandths: 2.5 / 0.001 gives 2500. Since Int16 tops out at
            // 32767, any pressure above about 32.767 in these units throws OverflowException, as
            // do the other /0.001 fields.
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress  / 0.001));
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress  / 0.001));
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress  / 0.001));
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is in tenths, so 105.0 becomes 1050. The value is signed, so
            // negative temperatures down to -3276.8 fit.
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            BufferBALength.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // Written as zero to keep the record at its fixed length.
            BufferBALength.Add(Convert.ToInt16(0)); //RESERVA

            return BufferBALength;
        }
        /// <summary>
        /// Packs one enable bit per alert, ten alerts in all, into an array of
        /// AlertEnabledFlagsType.SIZE_BITS bits.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray BufferBALength = new ByteArray();

            // SIZE_BITS must be at least 10, or the Set calls at indices up to 9 throw
            // ArgumentOutOfRangeException. Any positions beyond 9 stay false.
            BitArray buffer = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            buffer.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            buffer.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            buffer.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            buffer.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            buffer.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            buffer.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            buffer.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            buffer.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            buffer.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            buffer.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);

            byte[] byte_Flags = BitMisc.FromReverseBitArray(buffer);

            BufferBALength.Add(byte_Flags);

            return BufferBALength;
        }
        /// <summary>
        /// Packs a three-bit action code for each of the ten alerts into consecutive slots (alert n
        /// uses indices 3n to 3n+2), most significant bit first. AlertActionsFlagsType.SIZE_BITS
        /// must be at least 30 for index 29 to exist.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray BufferBALength = new ByteArray();

            BitArray buffer = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // An ExcessRPM action of 4 (binary 100) sets index 0 and clears 1 and 2. Action values
            // above 7 keep only their low three bits.
            BitArray ExcessRPMFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            buffer.Set(0, ExcessRPMFlags[2]);
            buffer.Set(1, ExcessRPMFlags[1]);
            buffer.Set(2, ExcessRPMFlags[0]);

            BitArray InjOpenFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            buffer.Set(3, InjOpenFlags[2]);
            buffer.Set(4, InjOpenFlags[1]);
            buffer.Set(5, InjOpenFlags[0]);

            BitArray MinOilPressRPMFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            buffer.Set(6, MinOilPressRPMFlags[2]);
            buffer.Set(7, MinOilPressRPMFlags[1]);
            buffer.Set(8, MinOilPressRPMFlags[0]);

            BitArray MAPFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            buffer.Set(9, MAPFlags[2]);
            buffer.Set(10, MAPFlags[1]);
            buffer.Set(11, MAPFlags[0]);

            BitArray HighOilPressFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            buffer.Set(12, HighOilPressFlags[2]);
            buffer.Set(13, HighOilPressFlags[1]);
            buffer.Set(14, HighOilPressFlags[0]);

            BitArray LowOilPressFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            buffer.Set(15, LowOilPressFlags[2]);
            buffer.Set(16, LowOilPressFlags[1]);
            buffer.Set(17, LowOilPressFlags[0]);

            BitArray LowFuelPressFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            buffer.Set(18, LowFuelPressFlags[2]);
            buffer.Set(19, LowFuelPressFlags[1]);
            buffer.Set(20, LowFuelPressFlags[0]);

            BitArray HighEngineTempFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            buffer.Set(21, HighEngineTempFlags[2]);
            buffer.Set(22, HighEngineTempFlags[1]);
            buffer.Set(23, HighEngineTempFlags[0]);

            BitArray DifFuelPressFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            buffer.Set(24, DifFuelPressFlags[2]);
            buffer.Set(25, DifFuelPressFlags[1]);
            buffer.Set(26, DifFuelPressFlags[0]);

            BitArray InjectorFails = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            buffer.Set(27, InjectorFails[2]);
            buffer.Set(28, InjectorFails[1]);
            buffer.Set(29, InjectorFails[0]);

            // The ten alert slots fill indices 0 to 29 in the same alert order used by the enable
            // bits and the thresholds; any higher positions stay false.
            byte[] byte_ActionsFlags = BitMisc.FromReverseBitArray(buffer);

            BufferBALength.Add(byte_ActionsFlags);

            return BufferBALength;
        }
        /// <summary>
        /// Packs wheel and speed-source settings into a 16-bit field at indices 0 to 7; 8 to 15
        /// stay false. Tyre-type bits are true only for Slick, and source bits are true only for
        /// CAN.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray FRWFlagsBufferBALength = new ByteArray();

            BitArray RdcFrWspFlags = new BitArray(16, false);

            RdcFrWspFlags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            RdcFrWspFlags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            // Traction type takes two bits at 2 and 3, most significant first: value 1 gives index
            // 2 = false, index 3 = true.
            BitArray TractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            RdcFrWspFlags.Set(2, TractionType[1]);
            RdcFrWspFlags.Set(3, TractionType[0]);
            RdcFrWspFlags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            RdcFrWspFlags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            RdcFrWspFlags.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            RdcFrWspFlags.Set(7, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);


            byte[] byte_WheelFlags = BitMisc.FromReverseBitArray(RdcFrWspFlags);



            FRWFlagsBufferBALength.Add(byte_WheelFlags);

            return FRWFlagsBufferBALength;
        }
        /// <summary>
        /// Writes two signed 16-bit values per gear-ramp entry, the delay in tenths and the time in
        /// hundredths, then pads to GEARRAMPTABLECAPACITY records. Padding does not repeat the last
        /// entry the way the other tables do.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray GRBufferBALength = new ByteArray();

            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = null;

            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];

                // A delay of 2.5 becomes 25 and a time of 0.75 becomes 75. Convert.ToInt16 rounds
                // to the nearest integer and throws OverflowException outside -32768 to 32767.
                GRBufferBALength.Add(Convert.ToInt16(item.Atraso * 10));
                GRBufferBALength.Add(Convert.ToInt16(item.Tempo * 100));
            }

            //completa os campos restantes
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Each padding record comes from a freshly constructed GearRampItem, so padded
                // slots carry that class's default Atraso and Tempo, scaled the same way as real
                // entries.
                item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                GRBufferBALength.Add(Convert.ToInt16(item.Atraso * 10));
                GRBufferBALength.Add(Convert.ToInt16(item.Tempo * 100));
            }

            return GRBufferBALength;
        }
        /// <summary>
        /// Packs the pro-nitro settings into a 16-bit field: enable at index 0, start mode in two
        /// bits at 1 and 2, and the output signal at index 3. Indices 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray BufferBALength = new ByteArray();

            BitArray Flags = new BitArray(16, false);
            Flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // Start mode 2 (binary 10) gives index 1 = true and index 2 = false. Only the two low
            // bits are kept.
            BitArray StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            Flags.Set(1, StartMode[1]);
            Flags.Set(2, StartMode[0]);

            // Only the Invertida output mode sets this bit; any other output mode clears it.
            Flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] byte_Flags = BitMisc.FromReverseBitArray(Flags);

            BufferBALength.Add(byte_Flags);

            return BufferBALength;
        }
    }
}
