/*
 * Turns sections of the configuration read through Ajuste.Config into ByteArray blocks, with one
 * private method per section. The table methods write each row as 16-bit values, scaling
 * fractional fields to integers. They then pad up to the table's capacity constant, so the block
 * length does not depend on how many rows exist. The flag methods fill a fixed-width BitArray:
 * each bit copies a boolean or tests for one enum member, and small enum codes take two or three
 * adjacent bits with the most significant bit at the lowest index. The finished array goes to
 * BitMisc.FromReverseBitArray for its bytes, and AlertasFlags_GetBuffer builds its block partly
 * from two of the other methods.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {

        /// <summary>
        /// Writes each ignition angle row as two unsigned 16-bit values: Saida unscaled, and the
        /// angle times ten so one decimal place survives as an integer. For example, an angle of
        /// 12.5 becomes 125.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Declared outside the loop so that after it finishes, item still refers to the last
            // row written, which the padding below needs.
            IgnitionAngleItem item = null;
            // Rows are written in the order the Keys collection enumerates them. The key itself is
            // never written, so a row's meaning rests only on its position in the block.
            foreach (int i in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[i];
                // The same two expressions appear again in the padding loop, so any change to the
                // row format has to be made in both places.
                buffer.Add(Convert.ToUInt16(item.Saida));
                // Convert.ToUInt16 rounds a fractional result to the nearest integer. It throws
                // OverflowException when the scaled value falls outside 0 to 65535, so an angle of
                // -2.5 (scaled to -25) aborts the whole conversion.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Padding repeats the last table entry until the table holds IGNANGLETABLECAPACITY
            // entries, so the buffer length is fixed. Example: a capacity of 20 with 15 entries
            // writes 5 more copies of entry 15. If the table is empty, the padding is zeros.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // The null check stops padding from dereferencing item when the table is empty.
                // When the table holds more rows than IGNANGLETABLECAPACITY, the loop bound is
                // negative, no padding runs, and the block ends up longer than the fixed length.
                if (item == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }
            return buffer;
        }


        /// <summary>
        /// Writes each wheel gap row as three unsigned 16-bit values: the gap tooth count, the
        /// teeth to the next gap, and the threshold times a thousand. A threshold of 0.35 becomes
        /// 350, and any threshold whose scaled value leaves 0 to 65535 makes Convert.ToUInt16 throw
        /// OverflowException.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            WheelGapSetupItem item = null;
            foreach (int i in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[i];

                // These three expressions are repeated in the padding loop, so the row layout must
                // be kept the same in both places.
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // Padding repeats the last gap entry until the table holds WHEELGAPSETUPTABLECAPACITY
            // entries, so the block length stays fixed. If the table is empty, the padding is
            // zeros.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // Three zeros per padded slot match the three values per row, so an empty table
                // still yields rows of the right width. As with the ignition table, a table larger
                // than WHEELGAPSETUPTABLECAPACITY skips padding entirely.
                if (item == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }
            return buffer;
        }


        /// <summary>
        /// Packs eleven edition mode settings into bits 0 to 10 of a 16-bit word, and bits 11 to 15
        /// stay false. Each bit is false only for Simples, or for Auto in the two pin modes at bits
        /// 7 and 8, and true for every other member of the enum.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(0, false); else flags.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(1, false); else flags.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(2, false); else flags.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(3, false); else flags.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(4, false); else flags.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(5, false); else flags.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(6, false); else flags.Set(6, true);
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) flags.Set(7, false); else flags.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) flags.Set(8, false); else flags.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(9, false); else flags.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(10, false); else flags.Set(10, true);

            // All 16 bits are passed on, including the unused high indices left false.
            Byte[] bytearrayflags = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytearrayflags);

            return buffer;
        }


        /// <summary>
        /// Packs launch control settings into bits 0 to 14 of a 16-bit word, and bit 15 stays
        /// false. Bits 0 to 5 copy booleans directly. Bits 6 to 12 are each true for one chosen
        /// enum member, or from ThreeStepUseTPS at bit 11. Bits 13 and 14 hold a two-bit input mode
        /// code.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            flags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            flags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            flags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            flags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            flags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Each of these bits is true only for the named member (Avancado, AcimaCal,
            // Roda_Traseira or Automatico), so every other member of the enum encodes as false.
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) flags.Set(6, true); else flags.Set(6, false);
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal) flags.Set(7, true); else flags.Set(7, false);
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira) flags.Set(8, true); else flags.Set(8, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) flags.Set(9, true); else flags.Set(9, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico) flags.Set(10, true); else flags.Set(10, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS) flags.Set(11, true); else flags.Set(11, false);
            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) flags.Set(12, true); else flags.Set(12, false);

            // The enum's numeric value is wrapped in a 32-bit BitArray whose index 0 is the least
            // significant bit. Only the low two bits are used, written most significant first: a
            // value of 2 (binary 10) sets bit 13 true and bit 14 false, and a value of 4 or more
            // loses its higher bits.
            BitArray twoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            flags.Set(13, twoStepInputMode[1]);
            flags.Set(14, twoStepInputMode[0]);

            Byte[] bytearrayflags = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytearrayflags);

            return buffer;
        }


        /// <summary>
        /// Builds a 32-bit word in which bits 0 to 19 carry throttle and pedal settings and bits 20
        /// to 31 stay false. Enum codes take two bits (TpsType, PedalMode, PedalType) or three bits
        /// (ThrottleSpeed and both throttle types), each most significant bit first, and single-bit
        /// calibration and wire inversion flags sit between them.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(32, false);

            // A TpsType of 1 (binary 01) writes false at bit 0 and true at bit 1.
            BitArray tpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            flags.Set(0, tpsType[1]);
            flags.Set(1, tpsType[0]);

            // A three-bit field: a ThrottleSpeed of 5 (binary 101) sets bits 2 and 4 true and bit
            // 3 false. Values of 8 or more keep only their low three bits.
            BitArray throttleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            flags.Set(2, throttleSpeed[2]);
            flags.Set(3, throttleSpeed[1]);
            flags.Set(4, throttleSpeed[0]);

            BitArray pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            flags.Set(5, pedalMode[1]);
            flags.Set(6, pedalMode[0]);

            flags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray pedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            flags.Set(8, pedalType[1]);
            flags.Set(9, pedalType[0]);

            BitArray throttle1Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flags.Set(10, throttle1Type[2]);
            flags.Set(11, throttle1Type[1]);
            flags.Set(12, throttle1Type[0]);

            flags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // Throttle_2_Type comes after the four single-bit flags at 13 to 16 rather than next
            // to Throttle_1_Type, so its code lands in bits 17 to 19.
            BitArray throttle2Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flags.Set(17, throttle2Type[2]);
            flags.Set(18, throttle2Type[1]);
            flags.Set(19, throttle2Type[0]);

            Byte[] bytearrayflags = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytearrayflags);

            return buffer;
        }


        /// <summary>
        /// Packs idle settings into bits 0 to 11 of a 16-bit word, and bits 12 to 15 stay false.
        /// The word holds the enable flag, two three-bit codes (actuator type and step motor type)
        /// on either side of the automatic actuator flag, and then four correction enable bits.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // An ActuatorType of 4 (binary 100) sets bit 1 true and leaves bits 2 and 3 false.
            BitArray actuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            flags.Set(1, actuatorType[2]);
            flags.Set(2, actuatorType[1]);
            flags.Set(3, actuatorType[0]);

            flags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            BitArray stepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            flags.Set(5, stepMotorType[2]);
            flags.Set(6, stepMotorType[1]);
            flags.Set(7, stepMotorType[0]);

            flags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            flags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            flags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            flags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            Byte[] bytearrayflags = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytearrayflags);

            return buffer;
        }


        /// <summary>
        /// Assigns every one of the 64 bit positions, so unlike the other flag words no index keeps
        /// its default. Two-bit codes (EletroMode_1, EletroMode_2, FuelPumpMode, AC_Actuation and
        /// the two drive shaft modes) and three-bit codes (BOOST_Mode, NITRO_Mode,
        /// GearDetectionMode) are written most significant bit first. The single bits either copy a
        /// boolean or test for one enum member.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(64, false);

            BitArray eletroMode1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            flags.Set(0, eletroMode1[1]);
            flags.Set(1, eletroMode1[0]);

            flags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray eletroMode2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flags.Set(4, eletroMode2[1]);
            flags.Set(5, eletroMode2[0]);

            flags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray fuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flags.Set(8, fuelPumpMode[1]);
            flags.Set(9, fuelPumpMode[0]);

            flags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            BitArray AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flags.Set(11, AC_Actuation[1]);
            flags.Set(12, AC_Actuation[0]);

            flags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            flags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            BitArray boostMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flags.Set(18, boostMode[2]);
            flags.Set(19, boostMode[1]);
            flags.Set(20, boostMode[0]);

            flags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            // Boost and nitro share BOOST_NITRO_SinalSaidaEnum, and only Invertida sets the bit
            // here and at bit 29.
            if (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                flags.Set(22, true);
            else
                flags.Set(22, false);
            flags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed)
                flags.Set(24, true);
            else
                flags.Set(24, false);

            // A NITRO_Mode of 6 (binary 110) sets bits 25 and 26 true and bit 27 false.
            BitArray nitroMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flags.Set(25, nitroMode[2]);
            flags.Set(26, nitroMode[1]);
            flags.Set(27, nitroMode[0]);

            flags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            if (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                flags.Set(29, true);
            else
                flags.Set(29, false);

            flags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            flags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            flags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            flags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            flags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            flags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            flags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            flags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            flags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            BitArray GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flags.Set(40, GearDetectionMode[2]);
            flags.Set(41, GearDetectionMode[1]);
            flags.Set(42, GearDetectionMode[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            BitArray DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flags.Set(46, DriveShaftTimeBasedRetardMode[1]);
            flags.Set(47, DriveShaftTimeBasedRetardMode[0]);

            BitArray DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            flags.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            flags.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            flags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            flags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // GearChangeOutMode is tested against ShiftAlertModeEnum, the same enum that
            // ShiftAlertMode uses at bit 59, and only PorMarcha sets the bit.
            if(Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                flags.Set(52, true);
            else 
                flags.Set(52, false);
            
            flags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            flags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            flags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
          
            if (Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                flags.Set(59, true);
            else 
                flags.Set(59, false);
            
            flags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // Only Subida sets bit 63, and every other pulse mode writes false.
            if (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida)
                flags.Set(63, true);
            else 
                flags.Set(63, false);

            Byte[] bytearrayflags = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytearrayflags);

            return buffer;
        }


        /// <summary>
        /// Lays out the alert block in a fixed order: the enable bit word, the action code word,
        /// eleven signed 16-bit values and a trailing zero word. Dividing by 0.1 or 0.001 scales a
        /// value to tenths or thousandths. The quotient is a double, which Convert.ToInt16 rounds
        /// to the nearest integer instead of truncating, so 0.3 / 0.1, evaluated as
        /// 2.9999999999999996, still yields 3.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The enable word is added before the action word, and this call order alone decides
            // their positions in the block.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());
            // ExcessRPM and MinOilPressRPM_RPM are written unscaled, unlike their scaled
            // neighbours.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
   
            // Pressures are stored in thousandths, so 4.5 becomes 4500. Any scaled value beyond
            // 32767, meaning a pressure above about 32.767, makes Convert.ToInt16 throw
            // OverflowException and aborts the whole block.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is stored in tenths, so 105.5 becomes 1055.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            buffer.Add((Int16)(0));

            return buffer;
        }


        /// <summary>
        /// Sets one enable bit per alert at indices 0 to 9, in the same alert order that
        /// AlertActionsFlags_GetBuffer uses. AlertEnabledFlagsType.SIZE_BITS must be at least 10,
        /// or BitArray.Set throws ArgumentOutOfRangeException, and any indices above 9 stay false.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            flags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            flags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            flags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            flags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            flags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            flags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            flags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            flags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            flags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            flags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);

            Byte[] bytearrayflags = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytearrayflags);

            return buffer;
        }


        /// <summary>
        /// Gives each of the ten alerts a three-bit action code at consecutive indices 0 to 29,
        /// most significant bit first. An ExcessRPM code of 3 (binary 011) writes false, true, true
        /// at indices 0 to 2. AlertActionsFlagsType.SIZE_BITS must be at least 30, and codes of 8
        /// or more keep only their low three bits.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            BitArray excessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            flags.Set(0, excessRPM[2]);
            flags.Set(1, excessRPM[1]);
            flags.Set(2, excessRPM[0]);

            BitArray injectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            flags.Set(3, injectionOpen[2]);
            flags.Set(4, injectionOpen[1]);
            flags.Set(5, injectionOpen[0]);

            BitArray minOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            flags.Set(6, minOilPressRPM[2]);
            flags.Set(7, minOilPressRPM[1]);
            flags.Set(8, minOilPressRPM[0]);

            BitArray excessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            flags.Set(9, excessMAP[2]);
            flags.Set(10, excessMAP[1]);
            flags.Set(11, excessMAP[0]);

            BitArray highOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            flags.Set(12, highOilPress[2]);
            flags.Set(13, highOilPress[1]);
            flags.Set(14, highOilPress[0]);

            BitArray lowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            flags.Set(15, lowOilPress[2]);
            flags.Set(16, lowOilPress[1]);
            flags.Set(17, lowOilPress[0]);

            BitArray lowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            flags.Set(18, lowFuelPress[2]);
            flags.Set(19, lowFuelPress[1]);
            flags.Set(20, lowFuelPress[0]);

            BitArray highEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            flags.Set(21, highEngineTemp[2]);
            flags.Set(22, highEngineTemp[1]);
            flags.Set(23, highEngineTemp[0]);

            BitArray diferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            flags.Set(24, diferentialFuelPress[2]);
            flags.Set(25, diferentialFuelPress[1]);
            flags.Set(26, diferentialFuelPress[0]);

            BitArray injectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            flags.Set(27, injectorsFail[2]);
            flags.Set(28, injectorsFail[1]);
            flags.Set(29, injectorsFail[0]);

            Byte[] bytearrayflags = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytearrayflags);

            return buffer;
        }


        /// <summary>
        /// Uses bits 0 to 7 of a 16-bit word, and bits 8 to 15 stay false. Each tire type bit is
        /// true only for Slick, each data source bit is true only for CAN, and TractionType is a
        /// two-bit code written most significant bit first.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            flags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            BitArray tractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            flags.Set(2, tractionType[1]);
            flags.Set(3, tractionType[0]);

            flags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            flags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            flags.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            flags.Set(7, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            Byte[] bytearrayflags = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytearrayflags);

            return buffer;
        }


        /// <summary>
        /// Writes each gear ramp as two signed 16-bit values: Atraso times ten and Tempo times a
        /// hundred, so 2.5 and 0.35 become 25 and 35. Unlike the other tables, the padding does not
        /// repeat the last row.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            GearRampItem item = null;

            foreach (int i in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[i];
                // These two expressions are repeated in the padding loop, so the ramp format has
                // to change in both places together.
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }

            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Each missing slot gets a newly constructed GearRampItem, so padded rows carry
                // whatever that constructor sets, and an empty table needs no null check. A table
                // larger than GEARRAMPTABLECAPACITY gets no padding.
                item = new GearRampItem();
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }
            return buffer;
        }


        /// <summary>
        /// Packs ProNitroFlags into bits 0 to 3 of a 16-bit word, and bits 4 to 15 stay false. The
        /// bits are the enable flag, a two-bit start mode written most significant bit first, and
        /// an output bit that is true only for Invertida.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // A StartMode of 2 (binary 10) sets bit 1 true and bit 2 false, and any value of 4 or
            // more loses its higher bits.
            BitArray startMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            flags.Set(1, startMode[1]);
            flags.Set(2, startMode[0]);

            flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            Byte[] bytearrayflags = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytearrayflags);

            return buffer;
        }
    }
}
