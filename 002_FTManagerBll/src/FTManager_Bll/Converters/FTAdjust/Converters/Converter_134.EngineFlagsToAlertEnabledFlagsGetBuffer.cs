/*
 * Turns the settings held in Ajuste.Config into byte buffers. Each flag group is packed bit by bit
 * into a zero-filled BitArray of fixed length, then turned into bytes by
 * BitMisc.FromReverseBitArray. Each table is written as unsigned 16-bit values per entry and
 * padded up to its capacity. Every method builds a new ByteArray, reads Ajuste.Config and writes
 * nothing back, so the methods can run in any order. AlertasFlags_GetBuffer is the only composite:
 * it puts the outputs of AlertEnabledFlags_GetBuffer and AlertActionsFlags_GetBuffer ahead of a
 * block of scaled alert thresholds.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_134 : IConverter
    {
        #region PROPERTIES


        #endregion

        #region EFI_FLAGS - GET_BUFFER

        /// <summary>
        /// Converte as flags 0x1010 em buffer
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            // The 64-bit array below starts all false. Positions that no Set call touches (56 to
            // 63) therefore stay 0 in the packed result.
            ByteArray buffer = new ByteArray();

            //PARAMETROS
            BitArray bitArray = new BitArray(64, false);

            //0 - Tipo do motor
            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                bitArray.Set(0, false);
            else
                bitArray.Set(0, true);

            //1 - Principal mapeamento
            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                bitArray.Set(1, false);
            else
                bitArray.Set(1, true);

            //2 - TPS/Idle mapa
            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                bitArray.Set(2, false);
            else
                bitArray.Set(2, true);

            //3 - fast map mode
            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                bitArray.Set(3, false);
            else
                bitArray.Set(3, true);

            //5:4 - Wheel Sensor
            BitArray wheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // A BitArray built from an int puts the value's least significant bit at index 0, so
            // index 1 is the value's high bit, and it lands at position 4, the lower of the pair.
            // Example: WheelSensor with underlying value 2 (binary 10) gives bit 4 = 1 and bit 5 =
            // 0.
            bitArray.Set(4, wheelSensor[1]);
            // Only the two low bits of the value are copied and higher bits are dropped. An
            // underlying value of 5 (binary 101) would be written as high 0, low 1. A negative
            // value is sign-extended into the int, so -1 sets both bits.
            bitArray.Set(5, wheelSensor[0]);

            //6 - Wheel Sensor Edge
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bitArray.Set(6, false);
            else
                bitArray.Set(6, true);

            //9:7 - Sensor Sincronismo
            BitArray camSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // Three-bit field with the same high-bit-first placement. Underlying value 3 (binary
            // 011) gives bit 7 = 0, bit 8 = 1 and bit 9 = 1. Convert.ToInt16 throws
            // OverflowException before any bit is set if the underlying value is outside the short
            // range.
            bitArray.Set(7, camSensor[2]);
            bitArray.Set(8, camSensor[1]);
            bitArray.Set(9, camSensor[0]);
                                                           
            //10 - Sensor de Fase (edge)
            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                bitArray.Set(10, false);
            else
                bitArray.Set(10, true);

            //11 - Ignição (enable/disable)
            bitArray.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            //12 - Sinal de ignição
            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                bitArray.Set(12, false);
            else
                bitArray.Set(12, true);

            //13 - Bobina
            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                bitArray.Set(13, false);
            else
                bitArray.Set(13, true);

            //14 - Ignição Distribuidor
            bitArray.Set(14, Ajuste.Config.EngineFlags.Distributor);

            //15:17 - Saídas de ignição
            BitArray ignOutputs = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            // The output-edge field uses the same three-bit layout: the value's bit 2 goes to
            // position 15 and its bit 0 to position 17. Example: underlying value 4 (binary 100)
            // sets only bit 15.
            bitArray.Set(15, ignOutputs[2]);
            bitArray.Set(16, ignOutputs[1]);
            bitArray.Set(17, ignOutputs[0]);
                       
            //18 - Mapa 2D (habilita arrays com carga)       
            bitArray.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            //19 - Backup Battery
            bitArray.Set(19, false);

            //20 - bank A enable                     
            bitArray.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            //23:21 - tempo de injeção modo
            BitArray injBankA = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            // Bank A mode fills 21 to 23 in the same order. Value 1 sets only bit 23, and value 6
            // (binary 110) sets 21 and 22.
            bitArray.Set(21, injBankA[2]);
            bitArray.Set(22, injBankA[1]);
            bitArray.Set(23, injBankA[0]);

            //24 - bank B enabled
            bitArray.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            //27:25 - tempo de injeção modo
            BitArray injBankB = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            // Bank B uses the bank A layout four positions higher, at 25 to 27. It reads
            // BankB_Mode, so the two banks can hold different modes.
            bitArray.Set(25, injBankB[2]);
            bitArray.Set(26, injBankB[1]);
            bitArray.Set(27, injBankB[0]);

            //28:29 - Ângulo de injeção
            BitArray injAngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            // Built from a byte rather than an int, which makes no difference to the low bits read
            // here. Convert.ToByte, however, throws OverflowException for an underlying value
            // below 0 or above 255, not outside the short range.
            bitArray.Set(28, injAngleMode[1]);
            bitArray.Set(29, injAngleMode[0]);

            //30:31
            bitArray.Set(30, false);
            // Positions 19, 30 and 31 are written as 0 whatever the configuration holds.
            bitArray.Set(31, false);

            //32 - START UP DISABLE BANK A
            bitArray.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            //33 - START UP DISABLE BANK B 
            bitArray.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            //34 - FIRST PULSE ENABLED BANK A
            bitArray.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            //35 - FIRST PULSE ENABLED BANK B
            bitArray.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            //37:36 - WHEEL CAM SENSOR COND MODE
            BitArray camConditional = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            // Two-bit byte-based field, high bit first. Underlying value 2 gives bit 36 = 1 and
            // bit 37 = 0, and value 1 gives the reverse.
            bitArray.Set(36, camConditional[1]);
            bitArray.Set(37, camConditional[0]);

            //38 - INJ CYL TRIM HIMAP ENABLE
            bitArray.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            //41:39 - WHEEL TYPE
            BitArray wheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            // Wheel type keeps only the three low bits of its byte. Value 6 (binary 110) gives bit
            // 39 = 1, bit 40 = 1 and bit 41 = 0. Values 8 and up lose their higher bits.
            bitArray.Set(39, wheelType[2]);
            bitArray.Set(40, wheelType[1]);
            bitArray.Set(41, wheelType[0]);

            //42 - HARDCUT ENABLED
            bitArray.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            //44:43 - HARDCUT MODE
            BitArray hardcutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            // Hard cut mode takes positions 43 and 44, high bit first.
            bitArray.Set(43, hardcutMode[1]);
            bitArray.Set(44, hardcutMode[0]);

            //45 - CUTOFF ENABLED
            bitArray.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            //46 - MAX TIMING ENABLED
            bitArray.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            //47 - MIN TIMING ENABLED
            bitArray.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            //48 - MSD CUT ENABLED
            bitArray.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            //50:49 - MSD CUT TYPE
            BitArray msdCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            // MSD cut type uses the same two-bit, high-bit-first layout at 49 and 50.
            bitArray.Set(49, msdCutType[1]);
            bitArray.Set(50, msdCutType[0]);

            //51 - BANK A CYLINDER TRIM ENABLED
            bitArray.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

            //52 - BANK B CYLINDER TRIM ENABLED
            bitArray.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            //53 - OUTPUT PINS ENABLED
            bitArray.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            //54:55 - DWELL MODE
            BitArray dwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            // Dwell mode fills 54 and 55, the last positions written; 56 to 63 keep their initial
            // 0.
            bitArray.Set(54, dwellMode[1]);
            bitArray.Set(55, dwellMode[0]);

            // Packing happens only after every position has been set. BitMisc.FromReverseBitArray
            // decides how the 64 bits map onto bytes and in which order, so the index choices
            // above only mean anything together with that call.
            byte[] flags_1010 = BitMisc.FromReverseBitArray(bitArray);

            // The result holds these flag bytes and nothing else.
            buffer.Add(flags_1010);

            return buffer;
        }

        #endregion

        #region INJ_ANGLE_TABLE - GET_BUFFER

        /// <summary>
        /// Writes each injection angle entry as three unsigned 16-bit values: output, bank, and
        /// angle in tenths. It then pads to INJANGLETABLECAPACITY, so the buffer size does not
        /// depend on how many entries are configured, as long as that count doesn't exceed the
        /// capacity.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Declared outside the loop so that after the foreach it still holds the last entry
            // enumerated, which the padding loop reuses. It is still null afterwards only when the
            // table is empty.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem item = null;

            // Entries are written in the order Table.Keys enumerates them. The key values
            // themselves are never written, only the items they map to.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];

                // Convert.ToUInt16 throws OverflowException for negative values or anything above
                // 65535, so an output or bank outside that range stops the whole buffer.
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is multiplied by 10, so 12.5 is written as 125. A negative angle, or
                // one whose tenfold exceeds 65535, makes the conversion throw.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            //FECHANDO BUFFER DEVIDO TAMANHO FIXO
            for (int i = Ajuste.Config.InjAngleTable.Table.Count; i < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                // The loop starts at Count, so it writes (capacity - Count) padding slots: 3
                // entries with a capacity of 8 would get 5 slots. If Count already reaches the
                // capacity, no padding is written and every configured entry stays in the buffer.
                if (item == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                // Padding slots repeat the last real entry, not zeros, unless the table is empty.
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // Uses the same scaling as the main loop, so each padding slot is identical to the
                // last real entry.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Holds max(Count, INJANGLETABLECAPACITY) entries of three values each.
            return buffer;
        }

        #endregion

        #region IGN_ANGLE_TABLE - GET_BUFFER

        /// <summary>
        /// Same scheme as InjAngleTable_GetBuffer, but with two values per entry (output and angle
        /// in tenths) and its own capacity constant, IGNANGLETABLECAPACITY.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Holds the last enumerated entry for the padding loop; null means the table had no
            // entries.
            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem item = null;

            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                // Looked up by key from the collection being enumerated, so each item matches its
                // key in Table.Keys order.
                item = Ajuste.Config.IgnAngleTable.Table[key];

                buffer.Add(Convert.ToUInt16(item.Saida));
                // An angle of 15.0 goes out as 150. Negative angles throw because the target type
                // is unsigned.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            //FECHANDO BUFFER DEVIDO TAMANHO FIXO
            for (int i = Ajuste.Config.IgnAngleTable.Table.Count; i < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                // Each padding slot is two values wide, the same as a real entry, so every slot in
                // the buffer keeps the same size.
                if (item == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                // Filler slots duplicate the final entry, or are zeros for an empty table.
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Holds max(Count, IGNANGLETABLECAPACITY) entries of two values.
            return buffer;
        }

        #endregion

        #region WHEEL_GAP_TABLE - GET_BUFFER

        /// <summary>
        /// Writes each wheel gap entry as three values: gap teeth, teeth to the next gap, and
        /// threshold in thousandths. It then fills the buffer out to WHEELGAPSETUPTABLECAPACITY
        /// entries.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Kept after the loop for padding, as in the angle tables; null only for an empty
            // table.
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem item = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];

                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is scaled by 1000, so 0.75 becomes 750. Values below 0, or whose
                // thousandfold exceeds 65535, make Convert.ToUInt16 throw.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            //FECHANDO BUFFER DEVIDO TAMANHO FIXO
            for (int i = Ajuste.Config.WheelGapTable.Table.Count; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                // Padding follows the angle tables. An empty table gives a triple of zeros per
                // slot. Otherwise each slot copies the last enumerated entry with the same
                // scaling.
                if (item == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // Holds max(Count, WHEELGAPSETUPTABLECAPACITY) entries of three values.
            return buffer;
        }

        #endregion

        #region EDITION_MODE_FLAGS - GET_BUFFER

        /// <summary>
        /// Converte as flags de modo de edição em buffer
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            // Only positions 0 to 12 of the 16-bit array are assigned below, so 13 to 15 stay 0.
            ByteArray buffer = new ByteArray();

            //PARAMETROS
            BitArray bitArray = new BitArray(16, false);

            //0 - Tabela inj edição modo
            if (Ajuste.Config.EditionModeFlags.InjTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(0, false);
            else
                bitArray.Set(0, true);

            //1 - Tabela ign edição modo
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(1, false);
            else
                bitArray.Set(1, true);

            //2 - Fast inject edição modo
            if (Ajuste.Config.EditionModeFlags.InjFastInject == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(2, false);
            else
                bitArray.Set(2, true);

            //3 - Tabela ângulo inj edição modo
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(3, false);
            else
                bitArray.Set(3, true);

            //4 - Tabela ângulo ign edição modo
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(4, false);
            else
                bitArray.Set(4, true);

            //5 - Roda dentada edição modo
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(5, false);
            else
                bitArray.Set(5, true);

            //6 - Datalogger edição modo
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(6, false);
            else
                bitArray.Set(6, true);

            //7 - Injeção pinagem modo
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bitArray.Set(7, false);
            else
                bitArray.Set(7, true);

            //8 - Ignição pinagem modo
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bitArray.Set(8, false);
            else
                bitArray.Set(8, true);

            //9 - Edição modo idle
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(9, false);
            else
                bitArray.Set(9, true);

            //10 - Lambda closed loop
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(10, false);
            else
                bitArray.Set(10, true);

            //11 - RPM targets
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(11, false);
            else
                bitArray.Set(11, true);

            //12 - Westgate
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitArray.Set(12, false);
            else
                bitArray.Set(12, true);

            // Each bit is 0 only for Simples, or for Auto on the two pin-mode bits (7 and 8). Any
            // other enum value, including one not declared in the enum, sets the bit to 1.
            byte[] flags_1012 = BitMisc.FromReverseBitArray(bitArray);

            // The buffer carries only the packed edition-mode bytes.
            buffer.Add(flags_1012);

            return buffer;
        }

        #endregion

        #region LAUNCH_CONTROL_FLAGS - GET_BUFFER

        /// <summary>
        /// Converte as flags 0x1014 em buffer
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            // All sixteen positions are assigned. Polarity is the opposite of the edition flags:
            // each mode bit is 1 only for its one named value (Avancado, AcimaCal, Roda_Traseira
            // or Automatico) and 0 for every other value.
            ByteArray buffer = new ByteArray();

            //PARAMETROS
            BitArray bitArray = new BitArray(16, false);

            //0 - Two step enabled
            bitArray.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);

            //1 - Two step enabled stop
            bitArray.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);

            //2 - TPS mode
            bitArray.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);

            //3 - Burnout enabled
            bitArray.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);

            //4 - Burnout em rpm disable
            bitArray.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);

            //5 - Three step enabled
            bitArray.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            //6 - Two step retard mode
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bitArray.Set(6, true);
            else
                bitArray.Set(6, false);

            //7 - Two step speed mode
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                bitArray.Set(7, true);
            else
                bitArray.Set(7, false);

            //8 - Speed input mode
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                bitArray.Set(8, true);
            else
                bitArray.Set(8, false);

            //9 - Three step retard mode
            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bitArray.Set(9, true);
            else
                bitArray.Set(9, false);

            //10 - Three step input mode
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                bitArray.Set(10, true);
            else
                bitArray.Set(10, false);

            //11 - Three step TPS mode
            bitArray.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            //12 - Burnout retard mode
            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bitArray.Set(12, true);
            else
                bitArray.Set(12, false);

            //14:13 - Two step launch input
            BitArray twoInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // Two-bit input mode taken from the int form, high bit at 13. Value 1 gives bit 13 = 0
            // and bit 14 = 1, and value 2 gives the reverse.
            bitArray.Set(13, twoInputMode[1]);
            bitArray.Set(14, twoInputMode[0]);

            //15 - Two step lock time
            bitArray.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // Packs all sixteen launch-control bits at once, after bit 15 is set.
            byte[] flags_1014 = BitMisc.FromReverseBitArray(bitArray);

            buffer.Add(flags_1014);

            return buffer;
        }

        #endregion

        #region THROTTLE_ETC_FLAGS - GET_BUFFER

        /// <summary>
        /// Converte as flags 0x1004 em buffer
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            // Only positions 0 to 19 of the 32-bit array are assigned, so 20 to 31 stay 0.
            ByteArray buffer = new ByteArray();

            //PARAMETROS
            BitArray bitArray = new BitArray(32, false);

            //1:0 - TPS Type
            BitArray tpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            // TPS type takes two bits, with the value's bit 1 at position 0. Value 3 sets both
            // bits and value 1 sets only position 1.
            bitArray.Set(0, tpsType[1]);
            bitArray.Set(1, tpsType[0]);

            //4:2 - THROTTLE SPEED - TEMPO DE RESPOSTA
            BitArray throttleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            // Throttle speed is three bits. Value 5 (binary 101) sets positions 2 and 4 and leaves
            // 3 clear.
            bitArray.Set(2, throttleSpeed[2]);
            bitArray.Set(3, throttleSpeed[1]);
            bitArray.Set(4, throttleSpeed[0]);

            //6:5 - MODO - PEDAL
            BitArray pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            // Pedal mode takes positions 5 and 6, high bit first. Position 7 after it is a plain
            // boolean.
            bitArray.Set(5, pedalMode[1]);
            bitArray.Set(6, pedalMode[0]);

            //PEDAL - CALIBRADO
            bitArray.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            //9:8 - TIPO - PEDAL
            BitArray pedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            // Pedal type takes 8 and 9, again keeping only the two low bits of the value.
            bitArray.Set(8, pedalType[1]);
            bitArray.Set(9, pedalType[0]);

            //12:10 - Throttle 1 type
            BitArray throttle_1_type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            // Throttle 1 type sits at 10 to 12. Throttle 2 type uses the same layout further up,
            // at 17 to 19, after the four boolean flags in between.
            bitArray.Set(10, throttle_1_type[2]);
            bitArray.Set(11, throttle_1_type[1]);
            bitArray.Set(12, throttle_1_type[0]);

            //13 - Throttle 1 calibrado
            bitArray.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            //14 - Throttle 2 calibrado
            bitArray.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            //15 - Motor 1 Wire Invert
            bitArray.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            //16 - Motor 2 Wire Invert
            bitArray.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            //19:17 - Throttle 2 type
            BitArray throttle_2_type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bitArray.Set(17, throttle_2_type[2]);
            bitArray.Set(18, throttle_2_type[1]);
            bitArray.Set(19, throttle_2_type[0]);

            // Packing covers the full 32-bit array, including the zero positions above 19.
            byte[] flags_1004 = BitMisc.FromReverseBitArray(bitArray);

            buffer.Add(flags_1004);

            return buffer;
        }

        #endregion

        #region IDLE_FLAGS - GET_BUFFER

        /// <summary>
        /// Converte as flags 0x1016 em buffer
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            // Positions 0 to 11 are assigned, so 12 to 15 stay 0.
            ByteArray buffer = new ByteArray();

            //PARAMETROS
            BitArray bitArray = new BitArray(16, false);

            //IDLE LIGADO
            bitArray.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            //3:1 - ACTUATOR TYPE
            BitArray actType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            // Actuator type is three bits. Value 2 (binary 010) sets only position 2.
            bitArray.Set(1, actType[2]);
            bitArray.Set(2, actType[1]);
            bitArray.Set(3, actType[0]);

            //AUTOMATIC ACTUATOR TUNE
            bitArray.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            //7:5 - STEP MOTOR TYPE
            BitArray stepType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            // Step motor type at 5 to 7 follows the same rule. Value 1 sets only position 7.
            bitArray.Set(5, stepType[2]);
            bitArray.Set(6, stepType[1]);
            bitArray.Set(7, stepType[0]);

            //OPEN TPS
            bitArray.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);

            //IDLE WITH CORRECTION: ELETRO 1
            bitArray.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);

            //IDLE WITH CORRECTION: ELETRO 2
            bitArray.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            //IDLE WITH CORRECTION: AC
            bitArray.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            // Packs the idle bits once they are all set.
            byte[] flags_1016 = BitMisc.FromReverseBitArray(bitArray);

            buffer.Add(flags_1016);

            return buffer;
        }

        #endregion

        #region AUX_OUT_FLAGS - GET_BUFFER

        /// <summary>
        /// Converte as flags 0x1018 em buffer
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            // Every one of the 64 positions is assigned below, so unlike the engine flags no
            // position is left 0 by omission.
            ByteArray buffer = new ByteArray();

            //PARAMETROS
            BitArray bitArray = new BitArray(64, false);

            //1:0 - METODO 1 - ELETRO 1
            BitArray ec1_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            // Two-bit mode, high bit first. The same pattern repeats for EletroMode_2 at 4 and 5,
            // fuel pump mode at 8 and 9, and AC actuation at 11 and 12.
            bitArray.Set(0, ec1_Mode[1]);
            bitArray.Set(1, ec1_Mode[0]);

            //2 -  METODO 1 - ELETRO 1 - AC ON
            bitArray.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);

            //3 -  METODO 1 - ELETRO 1 - TEMP ON
            bitArray.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            //5:4 - METODO 2 - ELETRO 2
            BitArray ec2_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bitArray.Set(4, ec2_Mode[1]);
            bitArray.Set(5, ec2_Mode[0]);

            //6 -  METODO 2 - ELETRO 2 - AC ON
            bitArray.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);

            //7 -  METODO 2 - ELETRO 2 - TEMP ON
            bitArray.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            //9:8 - MODO FUEL PUMP
            BitArray fmpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bitArray.Set(8, fmpMode[1]);
            bitArray.Set(9, fmpMode[0]);

            //SHIFT OUTPUT ON
            bitArray.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            //12:11 - TIPO ATUAÇÃO
            BitArray acActuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bitArray.Set(11, acActuation[1]);
            bitArray.Set(12, acActuation[0]);

            //AC Desligar abaixo de
            bitArray.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);

            //AC Desligar acima de
            bitArray.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);

            //AC desligar TPS%
            bitArray.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            //VTEC acionar abaixo de
            bitArray.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);

            //VTEC acionar acima de
            bitArray.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            //20:18 - modo BOOST
            BitArray boostMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            // Boost mode is three bits: value 4 sets only position 18. Bit 22 further on is 1 only
            // when the boost output signal is Invertida.
            bitArray.Set(18, boostMode[2]);
            bitArray.Set(19, boostMode[1]);
            bitArray.Set(20, boostMode[0]);

            //BOOST SAIDA PROGRESSIVA
            bitArray.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            //BOOST SINAL DE SAIDA INVERTIDO
            bitArray.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            //LAUNCH CONTROL LIMITADOR
            bitArray.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            //LAUNCH CONTROL LIMITADOR POR VELOCIDADE
            bitArray.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            //27:25 - MODO NITRO
            BitArray nitroMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            // Nitro mode uses the same three-bit layout at 25 to 27. Bit 29 below is likewise 1
            // only for Invertida.
            bitArray.Set(25, nitroMode[2]);
            bitArray.Set(26, nitroMode[1]);
            bitArray.Set(27, nitroMode[0]);

            //NITRO SAIDA PROGRESSIVA
            bitArray.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            //NITRO SINAL DE SAIDA INVERTIDO
            bitArray.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            //NITRO TEMP
            bitArray.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);

            //MAP OUT
            bitArray.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            //AUX OUT ACIONAR NO START UP
            bitArray.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);

            //AUX OUT ACIONAR POR TEMPERATURA
            bitArray.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);

            //AUX OUT ACIONAR POR RPM
            bitArray.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            //BOOST INCREASE BUTTON ON
            bitArray.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            //ADJUSTABLE TIME-BASED RETARD CONTROL
            bitArray.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);

            //TIME-BASED ENRICHMENT
            bitArray.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            //GEAR BASED TIMING RETARD ENABLE
            bitArray.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);

            //GEAR CHANGE RETARD ENABLE
            bitArray.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            //GEAR DETECTION MODE
            BitArray gearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            // Gear detection mode sits at 40 to 42. Bits of the value above the third are dropped,
            // so value 9 is written as 1.
            bitArray.Set(40, gearDetectionMode[2]);
            bitArray.Set(41, gearDetectionMode[1]);
            bitArray.Set(42, gearDetectionMode[0]);

            //CRANK SHAFT TIME-BASED TIMING RETARD ENABLE
            bitArray.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);

            //DRIVE_SHAFT_TIME_BASED_RETARD_EN
            bitArray.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);

            //DRIVE_SHAFT_TIME_BASED_REV_LIMITER_EN
            bitArray.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            //DRIVE_SHAFT_TIME_BASED_RETARD_MODE
            BitArray driveShaftRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            // Drive shaft retard mode takes 46 and 47, high bit first. Only the two low bits of
            // the value survive.
            bitArray.Set(46, driveShaftRetardMode[1]);
            bitArray.Set(47, driveShaftRetardMode[0]);

            //DRIVE_SHAFT_TIME_BASED_REV_LIMITER_MODE
            BitArray driveShaftRevMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            // Drive shaft rev limiter mode uses the same layout at 48 and 49.
            bitArray.Set(48, driveShaftRevMode[1]);
            bitArray.Set(49, driveShaftRevMode[0]);

            //GEAR_BASED_ENRICH_EN
            bitArray.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);

            //GEAR_DETECTION_EN
            bitArray.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            //GEAR_CHANGE_OUT_MODE
            bitArray.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            //GEAR_CHANGE_OUT_FIRST_CHANGE_TIME_EN
            bitArray.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);

            //GEAR_CHANGE_RETARD_USE_TPS
            bitArray.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            //LAMBDA_CLOSED_LOOP_EN
            bitArray.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);

            //LAMBDA_CLOSED_LOOP_RPMINF_EN
            bitArray.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);

            //LAMBDA_CLOSED_LOOP_RPMSUP_EN
            bitArray.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            //SHIFT ALERT ENABLED
            bitArray.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            //SHIFT_ALERT_MODE
            bitArray.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            //SHIFT_ALET_DISPLAY_EN
            bitArray.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);

            //SHIFT_ALET_OUTPUT_EN
            bitArray.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);

            //LAMBDA_CLOSED_LOOP_ON_CUT_EN
            bitArray.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            //GEAR_DETECTION_PULSE_MODE
            bitArray.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // All 64 bits are packed once bit 63 is set. Bit 63 is 1 for Subida, which is the
            // opposite of the edge bits in the engine flags, where Subida gives 0.
            byte[] flags_1020 = BitMisc.FromReverseBitArray(bitArray);

            buffer.Add(flags_1020);

            return buffer;
        }

        #endregion

        #region ALERTA_FLAGS - GET_BUFFER

        /// <summary>
        /// Converte as flags 0x1024 em buffer
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            // The layout is: enabled-flag bytes, action-flag bytes, eleven signed 16-bit
            // thresholds, then a trailing zero, in the order of the calls below.
            ByteArray buffer = new ByteArray();

            // AlertEnabledFlags_GetBuffer builds its own ByteArray, added here as the first block.
            // Its length sets where the later fields start.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            // AlertActionsFlags_GetBuffer's output comes directly after, and its length shifts
            // every threshold that follows.
            buffer.Add(AlertActionsFlags_GetBuffer());
            // RPM is written unscaled, so it must fall within -32768 to 32767 or Convert.ToInt16
            // throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 sends tenths, so 12.5 becomes 125. Convert.ToInt16 on a double
            // rounds to the nearest integer (halves to even), which absorbs the small error from
            // dividing by 0.1 in floating point.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressure goes out in thousandths: 3.5 becomes 3500. Anything above 32.767 overflows
            // the short and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // The RPM half of the minimum oil pressure pair, written unscaled like ExcessRPM.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            // MAP pressure uses the same thousandths scaling, as do the oil and fuel pressures
            // that follow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature goes out in tenths: 105.3 becomes 1053. The short range caps it at
            // 3276.7 and rejects anything below -3276.8.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));

            // Both values of the differential fuel pressure pair use thousandths, so an error of
            // 0.2 is written as 200.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));

            // A zero short closes the block after the eleven thresholds.
            buffer.Add(Convert.ToInt16(0));

            return buffer;
        }

        #endregion

        #region ALERTA_ENABLED_FLAGS - GET_BUFFER

        /// <summary>
        /// Converte as flags 0x1026 em buffer
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            // SIZE_BITS must be at least 13, since indexes 0 to 12 are set below; a smaller size
            // makes BitArray.Set throw ArgumentOutOfRangeException. Any positions from 13 up to
            // SIZE_BITS - 1 stay 0.
            ByteArray buffer = new ByteArray();

            //PARAMETROS
            BitArray bitArray = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            //ExcessRPM
            bitArray.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);

            //InjectionOpen
            bitArray.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);

            //MinOilPressRPM
            bitArray.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);

            //ExcessMAP
            bitArray.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);

            //HighOilPress
            bitArray.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);

            //LowOilPress
            bitArray.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);

            //LowFuelPress
            bitArray.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);

            //HighEngineTemp
            bitArray.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);

            //DiferentialFuelPress
            bitArray.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);

            //InjectorsFail
            bitArray.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);

            //EGT_HI
            bitArray.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);

            //EGT_LO
            bitArray.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);

            //MF_Limit
            bitArray.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // Each alert maps to one bit, from ExcessRPM at 0 to MF_Limit at 12. The bits are
            // packed together here, and the resulting byte count depends on SIZE_BITS.
            byte[] flags_1026 = BitMisc.FromReverseBitArray(bitArray);

            // AlertasFlags_GetBuffer embeds this buffer as its first block.
            buffer.Add(flags_1026);

            return buffer;
        }

        #endregion
    }
}
