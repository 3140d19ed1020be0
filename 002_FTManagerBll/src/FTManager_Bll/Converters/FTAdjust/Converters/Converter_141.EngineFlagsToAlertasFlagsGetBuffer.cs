/*
 * Converts sections of Ajuste.Config into ByteArray buffers, one private method per section, each
 * reading its settings and appending encoded values in a fixed order. Flag sections are packed bit
 * by bit into a BitArray of fixed width (16, 32 or 64 bits), which is then handed to
 * BitMisc.FromReverseBitArray and appended as one value. The angle and wheel-gap tables write one
 * fixed-size record per entry and then pad up to the table's capacity constant, so the record
 * count stays constant whatever the configuration holds. The alert section nests two other flag
 * buffers and follows them with scaled Int16 values. The methods only read Ajuste.Config, share no
 * other state and need no particular call order.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {

        #region EngineFlags

        /// <summary>
        /// Packs the engine settings into a 64-bit array. Bit positions are the layout contract, so
        /// moving or inserting a field shifts every later bit.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();
            // Positions 0 to 62 are assigned below, and position 63 is never set, so it keeps the
            // false it starts with.
            BitArray bitArray = new BitArray(64, false);  // Configura array com tamanho para conter todos os bits

            // Two-state settings use one bit that is false only for the named enum value and true
            // for any other value, including values added to the enum later.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao) bitArray.Set(0, false); else bitArray.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) bitArray.Set(1, false); else bitArray.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled) bitArray.Set(2, false); else bitArray.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS) bitArray.Set(3, false); else bitArray.Set(3, true);

            // Multi-bit enum fields are converted to an integer and wrapped in a BitArray whose
            // index 0 is the value's least significant bit. Only the low bits that are copied
            // reach the output, and any higher bits are dropped.
            BitArray WheelSensorBitArray = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // The field's most significant bit goes to the lower position. For example,
            // WheelSensor = 2 (binary 10) gives position 4 = true and position 5 = false.
            bitArray.Set(4, WheelSensorBitArray[1]);
            bitArray.Set(5, WheelSensorBitArray[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida) bitArray.Set(6, false); else bitArray.Set(6, true);

            // Three-bit field, again most significant bit first. CamSensor = 5 (binary 101) gives
            // positions 7, 8 and 9 = true, false and true.
            BitArray CamSensorBitArray = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bitArray.Set(7, CamSensorBitArray[2]);
            bitArray.Set(8, CamSensorBitArray[1]);
            bitArray.Set(9, CamSensorBitArray[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida) bitArray.Set(10, false); else bitArray.Set(10, true);

            // Boolean settings are copied to their position as they are.
            bitArray.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal) bitArray.Set(12, false); else bitArray.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single) bitArray.Set(13, false); else bitArray.Set(13, true);
            
            bitArray.Set(14, Ajuste.Config.EngineFlags.Distributor);

            BitArray IgnOutputEdgeBitArray = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bitArray.Set(15, IgnOutputEdgeBitArray[2]);
            bitArray.Set(16, IgnOutputEdgeBitArray[1]);
            bitArray.Set(17, IgnOutputEdgeBitArray[0]);

            bitArray.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is set true whatever the configuration holds.
            bitArray.Set(19, true);
            bitArray.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            BitArray BankAMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bitArray.Set(21, BankAMode[2]);
            bitArray.Set(22, BankAMode[1]);
            bitArray.Set(23, BankAMode[0]);

            bitArray.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray BankBMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bitArray.Set(25, BankBMode[2]);
            bitArray.Set(26, BankBMode[1]);
            bitArray.Set(27, BankBMode[0]);

            // This field is converted with Convert.ToByte into a byte-backed BitArray, so the bit
            // order is the same, but a value outside 0 to 255 throws OverflowException instead of
            // being truncated.
            BitArray AngleModeBitArray = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bitArray.Set(28, AngleModeBitArray[1]);
            bitArray.Set(29, AngleModeBitArray[0]);

            // Positions 30 and 31 are written false explicitly. They would already be false from
            // the constructor.
            bitArray.Set(30, false);
            bitArray.Set(31, false);
            bitArray.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bitArray.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bitArray.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bitArray.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit field at positions 36 and 37, most significant bit first.
            BitArray WheelCamSensorCondModeBitArray = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bitArray.Set(36, WheelCamSensorCondModeBitArray[1]);
            bitArray.Set(37, WheelCamSensorCondModeBitArray[0]);

            bitArray.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // Three-bit wheel type at positions 39 to 41. WheelType = 3 (binary 011) gives false,
            // true and true.
            BitArray WheelType = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bitArray.Set(39, WheelType[2]);
            bitArray.Set(40, WheelType[1]);
            bitArray.Set(41, WheelType[0]);
            bitArray.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            BitArray HardCutMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bitArray.Set(43, HardCutMode[1]);
            bitArray.Set(44, HardCutMode[0]);

            bitArray.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bitArray.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bitArray.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bitArray.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray MSDCutType = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bitArray.Set(49, MSDCutType[1]);
            bitArray.Set(50, MSDCutType[0]);
            bitArray.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bitArray.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bitArray.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray DwellMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bitArray.Set(54, DwellMode[1]);
            bitArray.Set(55, DwellMode[0]);

            bitArray.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bitArray.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bitArray.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bitArray.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // Two-bit field at positions 60 and 61, followed by the last assigned flag at position
            // 62.
            BitArray HardCut_ValueModeBitArray = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bitArray.Set(60, HardCut_ValueModeBitArray[1]);
            bitArray.Set(61, HardCut_ValueModeBitArray[0]);
            bitArray.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // The whole 64-bit array is converted by BitMisc.FromReverseBitArray and appended as a
            // single value, so the buffer holds just that one entry.
            rtnByte.Add(BitMisc.FromReverseBitArray(bitArray));
            return rtnByte;
        }

        #endregion

        #region InjAngleTable

        /// <summary>
        /// Writes the injection angle table as records of three UInt16 words (output, bank, angle ×
        /// 10). It always emits at least INJANGLETABLECAPACITY records.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();

            // Declared outside the loop so that, once the loop ends, it holds the last enumerated
            // record, which the padding loop repeats.
            InjectionAngleItem item = null;
            // Records are written in the order Table.Keys enumerates them, and the key itself is
            // not written.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];

                rtnByte.Add(Convert.ToUInt16(item.Saida));
                rtnByte.Add(Convert.ToUInt16(item.Bancada));
                // The angle is sent in tenths, for example 15 becomes 150. Convert.ToUInt16 throws
                // OverflowException if the scaled value is negative or above 65535.
                rtnByte.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Pads the buffer up to capacity. With a capacity of 8 and 3 entries, 5 padding
            // records follow. When Count already reaches capacity, the condition fails at once and
            // only the enumerated records are written.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // An empty table leaves item null, so every padding record is three zero words.
                if (item == null) { rtnByte.Add(Convert.ToUInt16(0)); rtnByte.Add(Convert.ToUInt16(0)); rtnByte.Add(Convert.ToUInt16(0)); continue; }
                rtnByte.Add(Convert.ToUInt16(item.Saida));
                rtnByte.Add(Convert.ToUInt16(item.Bancada));
                rtnByte.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            return rtnByte;
        }

        #endregion

        #region IgnAngleTable

        /// <summary>
        /// Same scheme as the injection angle table, but each record has two UInt16 words: output
        /// and angle × 10.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();

            // Keeps the last enumerated record for the padding loop below.
            IgnitionAngleItem item = null;
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];

                rtnByte.Add(Convert.ToUInt16(item.Saida));
                // Angle in tenths, so 10 becomes 100. A negative angle makes Convert.ToUInt16
                // throw.
                rtnByte.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Number of padding records is IGNANGLETABLECAPACITY minus the entry count, and zero
            // or less means no padding.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // With no entries, each padding record is two zero words.
                if (item == null) { rtnByte.Add(Convert.ToUInt16(0)); rtnByte.Add(Convert.ToUInt16(0)); continue; }
                rtnByte.Add(Convert.ToUInt16(item.Saida));
                rtnByte.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            return rtnByte;
        }

        #endregion

        #region WheelGapSetupTable

        /// <summary>
        /// Writes the wheel gap setup table as records of three UInt16 words (gap teeth, teeth to
        /// next gap, threshold × 1000), padded to WHEELGAPSETUPTABLECAPACITY records.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();

            // Holds the last record read, so padding repeats it.
            WheelGapSetupItem item = null;
            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];

                rtnByte.Add(Convert.ToUInt16(item.GapTeeth));
                rtnByte.Add(Convert.ToUInt16(item.TeethNextGap));
                // Threshold is sent in thousandths, for example 1.5 becomes 1500. Values above
                // 65.535 or below zero cannot fit a UInt16 and throw.
                rtnByte.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // Padding fills the table to capacity. When there are more entries than capacity, no
            // padding is written.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // An empty table yields padding records of three zeros.
                if (item == null) { rtnByte.Add(Convert.ToUInt16(0)); rtnByte.Add(Convert.ToUInt16(0)); rtnByte.Add(Convert.ToUInt16(0)); continue; }
                rtnByte.Add(Convert.ToUInt16(item.GapTeeth));
                rtnByte.Add(Convert.ToUInt16(item.TeethNextGap));
                rtnByte.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            return rtnByte;
        }

        #endregion

        #region EditionModeFlags

        /// <summary>
        /// Packs the edit-mode settings into 16 bits. Positions 0 to 12 are assigned and 13 to 15
        /// stay false.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();
            BitArray bitArray = new BitArray(16, false);  // Configura array com tamanho para conter todos os bits

            // Each position is false for Simples and true for any other EditionModeEnum value.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(0, false); else bitArray.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(1, false); else bitArray.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(2, false); else bitArray.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(3, false); else bitArray.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(4, false); else bitArray.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(5, false); else bitArray.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(6, false); else bitArray.Set(6, true);
            // The two pin-mode positions use PinModeEnum instead: false for Auto, true otherwise.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) bitArray.Set(7, false); else bitArray.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) bitArray.Set(8, false); else bitArray.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(9, false); else bitArray.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(10, false); else bitArray.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(11, false); else bitArray.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) bitArray.Set(12, false); else bitArray.Set(12, true);

            rtnByte.Add(BitMisc.FromReverseBitArray(bitArray));
            return rtnByte;
        }

        #endregion

        #region LaunchControlFlags

        /// <summary>
        /// Packs the launch control settings into 16 bits, and every position from 0 to 15 is
        /// assigned.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();
            BitArray bitArray = new BitArray(16, false);  // Configura array com tamanho para conter todos os bits
                
            bitArray.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bitArray.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bitArray.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bitArray.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bitArray.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bitArray.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Enum settings become true only when they equal the named value, here Avancado. Any
            // other value, including ones added later, writes false.
            bitArray.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bitArray.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            // True only for Roda_Traseira as the speed reference.
            bitArray.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            bitArray.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            bitArray.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            bitArray.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bitArray.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // Two-bit input mode at positions 13 and 14, most significant bit first. A value of 1
            // gives false and true.
            BitArray TwoStepInputMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bitArray.Set(13, TwoStepInputMode[1]);
            bitArray.Set(14, TwoStepInputMode[0]);

            // The last assigned position, 15, fills the 16-bit array exactly.
            bitArray.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            rtnByte.Add(BitMisc.FromReverseBitArray(bitArray));
            return rtnByte;
        }

        #endregion

        #region ThrottleEtcFlags

        /// <summary>
        /// Packs throttle settings into 32 bits. Positions 0 to 19 are assigned and 20 to 31 stay
        /// false.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();
            BitArray bitArray = new BitArray(32, false);  // Configura array com tamanho para conter todos os bits
            
            // Two-bit TPS type at positions 0 and 1, most significant bit first.
            BitArray TpsType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bitArray.Set(0, TpsType[1]);
            bitArray.Set(1, TpsType[0]);

            // Three-bit throttle speed at positions 2 to 4. A value of 6 (binary 110) gives true,
            // true and false.
            BitArray TpsSpeed = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bitArray.Set(2, TpsSpeed[2]);
            bitArray.Set(3, TpsSpeed[1]);
            bitArray.Set(4, TpsSpeed[0]);

            BitArray PedalMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bitArray.Set(5, PedalMode[1]);
            bitArray.Set(6, PedalMode[0]);
            bitArray.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray PedalType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bitArray.Set(8, PedalType[1]);
            bitArray.Set(9, PedalType[0]);

            // Each throttle type takes three bits. The first sits at positions 10 to 12, and the
            // second sits after the calibration and wiring flags, at 17 to 19.
            BitArray Throttle_1_Type = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bitArray.Set(10, Throttle_1_Type[2]);
            bitArray.Set(11, Throttle_1_Type[1]);
            bitArray.Set(12, Throttle_1_Type[0]);

            bitArray.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bitArray.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bitArray.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bitArray.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            BitArray Throttle_2_Type = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bitArray.Set(17, Throttle_2_Type[2]);
            bitArray.Set(18, Throttle_2_Type[1]);
            bitArray.Set(19, Throttle_2_Type[0]);

            rtnByte.Add(BitMisc.FromReverseBitArray(bitArray));
            return rtnByte;
        }

        #endregion

        #region IdleFlags

        /// <summary>
        /// Packs idle settings into 16 bits. Positions 0 to 11 are assigned and 12 to 15 stay
        /// false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();
            BitArray bitArray = new BitArray(16, false);  // Configura array com tamanho para conter todos os bits

            bitArray.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // Three-bit actuator type at positions 1 to 3, most significant bit first. Values
            // above 7 lose their higher bits.
            BitArray ActuatorType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bitArray.Set(1, ActuatorType[2]);
            bitArray.Set(2, ActuatorType[1]);
            bitArray.Set(3, ActuatorType[0]);

            bitArray.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // Three-bit step motor type at positions 5 to 7, same ordering.
            BitArray StepMotorType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bitArray.Set(5, StepMotorType[2]);
            bitArray.Set(6, StepMotorType[1]);
            bitArray.Set(7, StepMotorType[0]);

            bitArray.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bitArray.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bitArray.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bitArray.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            rtnByte.Add(BitMisc.FromReverseBitArray(bitArray));
            return rtnByte;
        }

        #endregion

        #region AuxOutFlags

        /// <summary>
        /// Packs auxiliary output settings into 64 bits, and every position from 0 to 63 is
        /// assigned.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();
            BitArray bitArray = new BitArray(64, false);  // Configura array com tamanho para conter todos os bits

            // Each of the two auxiliary outputs takes a two-bit mode followed by its two enable
            // flags, giving four positions per output.
            BitArray EleMode_1 = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bitArray.Set(0, EleMode_1[1]);
            bitArray.Set(1, EleMode_1[0]);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bitArray.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray EleMode_2 = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bitArray.Set(4, EleMode_2[1]);
            bitArray.Set(5, EleMode_2[0]);
            bitArray.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bitArray.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray FuelPumpMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bitArray.Set(8, FuelPumpMode[1]);
            bitArray.Set(9, FuelPumpMode[0]);

            bitArray.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            // Two-bit actuation field at positions 11 and 12. A value of 2 gives true and false.
            BitArray AC_Actuation = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bitArray.Set(11, AC_Actuation[1]);
            bitArray.Set(12, AC_Actuation[0]);

            bitArray.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bitArray.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bitArray.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bitArray.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // Three-bit boost mode at positions 18 to 20, most significant bit first.
            BitArray Boost_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bitArray.Set(18, Boost_Mode[2]);
            bitArray.Set(19, Boost_Mode[1]);
            bitArray.Set(20, Boost_Mode[0]);

            bitArray.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // True only when the output signal is Invertida.
            bitArray.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArray.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // True only for the Speed mode.
            bitArray.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            // Three-bit nitro mode at positions 25 to 27, laid out the same way as the boost block
            // above.
            BitArray Nitro_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bitArray.Set(25, Nitro_Mode[2]);
            bitArray.Set(26, Nitro_Mode[1]);
            bitArray.Set(27, Nitro_Mode[0]);

            bitArray.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bitArray.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArray.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            bitArray.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bitArray.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bitArray.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bitArray.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bitArray.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bitArray.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // Three-bit gear detection mode at positions 40 to 42.
            BitArray GearDetection = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bitArray.Set(40, GearDetection[2]);
            bitArray.Set(41, GearDetection[1]);
            bitArray.Set(42, GearDetection[0]);

            bitArray.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bitArray.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bitArray.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The two drive-shaft modes each take two bits, at positions 46 to 47 and 48 to 49.
            BitArray DriveShaftTimeBasedRetardMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bitArray.Set(46, DriveShaftTimeBasedRetardMode[1]);
            bitArray.Set(47, DriveShaftTimeBasedRetardMode[0]);

            BitArray DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bitArray.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            bitArray.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            bitArray.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bitArray.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            bitArray.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bitArray.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bitArray.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bitArray.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bitArray.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bitArray.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bitArray.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bitArray.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bitArray.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bitArray.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bitArray.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // The final position, 63, is true only when the pulse mode is Subida.
            bitArray.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            rtnByte.Add(BitMisc.FromReverseBitArray(bitArray));
            return rtnByte;
        }

        #endregion

        #region AlertasFlags

        /// <summary>
        /// Builds the alert block. The enabled and action flag buffers come first, then twelve
        /// Int16 words: eleven scaled thresholds and one trailing zero.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray rtnByte = new ByteArray();

            // These two nested buffers are appended ahead of the numeric fields, so any change in
            // their length shifts every value after them.
            rtnByte.Add(AlertEnabledFlags_GetBuffer());
            rtnByte.Add(AlertActionsFlags_GetBuffer());

            // The RPM threshold is written unscaled, and Convert.ToInt16 throws OverflowException
            // above 32767.
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 sends the value in tenths, for example 12.5 becomes 125.
            // Convert.ToInt16 rounds to the nearest integer, so a small floating-point error in
            // the quotient does not lose a unit.
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 sends pressure in thousandths, for example 3.5 becomes 3500. Any
            // pressure above 32.767 exceeds Int16 and throws.
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));

            // Engine temperature is sent in tenths, for example 98.5 becomes 985.
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));

            // Both differential fuel pressure values are in thousandths and are limited to the
            // Int16 range like the other pressures.
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            rtnByte.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A zero word ends the block, so the block length does not depend on the
            // configuration.
            rtnByte.Add(Convert.ToInt16(0));

            return rtnByte;
        }

        #endregion
    }
}
