/*
 * Packs several sections of this.Ajuste.Config into byte buffers: groups of flags and three tables
 * with a fixed capacity. Each flag method fills a zeroed BitArray of 16, 32 or 64 positions. It
 * copies booleans straight in, turns two-way enum comparisons into one bit, and spreads multi-bit
 * enum values over consecutive positions, with the higher bit at the lower position. It then
 * passes the bit array to BitMisc.FromReverseBitArray and adds the resulting bytes to a new
 * ByteArray. The table methods write each entry as UInt16 values, scaling fractional fields to
 * integers, and pad the output up to the table's capacity. Every method only reads the
 * configuration and returns its own ByteArray, so they can be called in any order.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// Builds the 64-position EngineFlags word. Position 19 is always 1, and positions 30 and
        /// 31 are always 0. For each two-way enum below, the bit is 0 only for the named value, so
        /// any other value, including one added to the enum later, becomes 1.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            // Engine flags
            ByteArray lb = new ByteArray();
            BitArray buffer = new BitArray(64);
            // Positions that no statement below writes keep this zero, and so does position 63
            // when the decoder mode matches neither switch case.
            buffer.SetAll(false);

            //Bit 0
            if (this.Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                buffer.Set(0, false);
            else
                buffer.Set(0, true);

            //Bit 1
            if (this.Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                buffer.Set(1, false);
            else
                buffer.Set(1, true);

            //Bit 2
            if (this.Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                buffer.Set(2, false);
            else
                buffer.Set(2, true);

            //Bit 3
            if (this.Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                buffer.Set(3, false);
            else
                buffer.Set(3, true);

            // Worked example: WheelSensor = 2 (binary 10) gives wheel_sensor[1] = true and [0] =
            // false, so position 4 is 1 and position 5 is 0. Only the two lowest bits are sent, so
            // a value of 5 (101) goes out as 01. Convert.ToInt16 throws OverflowException if the
            // underlying value lies outside the Int16 range.
            BitArray wheel_sensor = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.WheelSensor) });

            //Bit 4
            buffer.Set(4, wheel_sensor[1]);

            //Bit 5
            buffer.Set(5, wheel_sensor[0]);

            //Bit 6
            if (this.Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                buffer.Set(6, false);
            else
                buffer.Set(6, true);

            // CamSensor takes three bits, higher bit first. A value of 6 (110) sets position 7 to
            // 1, position 8 to 1 and position 9 to 0.
            BitArray cam_sensor = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.CamSensor) });

            //Bit 7
            buffer.Set(7, cam_sensor[2]);

            //Bit 8
            buffer.Set(8, cam_sensor[1]);

            //Bit 9
            buffer.Set(9, cam_sensor[0]);

            //Bit 10
            if (this.Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                buffer.Set(10, false);
            else
                buffer.Set(10, true);

            //Bit 11
            buffer.Set(11, this.Ajuste.Config.EngineFlags.Ignition_Enabled);

            //Bit 12
            if (this.Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                buffer.Set(12, false);
            else
                buffer.Set(12, true);

            //Bit 13
            if (this.Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                buffer.Set(13, false);
            else
                buffer.Set(13, true);

            //Bit 14
            buffer.Set(14, this.Ajuste.Config.EngineFlags.Distributor);


            // IgnOutputEdge is spread the same way over positions 15 to 17, so values above 7 lose
            // their upper bits.
            BitArray igno_pin = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.IgnOutputEdge) });

            //Bit 15
            buffer.Set(15, igno_pin[2]);

            //Bit 16
            buffer.Set(16, igno_pin[1]);

            //Bit 17
            buffer.Set(17, igno_pin[0]);

            //Bit 18
            buffer.Set(18, this.Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            //Bit 19
            buffer.Set(19, true);


            //Bit 20
            buffer.Set(20, this.Ajuste.Config.EngineFlags.BankA_Enabled);


            // The three-bit bank A mode sits right after its enable flag at position 20. Bank B
            // repeats this layout at 24 to 27.
            var bc_mode_a = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankA_Mode) });

            //Bit 21
            buffer.Set(21, bc_mode_a[2]);

            //Bit 22
            buffer.Set(22, bc_mode_a[1]);

            //Bit 23
            buffer.Set(23, bc_mode_a[0]);

            //Bit 24
            buffer.Set(24, this.Ajuste.Config.EngineFlags.BankB_Enabled);

            // Same three-bit layout for bank B, at positions 25 to 27.
            var bc_mode_b = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankB_Mode) });

            //Bit 25
            buffer.Set(25, bc_mode_b[2]);

            //Bit 26
            buffer.Set(26, bc_mode_b[1]);

            //Bit 27
            buffer.Set(27, bc_mode_b[0]);


            // From here on the enums go through Convert.ToByte, which throws OverflowException for
            // values below 0 or above 255. AngleMode = 3 sets both position 28 and position 29.
            var angle_mode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.AngleMode) });

            //Bit 28
            buffer.Set(28, angle_mode[1]);

            //Bit 29
            buffer.Set(29, angle_mode[0]);


            //Bit 30
            buffer.Set(30, false);

            //Bit 31
            buffer.Set(31, false);


            //Bit 32
            buffer.Set(32, this.Ajuste.Config.EngineFlags.StartUpA);

            //Bit 33
            buffer.Set(33, this.Ajuste.Config.EngineFlags.StartUpB);

            //Bit 34
            buffer.Set(34, this.Ajuste.Config.EngineFlags.FirstPulseA);

            //Bit 35
            buffer.Set(35, this.Ajuste.Config.EngineFlags.FirstPulseB);


            // Two-bit field at positions 36 and 37. Value 1 gives 36 = 0 and 37 = 1.
            var wheelcam_cond = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });

            //Bit 36
            buffer.Set(36, wheelcam_cond[1]);

            //Bit 37
            buffer.Set(37, wheelcam_cond[0]);

            //Bit 38
            buffer.Set(38, this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);


            // Three-bit wheel type. A value of 4 (100) sets position 39 to 1 and positions 40 and
            // 41 to 0.
            var wheel_type = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelType) });

            //Bit 39
            buffer.Set(39, wheel_type[2]);

            //Bit 40
            buffer.Set(40, wheel_type[1]);

            //Bit 41
            buffer.Set(41, wheel_type[0]);


            //Bit 42
            buffer.Set(42, this.Ajuste.Config.EngineFlags.HardCut_Enabled);


            // The two-bit hard-cut mode follows its enable flag at position 42.
            var hardcut_mode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCutMode) });

            //Bit 43
            buffer.Set(43, hardcut_mode[1]);

            //Bit 44
            buffer.Set(44, hardcut_mode[0]);


            //Bit 45
            buffer.Set(45, this.Ajuste.Config.EngineFlags.CutOff_Enabled);


            //Bit 46
            buffer.Set(46, this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            //Bit 47
            buffer.Set(47, this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);


            //Bit 48
            buffer.Set(48, this.Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // Two-bit MSD cut type at positions 49 and 50, after its enable flag at 48.
            var msdcut_type = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.MSDCutType) });

            //Bit 49
            buffer.Set(49, msdcut_type[1]);

            //Bit 50
            buffer.Set(50, msdcut_type[0]);

            //Bit 51
            buffer.Set(51, this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

            //Bit 52
            buffer.Set(52, this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);


            //Bit 53
            buffer.Set(53, this.Ajuste.Config.EngineFlags.OutputPins_EN);

            // Two-bit dwell mode at positions 54 and 55.
            var dwell_mode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.DwellMode) });

            //Bit 54
            buffer.Set(54, dwell_mode[1]);

            //Bit 55
            buffer.Set(55, dwell_mode[0]);

            //Bit 56
            buffer.Set(56, this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);

            //Bit 57
            buffer.Set(57, this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            //Bit 58
            buffer.Set(58, this.Ajuste.Config.EngineFlags.VeldeNixBus);

            //Bit 59
            buffer.Set(59, this.Ajuste.Config.EngineFlags.VeldeNix_EN);

            // Two-bit hard-cut value mode at positions 60 and 61.
            var hardcut_valmode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCut_ValueMode) });

            //Bit 60
            buffer.Set(60, hardcut_valmode[1]);

            //Bit 61
            buffer.Set(61, hardcut_valmode[0]);

            //Bit 62
            buffer.Set(62, this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            //Bit 63
            switch (this.Ajuste.Config.EngineFlags.CamSensor_DecoderMode)
            {
                // The switch has no default branch, so a decoder mode other than these two leaves
                // position 63 at 0, the same as Unico.
                case EngineFlagsType.CamSensorDecoderModeEnum.Multiplos:
                    buffer.Set(63, true);
                    break;

                case EngineFlagsType.CamSensorDecoderModeEnum.Unico:
                    buffer.Set(63, false);
                    break;
            }

            // The position numbers in this method are BitArray indexes. How they are placed in the
            // output bytes is decided by BitMisc.FromReverseBitArray.
            var databytes = BitMisc.FromReverseBitArray(buffer);
            lb.Add(databytes);

            return lb;
        }

        /// <summary>
        /// Builds a 16-position word in which only positions 0 to 6 are written. Positions 7 to 15
        /// are always 0.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            // Engine flags
            ByteArray lb = new ByteArray();
            BitArray buffer = new BitArray(16);
            buffer.SetAll(false);

            //Bit 0
            buffer.Set(0, this.Ajuste.Config.EngineFlags2.BankAFastInj_EN);

            //Bit 1
            buffer.Set(1, this.Ajuste.Config.EngineFlags2.BankBFastInj_EN);

            //Bit 2
            buffer.Set(2, this.Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);


            // Two-bit custom ignition mode, higher bit at position 3. A value of 1 gives 3 = 0 and
            // 4 = 1.
            BitArray buffer2 = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });

            //Bit 3
            buffer.Set(3, buffer2[1]);

            //Bit 4
            buffer.Set(4, buffer2[0]);

            // Two-bit RPM option at positions 5 and 6. Any higher bits of the value are dropped.
            BitArray buffer_hc = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags2.HardCut_RPMOption) });

            //Bit 5
            buffer.Set(5, buffer_hc[1]);

            //Bit 6
            buffer.Set(6, buffer_hc[0]);


            var databytes = BitMisc.FromReverseBitArray(buffer);
            lb.Add(databytes);

            return lb;
        }

        /// <summary>
        /// Builds the 64-position AuxOutFlags7 word. Positions 0 to 30 and 32 to 35 are written,
        /// and position 31 and positions 36 to 63 are always 0.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray lb = new ByteArray();
            BitArray buffer = new BitArray(64);

            buffer.SetAll(false);

            // Nitro1_Mode takes four bits. A value of 9 (1001) gives positions 0 = 1, 1 = 0, 2 = 0
            // and 3 = 1. Values from 16 to 255 lose their upper bits, and larger values throw in
            // Convert.ToByte.
            BitArray clt_mode = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });

            //Bit 0
            buffer.Set(0, clt_mode[3]);

            //Bit 1
            buffer.Set(1, clt_mode[2]);

            //Bit 2
            buffer.Set(2, clt_mode[1]);

            //Bit 3
            buffer.Set(3, clt_mode[0]);

            //Bit 4
            buffer.Set(4, this.Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);


            //Bit 5
            buffer.Set(5, this.Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);


            //Bit 6
            buffer.Set(6, this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

            //Bit 7
            BitArray buffer2 = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            // Only the lowest bit of this mode is sent, so a value of 2 is written as 0 and a
            // value of 3 as 1.
            buffer.Set(7, buffer2[0]);


            //Bit 8
            BitArray mode_prestageout = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            // Three-bit enable mode at positions 8 to 10, higher bit first.
            buffer.Set(8, mode_prestageout[2]);

            //Bit 9
            buffer.Set(9, mode_prestageout[1]);

            //Bit 10
            buffer.Set(10, mode_prestageout[0]);


            //Bit 11
            buffer.Set(11, this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);


            //Bit 12
            buffer.Set(12, this.Ajuste.Config.AuxOutFlags7.DialBoard_EN);


            //Bit 13
            buffer.Set(13, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);


            //Bit 14
            buffer.Set(14, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);


            //Bit 15
            buffer.Set(15, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);

            //Bit 16
            buffer.Set(16, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);

            //Bit 17
            buffer.Set(17, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);

            //Bit 18
            buffer.Set(18, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);

            //Bit 19
            buffer.Set(19, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);


            //Bit 20
            buffer.Set(20, this.Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);

            //Bit 21
            buffer.Set(21, this.Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);

            //Bit 22
            buffer.Set(22, this.Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);

            //Bit 23
            buffer.Set(23, this.Ajuste.Config.AuxOutFlags7.FuelCalc_EN);


            //Bit 24
            var buf_gear_spd_mode = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            // Only the lowest bit of the speed source is kept.
            buffer.Set(24, buf_gear_spd_mode[0]);

            //Bit 25
            buffer.Set(25, this.Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);


            //Bit 26
            buffer.Set(26, this.Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);


            //Bit 27
            buffer.Set(27, this.Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);


            //Bit 28
            buffer.Set(28, this.Ajuste.Config.AuxOutFlags7.Sm_CalibInv);


            //Bit 29
            buffer.Set(29, this.Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);

            //Bit 30
            buffer.Set(30, this.Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);


            //Bit 32 e 33
            BitArray buf_lockupon_enmode = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            // Position 31 is skipped. The lockup ON enable mode takes two bits, so a value of 2
            // gives 32 = 1 and 33 = 0.
            buffer.Set(32, buf_lockupon_enmode[1]);

            //Bit 33
            buffer.Set(33, buf_lockupon_enmode[0]);


            //Bit 34 e 35
            BitArray buf_lockupoff_enmode = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            // Lockup OFF enable mode takes two bits at positions 34 and 35.
            buffer.Set(34, buf_lockupoff_enmode[1]);

            //Bit 35
            buffer.Set(35, buf_lockupoff_enmode[0]);


            var databytes = BitMisc.FromReverseBitArray(buffer);
            lb.Add(databytes);
            return lb;
        }

        /// <summary>
        /// Writes the injection angle table as three UInt16 values per entry: Saida, Bancada, and
        /// Angulo in tenths. Entries go out in the order Table.Keys enumerates them, and the key
        /// itself is not written.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            // Injection Angle Table
            ByteArray lb = new ByteArray();

            // Declared outside the loop so that, once enumeration ends, it still refers to the
            // last entry used by the padding loop.
            InjectionAngleItem item = null;

            foreach (int key in this.Ajuste.Config.InjAngleTable.Table.Keys)
            {
                // Each key comes from Keys, so this lookup finds an existing entry.
                item = this.Ajuste.Config.InjAngleTable.Table[key];
                lb.Add(Convert.ToUInt16(item.Saida));
                lb.Add(Convert.ToUInt16(item.Bancada));
                // Angulo is sent in tenths. Convert.ToUInt16(double) rounds to the nearest
                // integer, with ties to even, so 30.0 becomes 300 and 1.25 becomes 12.5, then 12.
                // An angle that rounds outside 0 to 65535 tenths throws OverflowException.
                lb.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            // With 3 entries, extras is the capacity minus 3, so the output always holds capacity
            // × 3 UInt16 values. If the table holds more entries than the capacity, extras is
            // negative, the padding loop does not run, and every entry is still written.
            var extras = InjectionAngleTable.INJANGLETABLECAPACITY - this.Ajuste.Config.InjAngleTable.Table.Count;

            for (var c = 0; c < extras; c++)
            {
                // The padding entries repeat the last entry enumerated, or are zeros when the table is empty.
                if (item == null) { lb.Add((UInt16)0); lb.Add((UInt16)0); lb.Add((UInt16)0); continue; }
                // Writes the fields of the last entry again, with the same scaling and overflow
                // rules as the main loop.
                lb.Add(Convert.ToUInt16(item.Saida));
                lb.Add(Convert.ToUInt16(item.Bancada));
                lb.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            return lb;
        }

        /// <summary>
        /// Writes the ignition angle table as two UInt16 values per entry: Saida, then Angulo in
        /// tenths. Unlike the injection table, there is no bank field.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            // Ignition Angle Table
            ByteArray lb = new ByteArray();

            // Kept after the loop so the padding can repeat the last entry.
            IgnitionAngleItem item = null;

            foreach (int key in this.Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = this.Ajuste.Config.IgnAngleTable.Table[key];
                lb.Add(Convert.ToUInt16(item.Saida));
                // Uses the same tenths scaling and rounding as the injection table: 10.5 becomes
                // 105, and a negative angle that rounds below 0 throws.
                lb.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            // Pads to IGNANGLETABLECAPACITY entries of two values each. A table larger than the
            // capacity gets no padding.
            var extras = IgnitionAngleTable.IGNANGLETABLECAPACITY - this.Ajuste.Config.IgnAngleTable.Table.Count;

            for (var c = 0; c < extras; c++)
            {
                // The padding repeats the last enumerated entry, or is zeros when the table is empty.
                if (item == null) { lb.Add((UInt16)0); lb.Add((UInt16)0); continue; }
                lb.Add(Convert.ToUInt16(item.Saida));
                lb.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            return lb;
        }

        /// <summary>
        /// Writes the wheel gap setup table as three UInt16 values per entry: GapTeeth,
        /// TeethNextGap, and Threshold in thousandths, in Keys enumeration order.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            // Wheel Setup Table
            ByteArray lb = new ByteArray();

            WheelGapSetupItem item = null;

            foreach (int key in this.Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = this.Ajuste.Config.WheelGapTable.Table[key];
                lb.Add(Convert.ToUInt16(item.GapTeeth));
                lb.Add(Convert.ToUInt16(item.TeethNextGap));
                // Threshold is scaled by 1000 and rounded to the nearest integer, so 0.75 becomes
                // 750. A threshold that scales outside 0 to 65535 throws OverflowException.
                lb.Add(Convert.ToUInt16(item.Threshold * 1000.0));
            }

            // Pads up to WHEELGAPSETUPTABLECAPACITY entries. When the table holds that many
            // entries or more, no padding is added.
            var extras = WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - this.Ajuste.Config.WheelGapTable.Table.Count;

            for (var c = 0; c < extras; c++)
            {
                // The padding repeats the last enumerated entry, or is zeros when the table is empty.
                if (item == null) { lb.Add((UInt16)0); lb.Add((UInt16)0); lb.Add((UInt16)0); continue; }
                // The padding entry repeats the last entry, with the same thousandths scaling as
                // the main loop.
                lb.Add(Convert.ToUInt16(item.GapTeeth));
                lb.Add(Convert.ToUInt16(item.TeethNextGap));
                lb.Add(Convert.ToUInt16(item.Threshold * 1000.0));
            }

            return lb;
        }

        /// <summary>
        /// Builds a 16-position word with every position written. Each bit is 0 for Simples, or
        /// Auto for the pin modes at positions 7 and 8, and 1 for any other value.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            // Edition mode flags
            ByteArray lb = new ByteArray();
            BitArray buffer = new BitArray(16);
            buffer.SetAll(false);

            //Bit 0
            if (this.Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(0, false);
            else
                buffer.Set(0, true);

            //Bit 1
            if (this.Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(1, false);
            else
                buffer.Set(1, true);

            //Bit 2
            if (this.Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(2, false);
            else
                buffer.Set(2, true);

            //Bit 3
            if (this.Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(3, false);
            else
                buffer.Set(3, true);

            //Bit 4
            if (this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(4, false);
            else
                buffer.Set(4, true);

            //Bit 5
            if (this.Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(5, false);
            else
                buffer.Set(5, true);

            //Bit 6
            if (this.Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(6, false);
            else
                buffer.Set(6, true);

            //Bit 7
            if (this.Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                buffer.Set(7, false);
            else
                buffer.Set(7, true);

            //Bit 8
            if (this.Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                buffer.Set(8, false);
            else
                buffer.Set(8, true);

            //Bit 9
            if (this.Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(9, false);
            else
                buffer.Set(9, true);

            //Bit 10
            if (this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(10, false);
            else
                buffer.Set(10, true);

            //Bit 11
            if (this.Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(11, false);
            else
                buffer.Set(11, true);

            //Bit 12
            if (this.Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(12, false);
            else
                buffer.Set(12, true);

            //Bit 13
            if (this.Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(13, false);
            else
                buffer.Set(13, true);

            //Bit 14
            if (this.Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(14, false);
            else
                buffer.Set(14, true);

            //Bit 15
            if (this.Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                buffer.Set(15, false);
            else
                buffer.Set(15, true);

            // Converts the bit array in the same way as the other flag methods.
            var databytes = BitMisc.FromReverseBitArray(buffer);
            lb.Add(databytes);

            return lb;
        }

        /// <summary>
        /// Builds a 16-position word with every position written. Here the sense is reversed
        /// compared with the engine and edition flags: the named value (Avancado, AcimaCal,
        /// Roda_Traseira or Automatico) gives 1, and any other value gives 0.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray lb = new ByteArray();
            BitArray buffer = new BitArray(16);
            buffer.SetAll(false);

            // Stays null until it is needed for the two-bit input mode at positions 13 and 14.
            BitArray buffer2 = null;

            //Bit 0
            buffer.Set(0, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled);

            //Bit 1
            buffer.Set(1, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);

            //Bit 2
            buffer.Set(2, this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);

            //Bit 3
            buffer.Set(3, this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled);

            //Bit 4
            buffer.Set(4, this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);

            //Bit 5
            buffer.Set(5, this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            //Bit 6
            if (this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                buffer.Set(6, true);
            else
                buffer.Set(6, false);

            //Bit 7
            if (this.Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                buffer.Set(7, true);
            else
                buffer.Set(7, false);

            //Bit 8
            if (this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                buffer.Set(8, true);
            else
                buffer.Set(8, false);

            //Bit 9
            if (this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                buffer.Set(9, true);
            else
                buffer.Set(9, false);

            //Bit 10
            if (this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                buffer.Set(10, true);
            else
                buffer.Set(10, false);

            //Bit 11
            buffer.Set(11, this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            //Bit 12
            if (this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                buffer.Set(12, true);
            else
                buffer.Set(12, false);

            //Bit 13 e 14
            buffer2 = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // TwoStepInputMode = 2 (binary 10) sets position 13 to 1 and position 14 to 0. Values
            // above 3 lose their upper bits.
            buffer.Set(13, buffer2[1]);
            buffer.Set(14, buffer2[0]);

            //Bit 15
            buffer.Set(15, this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // The finished word goes through the same conversion as the other flag groups.
            var databytes = BitMisc.FromReverseBitArray(buffer);
            lb.Add(databytes);

            return lb;
        }

        /// <summary>
        /// Builds a 32-position word in which positions 0 to 22 are written. Positions 5 and 6 are
        /// always 0, and positions 23 to 31 stay 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            // Throttle e ETCFlags
            ByteArray lb = new ByteArray();
            BitArray buffer = new BitArray(32);
            buffer.SetAll(false);

            // TpsType takes two bits at positions 0 and 1, higher bit first.
            BitArray buffer2 = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.TpsType) });

            //Bit 0
            buffer.Set(0, buffer2[1]);

            //Bit 1
            buffer.Set(1, buffer2[0]);


            // ThrottleSpeed takes three bits. A value of 5 (101) gives positions 2 = 1, 3 = 0 and
            // 4 = 1.
            BitArray buffer3 = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });

            //Bit 2
            buffer.Set(2, buffer3[2]);

            //Bit 3
            buffer.Set(3, buffer3[1]);

            //Bit 4
            buffer.Set(4, buffer3[0]);


            //Bit 5
            buffer.Set(5, false);

            //Bit 6
            buffer.Set(6, false);


            //Bit 7
            buffer.Set(7, this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            // PedalType takes two bits at positions 8 and 9.
            BitArray buffer4 = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalType) });

            //Bit 8
            buffer.Set(8, buffer4[1]);

            //Bit 9
            buffer.Set(9, buffer4[0]);


            // The type of the first throttle takes three bits at positions 10 to 12.
            BitArray buffer5 = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });

            //Bit 10
            buffer.Set(10, buffer5[2]);

            //Bit 11
            buffer.Set(11, buffer5[1]);

            //Bit 12
            buffer.Set(12, buffer5[0]);


            //Bit 13
            buffer.Set(13, this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);


            //Bit 14
            buffer.Set(14, this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);


            //Bit 15
            buffer.Set(15, this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);


            //Bit 16
            buffer.Set(16, this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);


            // The type of the second throttle also takes three bits, at positions 17 to 19. They
            // are separated from the first throttle's type by the calibration and motor wiring
            // flags.
            BitArray buffer6 = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });

            //Bit 17
            buffer.Set(17, buffer6[2]);


            //Bit 18
            buffer.Set(18, buffer6[1]);


            //Bit 19
            buffer.Set(19, buffer6[0]);


            // PedalMode takes three bits at positions 20 to 22.
            BitArray buffer7 = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            //Bit 20
            buffer.Set(20, buffer7[2]);

            //Bit 21
            buffer.Set(21, buffer7[1]);


            //Bit 22
            buffer.Set(22, buffer7[0]);


            // Converts the 32-position array in the same way as the other flag groups.
            var databytes = BitMisc.FromReverseBitArray(buffer);
            lb.Add(databytes);

            return lb;
        }

        /// <summary>
        /// Builds a 16-position idle word. Positions 0 to 14 are written, and position 15 is always
        /// 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            // Idle flags
            ByteArray lb = new ByteArray();
            BitArray buffer = new BitArray(16);
            buffer.SetAll(false);

            //Bit 0
            buffer.Set(0, this.Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType takes three bits. A value of 3 (011) gives positions 1 = 0, 2 = 1 and 3
            // = 1.
            var _m = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.ActuatorType) });

            //Bit 1
            buffer.Set(1, _m[2]);

            //Bit 2
            buffer.Set(2, _m[1]);

            //Bit 3
            buffer.Set(3, _m[0]);

            //Bit 4
            buffer.Set(4, this.Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType takes three bits at positions 5 to 7, after the automatic-actuator
            // flag at position 4.
            var _g = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.StepMotorType) });

            //Bit 5
            buffer.Set(5, _g[2]);

            //Bit 6
            buffer.Set(6, _g[1]);

            //Bit 7
            buffer.Set(7, _g[0]);

            //Bit 8
            buffer.Set(8, this.Ajuste.Config.IdleFlags.OpenTps_EN);

            //Bit 9
            buffer.Set(9, this.Ajuste.Config.IdleFlags.Eletro1Correction_EN);

            //Bit 10
            buffer.Set(10, this.Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            //Bit 11
            buffer.Set(11, this.Ajuste.Config.IdleFlags.ACCorrection_EN);

            //Bit 12
            buffer.Set(12, this.Ajuste.Config.IdleFlags.IgnitionExitRamp);

            //Bit 13
            buffer.Set(13, this.Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);

            //Bit 14
            buffer.Set(14, this.Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);


            // Converts the idle word in the same way as the other flag methods and adds its bytes
            // to the buffer.
            var databytes = BitMisc.FromReverseBitArray(buffer);
            lb.Add(databytes);

            return lb;
        }
    }
}
