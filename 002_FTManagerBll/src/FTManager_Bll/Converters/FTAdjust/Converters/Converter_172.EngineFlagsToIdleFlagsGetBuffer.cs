/*
 * Turns sections of the tune held in Ajuste.Config into byte buffers, one private method per
 * section. Flag sections pack booleans, enum comparisons and small enum fields into a
 * zero-initialised BitArray of 16, 32 or 64 bits. Each bit set is passed to
 * BitMisc.FromReverseBitArray in a single call, and the resulting bytes are appended to a new
 * ByteArray. Table sections instead append two or three UInt16 values per row and pad to a fixed
 * capacity. Every method uses only locals plus reads of Ajuste.Config, and none relies on
 * another's result.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Packs the engine flags into 64 bits, and every position from 0 to 63 is assigned. A
        /// two-value setting takes one bit, which is set for any value other than the one named in
        /// its test, so an enum value outside the expected pair reads as the other choice.
        /// Multi-bit enum fields are written most significant bit first into ascending positions.
        /// Bits 19, 30 and 31 are fixed and not read from the configuration.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All bits start false, so a position that is not assigned below is sent as zero.
            BitArray bits = new BitArray(64, false);

            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            // The enum is converted to Int16 and widened into a one-element int array, which gives
            // a 32-bit BitArray whose index 0 is the value's least significant bit.
            // Convert.ToInt16 throws OverflowException if the underlying value is outside the
            // Int16 range.
            BitArray wheelSensorBits = new BitArray(new int[] {Convert.ToInt16(this.Ajuste.Config.EngineFlags.WheelSensor) });
            // Only the two low bits are kept, with the high bit at position 4. A value of 2
            // (binary 10) sets bit 4 and clears bit 5, while 5 (binary 101) is quietly cut down to
            // 01. A negative value such as -1 has every bit set and writes 11.
            bits.Set(4, wheelSensorBits[1]);
            bits.Set(5, wheelSensorBits[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // This is a three-bit field at positions 7 to 9, again high bit first: a cam sensor
            // value of 3 (binary 011) gives false, true, true.
            BitArray camSensorBits = new BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.EngineFlags.CamSensor) });
            bits.Set(7, camSensorBits[2]);
            bits.Set(8, camSensorBits[1]);
            bits.Set(9, camSensorBits[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            // Boolean settings are copied straight into their position with no translation.
            bits.Set(11, this.Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            bits.Set(14, this.Ajuste.Config.EngineFlags.Distributor);
            BitArray ignOutputEdgeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.EngineFlags.IgnOutputEdge)
            });
            bits.Set(15, ignOutputEdgeBits[2]);
            bits.Set(16, ignOutputEdgeBits[1]);
            bits.Set(17, ignOutputEdgeBits[0]);
            bits.Set(18, this.Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is always written as set, whatever the configuration holds.
            bits.Set(19, true);
            bits.Set(20, this.Ajuste.Config.EngineFlags.BankA_Enabled);
            BitArray bankAModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankA_Mode)
            });
            bits.Set(21, bankAModeBits[2]);
            bits.Set(22, bankAModeBits[1]);
            bits.Set(23, bankAModeBits[0]);
            bits.Set(24, this.Ajuste.Config.EngineFlags.BankB_Enabled);
            BitArray bankBModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankB_Mode)
            });
            bits.Set(25, bankBModeBits[2]);
            bits.Set(26, bankBModeBits[1]);
            bits.Set(27, bankBModeBits[0]);
            // From here on the byte overload is used, so the BitArray holds only 8 bits.
            // Convert.ToByte throws OverflowException for any value below 0 or above 255, whereas
            // the Int16 path above accepts negative values.
            BitArray angleModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.AngleMode)
            });
            bits.Set(28, angleModeBits[1]);
            bits.Set(29, angleModeBits[0]);
            // Bits 30 and 31 are written false explicitly, which is the same as their initial
            // value.
            bits.Set(30, false);
            bits.Set(31, false);
            bits.Set(32, this.Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, this.Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, this.Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, this.Ajuste.Config.EngineFlags.FirstPulseB);
            BitArray wheelCamSensorCondModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode)
            });
            bits.Set(36, wheelCamSensorCondModeBits[1]);
            bits.Set(37, wheelCamSensorCondModeBits[0]);
            bits.Set(38, this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            // Wheel type is limited to three bits at 39 to 41. A value from 8 to 255 loses its
            // upper bits, and a value above 255 throws before any truncation happens.
            BitArray wheelTypeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelType)
            });
            bits.Set(39, wheelTypeBits[2]);
            bits.Set(40, wheelTypeBits[1]);
            bits.Set(41, wheelTypeBits[0]);
            bits.Set(42, this.Ajuste.Config.EngineFlags.HardCut_Enabled);
            BitArray hardCutModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCutMode)
            });
            bits.Set(43, hardCutModeBits[1]);
            bits.Set(44, hardCutModeBits[0]);
            bits.Set(45, this.Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(48, this.Ajuste.Config.EngineFlags.MSDCut_Enabled);
            BitArray msdCutTypeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.MSDCutType)
            });
            bits.Set(49, msdCutTypeBits[1]);
            bits.Set(50, msdCutTypeBits[0]);
            bits.Set(51, this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, this.Ajuste.Config.EngineFlags.OutputPins_EN);
            BitArray dwellModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.DwellMode)
            });
            bits.Set(54, dwellModeBits[1]);
            bits.Set(55, dwellModeBits[0]);
            bits.Set(56, this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bits.Set(57, this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bits.Set(58, this.Ajuste.Config.EngineFlags.VeldeNixBus);
            bits.Set(59, this.Ajuste.Config.EngineFlags.VeldeNix_EN);
            BitArray hardCutValueModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCut_ValueMode)
            });
            bits.Set(60, hardCutValueModeBits[1]);
            bits.Set(61, hardCutValueModeBits[0]);
            bits.Set(62, this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // The last bit comes from a comparison rather than a stored flag: it is set only when
            // the decoder mode is Multiplos.
            bits.Set(63, this.Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);
            // The complete bit set is converted in one call, so the order of bits and bytes in the
            // buffer is decided by BitMisc.FromReverseBitArray and not by the Set calls above.
            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit second engine flag word. Only positions 0 to 6 are assigned, with three
        /// booleans and two two-bit enum fields, and positions 7 to 15 stay false.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, this.Ajuste.Config.EngineFlags2.BankAFastInj_EN);
            bits.Set(1, this.Ajuste.Config.EngineFlags2.BankBFastInj_EN);
            bits.Set(2, this.Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);
            
            // This two-bit field is written high bit first at positions 3 and 4, so a mode value
            // of 1 sets bit 4 only. Values above 3 lose their upper bits, and values above 255
            // make Convert.ToByte throw.
            BitArray hardCutCustomIgnModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode)
            });
            bits.Set(3, hardCutCustomIgnModeBits[1]);
            bits.Set(4, hardCutCustomIgnModeBits[0]);

            BitArray hardCutRPMOptionBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.EngineFlags2.HardCut_RPMOption)
            });
            bits.Set(5, hardCutRPMOptionBits[1]);
            bits.Set(6, hardCutRPMOptionBits[0]);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Packs the seventh auxiliary output flag group into 64 bits, mixing booleans with enum
        /// fields of one to four bits. Positions 0 to 30 and 32 to 35 are assigned. Bit 31 and bits
        /// 36 to 63 are never touched and are sent as zero.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(64, false);
            BitArray nitro1ModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Nitro1_Mode)
            });
            // This four-bit field is written high bit first: a Nitro1 mode of 6 (binary 0110)
            // writes false, true, true, false into bits 0 to 3.
            bits.Set(0, nitro1ModeBits[3]);
            bits.Set(1, nitro1ModeBits[2]);
            bits.Set(2, nitro1ModeBits[1]);
            bits.Set(3, nitro1ModeBits[0]);
            bits.Set(4, this.Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
            bits.Set(5, this.Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            bits.Set(6, this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);
            BitArray bracketPreStagingOutModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode)
            });
            // Only the lowest bit of this mode is kept, so a value of 2 is written as 0 and a
            // value of 3 as 1.
            bits.Set(7, bracketPreStagingOutModeBits[0]);
            BitArray bracketPreStagingOutEnableModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode)
            });
            bits.Set(8, bracketPreStagingOutEnableModeBits[2]);
            bits.Set(9, bracketPreStagingOutEnableModeBits[1]);
            bits.Set(10, bracketPreStagingOutEnableModeBits[0]);
            bits.Set(11, this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
            bits.Set(12, this.Ajuste.Config.AuxOutFlags7.DialBoard_EN);
            bits.Set(13, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            bits.Set(14, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
            bits.Set(15, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);
            bits.Set(16, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);
            bits.Set(17, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);
            bits.Set(18, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);
            bits.Set(19, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);
            bits.Set(20, this.Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
            bits.Set(21, this.Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
            bits.Set(22, this.Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
            bits.Set(23, this.Ajuste.Config.AuxOutFlags7.FuelCalc_EN);
            BitArray gearDetectSpdSrcBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc)
            });
            // This is a single-bit field: only bit 0 of the speed source value reaches position
            // 24.
            bits.Set(24, gearDetectSpdSrcBits[0]);
            bits.Set(25, this.Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
            bits.Set(26, this.Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
            bits.Set(27, this.Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            bits.Set(28, this.Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            bits.Set(29, this.Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            bits.Set(30, this.Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            BitArray lockupOnEnableModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode)
            });
            // Position 31 is skipped, and the two lockup mode fields fill positions 32 to 35, each
            // high bit first.
            bits.Set(32, lockupOnEnableModeBits[1]);
            bits.Set(33, lockupOnEnableModeBits[0]);
            BitArray lockupOffEnableModeBits = new BitArray(new byte[]
            {
                Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode)
            });
            bits.Set(34, lockupOffEnableModeBits[1]);
            bits.Set(35, lockupOffEnableModeBits[0]);

            buffer.Add(BitMisc.FromReverseBitArray(bits));
            
            return buffer;
        }

        /// <summary>
        /// Writes the injection angle table as three UInt16 values per row: output, bank, and angle
        /// times ten. If any value falls outside the UInt16 range, Convert.ToUInt16 throws
        /// OverflowException and no buffer is returned.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Holds the most recent row read, which the padding loop below repeats. It stays null
            // only when the table has no rows.
            InjectionAngleItem lastItemInjAngle = null;
            // Rows are emitted in the order the table's Keys enumeration yields them, and each key
            // is looked up again to fetch its item.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                lastItemInjAngle = Ajuste.Config.InjAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Saida));
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Bancada));
                // The angle is scaled by ten into an integer, so an angle of 12.5 goes out as 125.
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Angulo * 10));
            }

            // Pads the table to its fixed capacity by repeating the last real entry, so the buffer
            // length never depends on how many rows are configured. An empty table is padded with
            // zero rows. If the table holds more rows than the capacity, the loop
            // body never runs and the buffer comes out longer than the fixed size.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // This check can never fire once a real row has been read. The zero rows have the
                // same three-value width as real rows, so later offsets stay aligned.
                if (lastItemInjAngle == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Saida));
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Bancada));
                buffer.Add(Convert.ToUInt16(lastItemInjAngle.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// Uses the same scheme as the injection angle table, but with two UInt16 values per row
        /// (output, then angle times ten), padded to IgnitionAngleTable.IGNANGLETABLECAPACITY rows.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            IgnitionAngleItem lastItemIgnAngle = null;
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                lastItemIgnAngle = Ajuste.Config.IgnAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(lastItemIgnAngle.Saida));
                // An angle of 8.5 goes out as 85, and a scaled value outside the UInt16 range
                // throws OverflowException.
                buffer.Add(Convert.ToUInt16(lastItemIgnAngle.Angulo * 10));
            }

            // Same padding rule as the injection angle table: the last real row is repeated up to
            // the fixed capacity. An empty table is padded with zero rows. Rows beyond the
            // capacity are written as they are, and nothing trims them.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                if (lastItemIgnAngle == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(lastItemIgnAngle.Saida));
                buffer.Add(Convert.ToUInt16(lastItemIgnAngle.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// Writes the wheel gap setup as three UInt16 values per row: gap teeth, teeth to the next
        /// gap, and threshold times 1000. As with the angle tables, a table holding more rows than
        /// WHEELGAPSETUPTABLECAPACITY gives a longer buffer. This happens because the padding count
        /// goes negative and the loop does not run.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            WheelGapSetupItem lastItemWheelGapSetup = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                lastItemWheelGapSetup = Ajuste.Config.WheelGapTable.Table[key];
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.GapTeeth));
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.TeethNextGap));
                // The threshold keeps three decimals through scaling, so 0.35 becomes 350. A
                // threshold whose scaled value exceeds the UInt16 range throws OverflowException.
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.Threshold * 1000));
            }

            // Pads up to the fixed capacity by repeating the last gap entry, so every write has
            // the same length. An empty table is padded with zero rows.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // A null last item means the table had no rows, so every padded row is three
                // zeros.
                if (lastItemWheelGapSetup == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.GapTeeth));
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.TeethNextGap));
                buffer.Add(Convert.ToUInt16(lastItemWheelGapSetup.Threshold * 1000));
            }

            return buffer;
        }

        /// <summary>
        /// Encodes sixteen edition-mode choices, one per bit, and fills all 16 positions. A bit is
        /// clear only for Simples, or for Auto in the two pin modes at bits 7 and 8. Any other
        /// value sets it, including a value outside the enum.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            if (this.Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(0, false);
            else
                bitArray.Set(0, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(1, false);
            else
                bitArray.Set(1, true);

            if (this.Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(2, false);
            else
                bitArray.Set(2, true);

            if (this.Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(3, false);
            else
                bitArray.Set(3, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(4, false);
            else
                bitArray.Set(4, true);

            if (this.Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(5, false);
            else
                bitArray.Set(5, true);

            if (this.Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(6, false);
            else
                bitArray.Set(6, true);

            if (this.Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bitArray.Set(7, false);
            else
                bitArray.Set(7, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bitArray.Set(8, false);
            else
                bitArray.Set(8, true);

            if (this.Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(9, false);
            else
                bitArray.Set(9, true);

            if (this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(10, false);
            else
                bitArray.Set(10, true);

            if (this.Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(11, false);
            else
                bitArray.Set(11, true);

            if (this.Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(12, false);
            else
                bitArray.Set(12, true);

            if (this.Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(13, false);
            else
                bitArray.Set(13, true);

            if (this.Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(14, false);
            else
                bitArray.Set(14, true);

            if (this.Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(15, false);
            else
                bitArray.Set(15, true);
            
            byte[] bufor = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufor);

            return buffer;
        }

        /// <summary>
        /// Packs the launch control flags into 16 bits, all of which are assigned. The enum tests
        /// here work the opposite way from the engine and edition flags. A bit is set only when the
        /// value equals the named choice, such as Avancado, AcimaCal or Roda_Traseira, and it is
        /// cleared for anything else.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bitArray.Set(1, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bitArray.Set(2, this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bitArray.Set(3, this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bitArray.Set(4, this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bitArray.Set(5, this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bitArray.Set(6, true);
            else
                bitArray.Set(6, false);

            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                bitArray.Set(7, true);
            else
                bitArray.Set(7, false);

            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                bitArray.Set(8, true);
            else
                bitArray.Set(8, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bitArray.Set(9, true);
            else
                bitArray.Set(9, false);

            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                bitArray.Set(10, true);
            else
                bitArray.Set(10, false);

            bitArray.Set(11, this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bitArray.Set(12, true);
            else
                bitArray.Set(12, false);

            // The two-bit input mode uses the Int16 path and goes high bit first into positions 13
            // and 14, so a mode of 2 sets bit 13 and clears bit 14.
            BitArray twoStepInputModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode)
            });
            bitArray.Set(13, twoStepInputModeBits[1]);
            bitArray.Set(14, twoStepInputModeBits[0]);
            bitArray.Set(15, this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] bufor = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufor);

            return buffer;
        }

        /// <summary>
        /// Packs the electronic throttle flags into 32 bits, using two- and three-bit enum fields
        /// plus calibration and wiring booleans. Positions 5 and 6 are written false explicitly,
        /// and positions 23 to 31 are never assigned, so all of these go out as zero.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);
            BitArray tpsTypeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.TpsType)
            });
            bits.Set(0, tpsTypeBits[1]);
            bits.Set(1, tpsTypeBits[0]);
            BitArray throttleSpeedBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed)
            });
            // Throttle speed is a three-bit field written high bit first: a value of 4 (binary
            // 100) sets bit 2 and clears bits 3 and 4.
            bits.Set(2, throttleSpeedBits[2]);
            bits.Set(3, throttleSpeedBits[1]);
            bits.Set(4, throttleSpeedBits[0]);
            bits.Set(5, false);
            bits.Set(6, false);
            bits.Set(7, this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            BitArray pedalTypeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalType)
            });
            bits.Set(8, pedalTypeBits[1]);
            bits.Set(9, pedalTypeBits[0]);
            BitArray throttle1TypeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type)
            });
            bits.Set(10, throttle1TypeBits[2]);
            bits.Set(11, throttle1TypeBits[1]);
            bits.Set(12, throttle1TypeBits[0]);
            bits.Set(13, this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(14, this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bits.Set(15, this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            BitArray throttle2TypeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type)
            });
            bits.Set(17, throttle2TypeBits[2]);
            bits.Set(18, throttle2TypeBits[1]);
            bits.Set(19, throttle2TypeBits[0]);
            BitArray pedalModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalMode)
            });
            bits.Set(20, pedalModeBits[2]);
            bits.Set(21, pedalModeBits[1]);
            bits.Set(22, pedalModeBits[0]);

            byte[] bufor = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bufor);
            
            return buffer;
        }

        /// <summary>
        /// Packs the idle control flags into 16 bits. These are the enable flag, two three-bit
        /// fields for actuator type and step motor type, and booleans for the corrections, exit
        /// ramp and output inversion. Bit 15 is never assigned and is sent as zero.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);
            bits.Set(0, this.Ajuste.Config.IdleFlags.IdleEnabled);
            // Actuator type occupies bits 1 to 3, high bit first, so a value of 1 lands on bit 3
            // only.
            BitArray actuatorTypeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.IdleFlags.ActuatorType)
            });
            bits.Set(1, actuatorTypeBits[2]);
            bits.Set(2, actuatorTypeBits[1]);
            bits.Set(3, actuatorTypeBits[0]);
            bits.Set(4, this.Ajuste.Config.IdleFlags.ActuatorAutomatic);
            BitArray stepMotorTypeBits = new BitArray(new int[]
            {
                Convert.ToInt16(this.Ajuste.Config.IdleFlags.StepMotorType)
            });
            bits.Set(5, stepMotorTypeBits[2]);
            bits.Set(6, stepMotorTypeBits[1]);
            bits.Set(7, stepMotorTypeBits[0]);
            bits.Set(8, this.Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, this.Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, this.Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, this.Ajuste.Config.IdleFlags.ACCorrection_EN);
            bits.Set(12, this.Ajuste.Config.IdleFlags.IgnitionExitRamp);
            bits.Set(13, this.Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            bits.Set(14, this.Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] bufor = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bufor);

            return buffer;
        }
    }

}
