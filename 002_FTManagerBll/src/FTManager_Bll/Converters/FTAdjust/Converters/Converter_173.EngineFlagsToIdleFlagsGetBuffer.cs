/*
 * Packs the configuration held in Ajuste into byte buffers, with one private method per block:
 * several flag words, two angle tables and a wheel gap table. Each flag method fills a fixed-size
 * BitArray from one Ajuste.Config group. A boolean goes to a single position. An enum value goes
 * to a short group of positions, with its highest kept bit at the lowest position. The BitArray is
 * then converted with BitMisc.FromReverseBitArray and the bytes are appended to a new ByteArray.
 * Each table method writes every entry as UInt16 values and pads up to the table's capacity by
 * repeating the last entry. Every method reads Ajuste, so it must be set before any of them is
 * called.
 */
using System;
using System.Linq;
using FTManager_Bll.Util;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {
        /// <summary>
        /// Backing store for Ajuste. It stays null until the setter runs, and every GetBuffer
        /// method dereferences it without a check, so calling one first throws
        /// NullReferenceException.
        /// </summary>
        private FTManager_Bll.FTAdjust.Adjust _Ajuste = null;
        /// <summary>
        /// The setter stores the given Adjust as is. Each GetBuffer call reads the current Config
        /// at call time, so changes made to the Adjust after it is assigned show up in later
        /// buffers.
        /// </summary>
        public FTManager_Bll.FTAdjust.Adjust Ajuste
        {
            get { return _Ajuste; }
            set { _Ajuste = value; }
        }

        /// <summary>
        /// Builds one 64-position flag word from Config.EngineFlags. Every position from 0 to 63 is
        /// written. Position 19 is always 1, and positions 30 and 31 are always 0, whatever the
        /// configuration holds.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // All positions start false, so a position that the code skips would be sent as 0.
            BitArray parts = new BitArray(64, false);
            // Two-way choices here map the named enum value to 0 and any other value to 1. For
            // example, Pistao clears position 0, and every other engine type sets it.
            if (this.Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                parts.Set(0, false);
            else
                parts.Set(0, true);


            if (this.Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                parts.Set(1, false);
            else
                parts.Set(1, true);


            if (this.Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                parts.Set(2, false);
            else
                parts.Set(2, true);


            if (this.Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                parts.Set(3, false);
            else
                parts.Set(3, true);


            // Convert.ToInt16 gives the enum's numeric value, which is widened into an Int32 so
            // that sensoraux[0] is its least significant bit. Only bits 1 and 0 are kept, in that
            // order. A WheelSensor of 2 (binary 10) sets position 4 and clears position 5, and a
            // value of 5 (101) goes out as 01 because bit 2 is dropped. Convert.ToInt16 throws
            // OverflowException for a value above Int16.MaxValue.
            BitArray sensoraux = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.WheelSensor) });
            parts.Set(4, sensoraux[1]);
            parts.Set(5, sensoraux[0]);


            if (this.Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                parts.Set(6, false);
            else
                parts.Set(6, true);

            // Three-bit group, most significant bit first. A CamSensor of 3 (binary 011) gives 0
            // at position 7, 1 at position 8 and 1 at position 9.
            sensoraux = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.CamSensor) });
            parts.Set(7, sensoraux[2]);
            parts.Set(8, sensoraux[1]);
            parts.Set(9, sensoraux[0]);


            if (this.Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                parts.Set(10, false);
            else
                parts.Set(10, true);

            // A boolean setting is copied straight to its position, with true sent as 1.
            parts.Set(11, this.Ajuste.Config.EngineFlags.Ignition_Enabled);


            if (this.Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                parts.Set(12, false);
            else
                parts.Set(12, true);



            if (this.Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                parts.Set(13, false);
            else
                parts.Set(13, true);

            parts.Set(14, this.Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge fills positions 15 to 17 as three bits, highest first. Values of 8 and
            // above lose their upper bits.
            sensoraux = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.IgnOutputEdge) });
            parts.Set(15, sensoraux[2]);
            parts.Set(16, sensoraux[1]);
            parts.Set(17, sensoraux[0]);

            parts.Set(18, this.Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is a constant 1 that does not depend on any configuration field.
            parts.Set(19, true);
            parts.Set(20, this.Ajuste.Config.EngineFlags.BankA_Enabled);

            // BankA_Mode takes positions 21 to 23 as three bits. BankB_Mode below uses the same
            // layout at 25 to 27.
            sensoraux = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankA_Mode) });
            parts.Set(21, sensoraux[2]);
            parts.Set(22, sensoraux[1]);
            parts.Set(23, sensoraux[0]);

            parts.Set(24, this.Ajuste.Config.EngineFlags.BankB_Enabled);

            sensoraux = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankB_Mode) });
            parts.Set(25, sensoraux[2]);
            parts.Set(26, sensoraux[1]);
            parts.Set(27, sensoraux[0]);

            // From here on the enums go through Convert.ToByte into a byte array, and the bit
            // indexes work the same way. Convert.ToByte throws OverflowException for a value
            // outside 0 to 255. AngleMode keeps only its low two bits, so 3 sets both positions 28
            // and 29.
            sensoraux = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.AngleMode) });
            parts.Set(28, sensoraux[1]);
            parts.Set(29, sensoraux[0]);

            // Positions 30 and 31 are always written as 0.
            parts.Set(30, false);
            parts.Set(31, false);

            parts.Set(32, this.Ajuste.Config.EngineFlags.StartUpA);

            parts.Set(33, this.Ajuste.Config.EngineFlags.StartUpB);

            parts.Set(34, this.Ajuste.Config.EngineFlags.FirstPulseA);

            parts.Set(35, this.Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit group at positions 36 and 37. A value of 1 gives 0 then 1.
            sensoraux = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            parts.Set(36, sensoraux[1]);
            parts.Set(37, sensoraux[0]);

            parts.Set(38, this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);


            // WheelType fills positions 39 to 41 as three bits. A WheelType of 6 (binary 110)
            // gives 1, 1, 0.
            sensoraux = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelType) });
            parts.Set(39, sensoraux[2]);
            parts.Set(40, sensoraux[1]);
            parts.Set(41, sensoraux[0]);

            parts.Set(42, this.Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode fills positions 43 and 44. HardCut_Enabled at position 42 is a separate
            // boolean that is written whatever this mode holds.
            sensoraux = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCutMode) });
            parts.Set(43, sensoraux[1]);
            parts.Set(44, sensoraux[0]);

            parts.Set(45, this.Ajuste.Config.EngineFlags.CutOff_Enabled);
            parts.Set(46, this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            parts.Set(47, this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            parts.Set(48, this.Ajuste.Config.EngineFlags.MSDCut_Enabled);


            // MSDCutType keeps two bits at positions 49 and 50.
            sensoraux = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.MSDCutType) });
            parts.Set(49, sensoraux[1]);
            parts.Set(50, sensoraux[0]);

            parts.Set(51, this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            parts.Set(52, this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            parts.Set(53, this.Ajuste.Config.EngineFlags.OutputPins_EN);

            // DwellMode keeps two bits at positions 54 and 55.
            sensoraux = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.DwellMode) });
            parts.Set(54, sensoraux[1]);
            parts.Set(55, sensoraux[0]);

            parts.Set(56, this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            parts.Set(57, this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            parts.Set(58, this.Ajuste.Config.EngineFlags.VeldeNixBus);
            parts.Set(59, this.Ajuste.Config.EngineFlags.VeldeNix_EN);


            // HardCut_ValueMode keeps two bits at positions 60 and 61, and position 62 is a plain
            // boolean.
            sensoraux = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            parts.Set(60, sensoraux[1]);
            parts.Set(61, sensoraux[0]);
            parts.Set(62, this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly);


            // This test runs the other way from the earlier two-way choices: the named value
            // Multiplos sets position 63, and any other decoder mode clears it.
            if (this.Ajuste.Config.EngineFlags.CamSensor_DecoderMode == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos)
                parts.Set(63, true);
            else
                parts.Set(63, false);


            // BitMisc decides how the 64 positions are ordered into bytes. The positions above
            // only fix which flag sits at which index.
            byte[] buf = BitMisc.FromReverseBitArray(parts);
            // The returned ByteArray holds only this converted word, added as one block.
            result.Add(buf);

            return result;
        }

        /// <summary>
        /// Builds a 16-position word from Config.EngineFlags2. Only positions 0 to 6 are written,
        /// and positions 7 to 15 stay 0.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray parts = new BitArray(16, false);

            parts.Set(0, this.Ajuste.Config.EngineFlags2.BankAFastInj_EN);

            parts.Set(1, this.Ajuste.Config.EngineFlags2.BankBFastInj_EN);

            parts.Set(2, this.Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

            // HardCut_CustomIgnMode keeps its two low bits at positions 3 and 4, highest first. A
            // value of 2 gives 1 then 0.
            BitArray bits = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            parts.Set(3, bits[1]);
            parts.Set(4, bits[0]);

            // HardCut_RPMOption uses the same two-bit layout at positions 5 and 6.
            bits = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            parts.Set(5, bits[1]);
            parts.Set(6, bits[0]);

            byte[] buf = BitMisc.FromReverseBitArray(parts);
            result.Add(buf);

            return result;
        }

        /// <summary>
        /// Builds a 64-position word from Config.AuxOutFlags7. Positions 0 to 30 and 32 to 35 are
        /// written. Position 31 and positions 36 to 63 keep their initial 0.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray parts = new BitArray(64, false);
            // Nitro1_Mode is a four-bit group, highest bit first. A value of 9 (binary 1001) gives
            // 1, 0, 0, 1 at positions 0 to 3, and values of 16 and above lose their upper bits.
            BitArray bits = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            parts.Set((0), bits[3]);
            parts.Set((1), bits[2]);
            parts.Set((2), bits[1]);
            parts.Set((3), bits[0]);

            parts.Set(4, this.Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
            parts.Set(5, this.Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            parts.Set(6, this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);
            bits = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            // Only the lowest bit of Bracket_PreStagingOut_Mode is sent. A value of 2 goes out as
            // 0, and 3 goes out as 1.
            parts.Set(7, bits[0]);

            // Bracket_PreStagingOut_EnableMode fills positions 8 to 10 as three bits, highest
            // first.
            bits = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            parts.Set(8, bits[2]);
            parts.Set(9, bits[1]);
            parts.Set(10, bits[0]);

            parts.Set(11, this.Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
            parts.Set(12, this.Ajuste.Config.AuxOutFlags7.DialBoard_EN);
            parts.Set(13, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            parts.Set(14, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
            parts.Set(15, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);
            parts.Set(16, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);
            parts.Set(17, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);
            parts.Set(18, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);
            parts.Set(19, this.Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);
            parts.Set(20, this.Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
            parts.Set(21, this.Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
            parts.Set(22, this.Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
            parts.Set(23, this.Ajuste.Config.AuxOutFlags7.FuelCalc_EN);
            // GearDetect_SpdSrc also contributes only its lowest bit, at position 24.
            bits = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            parts.Set(24, bits[0]);
            parts.Set(25, this.Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
            parts.Set(26, this.Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
            parts.Set(27, this.Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            parts.Set(28, this.Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            parts.Set(29, this.Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            parts.Set(30, this.Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            // The code jumps from position 30 to position 32, leaving 31 at 0.
            // Lockup_ON_EnableMode then takes two bits at positions 32 and 33.
            bits = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            parts.Set(32, bits[1]);
            parts.Set(33, bits[0]);

            // Lockup_OFF_EnableMode takes two bits at positions 34 and 35, the last positions this
            // method writes.
            bits = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            parts.Set(34, bits[1]);
            parts.Set(35, bits[0]);

            byte[] buf = BitMisc.FromReverseBitArray(parts);
            result.Add(buf);

            return result;
        }

        /// <summary>
        /// Serializes the injection angle table as three UInt16 values per entry: output, bank and
        /// angle × 10. It then pads to INJANGLETABLECAPACITY entries.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer(){
            ByteArray result = new ByteArray();
            // After the loop this holds the last entry read, and the padding loop reuses it. It
            // stays null when the table is empty.
            InjectionAngleItem curItem = null;
            // Entries go out in the order the Keys collection yields them, not in any order set
            // here. The last key yielded decides what the padding repeats.
            foreach(int key in Ajuste.Config.InjAngleTable.Table.Keys){
                curItem = Ajuste.Config.InjAngleTable.Table[key];
                // Convert.ToUInt16 throws OverflowException for a value below 0 or above 65535,
                // and that aborts the whole buffer.
                result.Add(Convert.ToUInt16(curItem.Saida));
                result.Add(Convert.ToUInt16(curItem.Bancada));
                // The angle is multiplied by 10 before conversion, so an Angulo of 36 is sent as
                // 360. A negative angle produces a negative product, which makes the conversion
                // throw.
                result.Add(Convert.ToUInt16(curItem.Angulo * 10));
            }
            //Completa com a entrada anterior
            for(Int32 t = 0; t < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; t++){
                // If the table holds as many entries as the capacity, or more, the loop condition
                // is false at once. No padding is added, and the buffer is then longer than the
                // capacity.
                result.Add(curItem == null ? (UInt16)0 : Convert.ToUInt16(curItem.Saida));
                result.Add(curItem == null ? (UInt16)0 : Convert.ToUInt16(curItem.Bancada));
                result.Add(curItem == null ? (UInt16)0 : Convert.ToUInt16(curItem.Angulo * 10));
            }

            return result;
        }

        /// <summary>
        /// Serializes the ignition angle table as two UInt16 values per entry: output and angle ×
        /// 10. It pads the same way as the injection table, but each slot has two values instead of
        /// three.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer(){
            ByteArray result = new ByteArray();
            IgnitionAngleItem curItem = null;
            foreach(int key in Ajuste.Config.IgnAngleTable.Table.Keys){
                // curItem ends as the last entry yielded by Keys, and that entry is the one
                // repeated by the padding loop.
                curItem = Ajuste.Config.IgnAngleTable.Table[key];
                result.Add(Convert.ToUInt16(curItem.Saida));
                // The same ×10 scaling as the injection table: an Angulo of 15 becomes 150.
                result.Add(Convert.ToUInt16(curItem.Angulo * 10));
            }

            // This pads to IGNANGLETABLECAPACITY with copies of the last entry. An empty table
            // leaves curItem null, so zeros are written.
            for (Int32 t = 0; t <  IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; t++)
            {
                // A table already at or above IGNANGLETABLECAPACITY skips this loop, because the
                // subtraction is zero or negative.
                result.Add(curItem == null ? (UInt16)0 : Convert.ToUInt16(curItem.Saida));
                result.Add(curItem == null ? (UInt16)0 : Convert.ToUInt16(curItem.Angulo * 10));
            }

            return result;
        }

        /// <summary>
        /// Serializes the wheel gap setup table as three UInt16 values per entry: gap teeth, teeth
        /// to the next gap, and threshold × 1000. It is padded to WHEELGAPSETUPTABLECAPACITY.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray result = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem curItem = null;
            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                curItem = Ajuste.Config.WheelGapTable.Table[key];
                result.Add(Convert.ToUInt16(curItem.GapTeeth));
                result.Add(Convert.ToUInt16(curItem.TeethNextGap));
                // The threshold is scaled by 1000, so 0.5 is sent as 500. Anything whose scaled
                // value is above 65535 or below 0 makes Convert.ToUInt16 throw.
                result.Add(Convert.ToUInt16(curItem.Threshold * 1000));
            }

            // The table is padded to WHEELGAPSETUPTABLECAPACITY by repeating the last entry. An
            // empty table makes curItem null here, and zeros are written.
            for (Int32 t = 0; t < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; t++)
            {
                // When Count already reaches or passes the capacity, no padding rows are written.
                result.Add(curItem == null ? (UInt16)0 : Convert.ToUInt16(curItem.GapTeeth));
                result.Add(curItem == null ? (UInt16)0 : Convert.ToUInt16(curItem.TeethNextGap));
                result.Add(curItem == null ? (UInt16)0 : Convert.ToUInt16(curItem.Threshold * 1000));
            }

            return result;
        }

        /// <summary>
        /// Builds a 16-position word from Config.EditionModeFlags, with every position 0 to 15
        /// written. Each position records one two-way choice: Simples, or Auto for the two pin
        /// modes, gives 0, and any other value gives 1.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray parts = new BitArray(16, false);

            // Any value other than Simples sets the position, not only the one other value the
            // enum may name.
            if (this.Ajuste.Config.EditionModeFlags.InjTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(0, false);
            else
                parts.Set(0, true);


            if (this.Ajuste.Config.EditionModeFlags.IgnTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(1, false);
            else
                parts.Set(1, true);


            if (this.Ajuste.Config.EditionModeFlags.InjFastInject == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(2, false);
            else
                parts.Set(2, true);


            if (this.Ajuste.Config.EditionModeFlags.InjAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(3, false);
            else
                parts.Set(3, true);


            if (this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(4, false);
            else
                parts.Set(4, true);


            if (this.Ajuste.Config.EditionModeFlags.WheelTypeMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(5, false);
            else
                parts.Set(5, true);


            if (this.Ajuste.Config.EditionModeFlags.DataloggerMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(6, false);
            else
                parts.Set(6, true);

            //Injeção pinout
            if (this.Ajuste.Config.EditionModeFlags.InjPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                parts.Set(7, false);
            else
                parts.Set(7, true);

            //Ignição pinout
            if (this.Ajuste.Config.EditionModeFlags.IgnPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                parts.Set(8, false);
            else
                parts.Set(8, true);

            // Positions 9 to 15 follow the same rule for the remaining edition modes, in the order
            // written here.
            if (this.Ajuste.Config.EditionModeFlags.IdleEditionMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(9, false);
            else
                parts.Set(9, true);

            if (this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(10, false);
            else
                parts.Set(10, true);

            if (this.Ajuste.Config.EditionModeFlags.RpmSettingsMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(11, false);
            else
                parts.Set(11, true);

            if (this.Ajuste.Config.EditionModeFlags.WestgateControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(12, false);
            else
                parts.Set(12, true);

            if (this.Ajuste.Config.EditionModeFlags.TractionControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(13, false);
            else
                parts.Set(13, true);

            if (this.Ajuste.Config.EditionModeFlags.WestgateControl2Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(14, false);
            else
                parts.Set(14, true);

            if (this.Ajuste.Config.EditionModeFlags.EGate_ControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                parts.Set(15, false);
            else
                parts.Set(15, true);

            byte[] buf = BitMisc.FromReverseBitArray(parts);
            result.Add(buf);

            return result;
        }

        /// <summary>
        /// Builds a 16-position word from Config.LaunchControlFlags, with all positions 0 to 15
        /// written. Unlike the edition and engine flags, the two-way enums here map the named value
        /// to 1, for example Avancado, AcimaCal, Roda_Traseira and Automatico.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray parts = new BitArray(16, false);

            parts.Set(0, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            parts.Set(1, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            parts.Set(2, this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            parts.Set(3, this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            parts.Set(4, this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            parts.Set(5, this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Avancado sets position 6. Any other retard mode clears it.
            if (this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                parts.Set(6, true);
            else
                parts.Set(6, false);

            if (this.Ajuste.Config.LaunchControlFlags.TwoSensorRef == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                parts.Set(7, true);
            else
                parts.Set(7, false);

            if (this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                parts.Set(8, true);
            else
                parts.Set(8, false);

            if (this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                parts.Set(9, true);
            else
                parts.Set(9, false);

            // Only Automatico sets position 10, so every other input mode is sent as 0.
            if (this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                parts.Set(10, true);
            else
                parts.Set(10, false);

            // ThreeStepUseTPS sits at position 11, between the enum-based positions, not next to
            // TwoStepUseTPS at position 2.
            parts.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if (this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                parts.Set(12, true);
            else
                parts.Set(12, false);

            // TwoStepInputMode keeps its two low bits at positions 13 and 14, highest first. A
            // value of 1 gives 0 then 1.
            BitArray bits = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            parts.Set(13, bits[1]);
            parts.Set(14, bits[0]);

            parts.Set(15, this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] buf = BitMisc.FromReverseBitArray(parts);
            result.Add(buf);

            return result;
        }

        /// <summary>
        /// Builds a 32-position word from Config.ThrottleEtcFlags. Positions 0 to 22 are written,
        /// positions 5 and 6 are always 0, and positions 23 to 31 keep their initial 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray parts = new BitArray(32, false);

            // TpsType keeps two bits at positions 0 and 1. A value of 3 sets both.
            BitArray auxbits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            parts.Set(0, auxbits[1]);
            parts.Set(1, auxbits[0]);

            // ThrottleSpeed is a three-bit group at positions 2 to 4. A value of 4 (binary 100)
            // gives 1, 0, 0.
            auxbits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            parts.Set(2, auxbits[2]);
            parts.Set(3, auxbits[1]);
            parts.Set(4, auxbits[0]);


            // Positions 5 and 6 are written as constant 0.
            parts.Set(5, false);
            parts.Set(6, false);
            parts.Set(7, this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            auxbits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            parts.Set(8, auxbits[1]);
            parts.Set(9, auxbits[0]);

            // Throttle_1_Type takes positions 10 to 12. Throttle_2_Type below uses positions 17 to
            // 19 with the same three-bit layout.
            auxbits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            parts.Set(10, auxbits[2]);
            parts.Set(11, auxbits[1]);
            parts.Set(12, auxbits[0]);

            parts.Set(13, this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            parts.Set(14, this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);


            parts.Set(15, this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            parts.Set(16, this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);


            auxbits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            parts.Set(17, auxbits[2]);
            parts.Set(18, auxbits[1]);
            parts.Set(19, auxbits[0]);

            // PedalMode occupies positions 20 to 22 and is the last field written in this word.
            auxbits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            parts.Set(20, auxbits[2]);
            parts.Set(21, auxbits[1]);
            parts.Set(22, auxbits[0]);

            byte[] buf = BitMisc.FromReverseBitArray(parts);
            result.Add(buf);

            return result;
        }

        /// <summary>
        /// Builds a 16-position word from Config.IdleFlags. Positions 0 to 14 are written, and
        /// position 15 stays 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray parts = new BitArray(16, false);

            parts.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);


            // ActuatorType fills positions 1 to 3, highest bit first. An ActuatorType of 4 (binary
            // 100) sets position 1 and clears positions 2 and 3.
            BitArray auxbits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            parts.Set(1, auxbits[2]);
            parts.Set(2, auxbits[1]);
            parts.Set(3, auxbits[0]);


            parts.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);


            // StepMotorType uses the same three-bit layout at positions 5 to 7. Values of 8 and
            // above lose their upper bits.
            auxbits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            parts.Set(5, auxbits[2]);
            parts.Set(6, auxbits[1]);
            parts.Set(7, auxbits[0]);


            // From here on, each boolean idle setting is copied to the next position in turn, up
            // to IdleActuatorInvertOutput at position 14.
            parts.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);


            parts.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);


            parts.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            parts.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            parts.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            parts.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);

            parts.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] buf = BitMisc.FromReverseBitArray(parts);
            result.Add(buf);

            return result;
        }

    }
}
