/*
 * Converts the settings in Ajuste.Config into the fixed binary layout for version 155, where each
 * private _GetBuffer method reads one group of settings and returns a new ByteArray. Flag groups
 * are packed into a BitArray of 16, 32 or 64 positions, with multi-bit enum fields written most
 * significant bit first, and the array goes through BitMisc.FromReverseBitArray before being
 * appended. Table groups write one record per entry as 16-bit values, scaling fractional fields to
 * integers, and then pad to the table's fixed capacity. The methods share no state beyond reading
 * Ajuste, and none of them needs another to run first.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using Engine = FTManager_Bll.FTAdjust.Configuration.Engine;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    //
    // Atualiza o ajuste para a versão 155
    //
    public partial class Converter_155 : IConverter
    {

        //
        // Engine flags
        //
        private ByteArray EngineFlags_GetBuffer()
        {
            // The buffer is local and new on every call, so repeated calls do not accumulate data;
            // the result depends only on Ajuste.Config.EngineFlags at the moment of the call.
            ByteArray bytesResult = new ByteArray();
            // All 64 positions start false, and positions 0 to 62 are each assigned below.
            // Position 63 is never touched, so it always goes out false.
            BitArray EngineFlags = new BitArray(64, false);

            // 0..3 -- ENGINE TYPE / MAIN MAP / TPS IDLE MAP / FAST MAP
            if ((Ajuste.Config.EngineFlags.EngineType) == Engine.EngineFlagsType.EngineTypeEnum.Pistao) EngineFlags.Set(0, false); else EngineFlags.Set(0, true);
            // Two-state settings follow one rule: the named enum value gives false and every other
            // value gives true. If an enum gained a third member, it would encode the same as the
            // second.
            if ((Ajuste.Config.EngineFlags.MainMap) == Engine.EngineFlagsType.MainMapEnum.TPS) EngineFlags.Set(1, false); else EngineFlags.Set(1, true);
            // Enabled is the false case here, so a set bit 2 means the idle map is anything other
            // than Enabled.
            if ((Ajuste.Config.EngineFlags.TpsIdleMap) == Engine.EngineFlagsType.TpsIdleMapEnum.Enabled) EngineFlags.Set(2, false); else EngineFlags.Set(2, true);
            // FastMap TPS gives false and any other FastMap value gives true.
            if ((Ajuste.Config.EngineFlags.FastMap) == Engine.EngineFlagsType.FastMapEnum.TPS) EngineFlags.Set(3, false); else EngineFlags.Set(3, true);

            // 4..5 -- WHEEL SENSOR
            BitArray WheelSensor_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // new BitArray(int[]) stores bit i of the integer at index i, least significant first,
            // and Convert.ToInt16 takes the enum's numeric value. The field is then copied in
            // reverse order, so WheelSensor value 2 (binary 10) sets position 4 true and position
            // 5 false.
            EngineFlags.Set(4, WheelSensor_BitArray[1]);
            // Only the two lowest bits are copied. A WheelSensor value of 4 would encode as 00,
            // the same as 0.
            EngineFlags.Set(5, WheelSensor_BitArray[0]);

            // 6 -- WHEEL SENSOR EDGE
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida) EngineFlags.Set(6, false); else EngineFlags.Set(6, true);

            // 7..9 -- CAM SENSOR
            BitArray CamSensor_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // CamSensor fills positions 7 to 9, most significant bit first. Value 5 (binary 101)
            // gives 7 true, 8 false and 9 true, and Convert.ToInt16 throws OverflowException if
            // the enum's value is outside the short range.
            EngineFlags.Set(7, CamSensor_BitArray[2]);
            EngineFlags.Set(8, CamSensor_BitArray[1]);
            EngineFlags.Set(9, CamSensor_BitArray[0]);

            // 10
            if (Ajuste.Config.EngineFlags.CamSensorEdge == Engine.EngineFlagsType.CamSensorEdgeEnum.Subida) EngineFlags.Set(10, false); else EngineFlags.Set(10, true);

            // 11 -- IGNITION ENABLED
            EngineFlags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            // 12 -- WASTED SPARK
            if (Ajuste.Config.EngineFlags.WastedSpark == Engine.EngineFlagsType.WastedSparkEnum.Normal) EngineFlags.Set(12, false); else EngineFlags.Set(12, true);

            // 13 -- COIL
            if (Ajuste.Config.EngineFlags.Coil == Engine.EngineFlagsType.CoilEnum.Single) EngineFlags.Set(13, false); else EngineFlags.Set(13, true);

            // 14 -- DISTRIBUTOR            
            EngineFlags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // 15..17 -- IGN OUTPUT EDGE
            BitArray IgnOutputEdge_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            // IgnOutputEdge uses the same three-bit pattern at positions 15 to 17. Value 3 (binary
            // 011) gives 15 false, 16 true and 17 true.
            EngineFlags.Set(15, IgnOutputEdge_BitArray[2]);
            EngineFlags.Set(16, IgnOutputEdge_BitArray[1]);
            EngineFlags.Set(17, IgnOutputEdge_BitArray[0]);

            // 18
            EngineFlags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            // 19
            EngineFlags.Set(19, true);

            // 20 -- ACTUATOR BANK A ENABLED
            EngineFlags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // 21..23 -- ACTUATOR BANK A MODE
            BitArray ActuatorBankAMode_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            // Bank A mode fills positions 21 to 23 with the most significant of its three low bits
            // first, directly after its enable flag at 20.
            EngineFlags.Set(21, ActuatorBankAMode_BitArray[2]);
            EngineFlags.Set(22, ActuatorBankAMode_BitArray[1]);
            EngineFlags.Set(23, ActuatorBankAMode_BitArray[0]);

            // 24 -- ACTUATOR BANK B ENABLED
            EngineFlags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            // 25..27 -- ACTUATOR BANK B MODE
            BitArray ActuatorBankBMode_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            // Bank B mirrors bank A four positions higher: enable at 24, mode at 25 to 27.
            EngineFlags.Set(25, ActuatorBankBMode_BitArray[2]);
            EngineFlags.Set(26, ActuatorBankBMode_BitArray[1]);
            EngineFlags.Set(27, ActuatorBankBMode_BitArray[0]);

            // 28..29 -- ANGLE MODE
            BitArray AngleMode_BitArray = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            // The byte[] overload gives an 8-position BitArray, with index 0 as the least
            // significant bit, and Convert.ToByte throws OverflowException outside 0 to 255.
            // AngleMode 1 gives 28 false and 29 true.
            EngineFlags.Set(28, AngleMode_BitArray[1]);
            EngineFlags.Set(29, AngleMode_BitArray[0]);

            // 30
            EngineFlags.Set(30, false);

            // 31
            EngineFlags.Set(31, false);

            // 32
            EngineFlags.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            // 33
            EngineFlags.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            // 34
            EngineFlags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            // 35
            EngineFlags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // 36..37 -- WHEEL/CAM CONDITION
            BitArray WheelCamSenCondMode_BitArray = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            // WheelCamSensorCondMode takes two bits at 36 and 37, high bit first. Value 2 gives 36
            // true and 37 false.
            EngineFlags.Set(36, WheelCamSenCondMode_BitArray[1]);
            EngineFlags.Set(37, WheelCamSenCondMode_BitArray[0]);

            // 38
            EngineFlags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // 39..41 -- WHEEL TYPE
            BitArray WheelType_BitArray = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            // WheelType spans positions 39 to 41. Value 6 (binary 110) gives 39 true, 40 true and
            // 41 false, and values above 7 lose their higher bits.
            EngineFlags.Set(39, WheelType_BitArray[2]);
            EngineFlags.Set(40, WheelType_BitArray[1]);
            EngineFlags.Set(41, WheelType_BitArray[0]);

            // 42
            EngineFlags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // 43..44 -- HARD CUT MODE
            BitArray HardCutMode_BitArray = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            // HardCutMode takes positions 43 and 44, high bit first, next to its enable flag at
            // 42.
            EngineFlags.Set(43, HardCutMode_BitArray[1]);
            EngineFlags.Set(44, HardCutMode_BitArray[0]);

            // 45
            EngineFlags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            // 46
            EngineFlags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            // 47
            EngineFlags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            // 48
            EngineFlags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // 49..50 -- MSD CUT MODE
            BitArray MSDCutMode_BitArray = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            // MSDCutType takes positions 49 and 50, high bit first, after MSDCut_Enabled at 48.
            EngineFlags.Set(49, MSDCutMode_BitArray[1]);
            EngineFlags.Set(50, MSDCutMode_BitArray[0]);

            // Positions 51 to 53 are plain booleans copied as they are, without any enum
            // comparison.
            EngineFlags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

            EngineFlags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            EngineFlags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // 54..55 -- DWELL_MODE
            BitArray DwellMode_BitArray = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            // DwellMode value 3 (binary 11) sets both 54 and 55, and value 1 sets only 55.
            EngineFlags.Set(54, DwellMode_BitArray[1]);
            EngineFlags.Set(55, DwellMode_BitArray[0]);

            // Positions 56 to 59 are direct boolean copies, in the order bank A map trim, bank B
            // map trim, VeldeNixBus, VeldeNix_EN.
            EngineFlags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);

            EngineFlags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            EngineFlags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);

            EngineFlags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // 60..61 -- HARDCUT_VALUE_MODE
            BitArray HardCutValue_BitArray = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            // HardCut_ValueMode takes positions 60 and 61, high bit first.
            EngineFlags.Set(60, HardCutValue_BitArray[1]);
            EngineFlags.Set(61, HardCutValue_BitArray[0]);

            // Position 62 is the last one assigned. The loop-free layout leaves 63 at its initial
            // false.
            EngineFlags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // The finished bit array is handed to BitMisc.FromReverseBitArray, and that result is
            // the only content appended, so all the position numbers above are positions in the
            // array it receives.
            bytesResult.Add(BitMisc.FromReverseBitArray(EngineFlags));

            // The returned buffer holds just the single converted flags value.
            return bytesResult;
        }

        //
        // Tabela de angulos de injeção
        //
        private ByteArray InjAngleTable_GetBuffer()
        {
            // Each table entry is written as three 16-bit values (Saida, Bancada, Angulo in
            // tenths), and the table is then padded to InjectionAngleTable.INJANGLETABLECAPACITY
            // entries.
            ByteArray buffer = new ByteArray();
            // Declared outside the loop so that, once the loop ends, it holds the last entry
            // enumerated for the padding step. It stays null only when the table is empty.
            InjectionAngleItem itemAngulo = null;

            // Adiciona os itens da tabela
            foreach (int iCount in this.Ajuste.Config.InjAngleTable.Table.Keys)
            {
                // Entries are written in the order that Table.Keys yields the keys, not sorted by
                // key value.
                itemAngulo = this.Ajuste.Config.InjAngleTable.Table[iCount];

                // Convert.ToUInt16 throws OverflowException for a negative value or one above
                // 65535, so an out-of-range field stops the whole conversion.
                buffer.Add(Convert.ToUInt16(itemAngulo.Saida));
                buffer.Add(Convert.ToUInt16(itemAngulo.Bancada));
                // Angulo is stored in tenths, and Convert rounds to the nearest integer rather
                // than truncating: 45.5 becomes 455 and 12.34 becomes 123. Any angle that scales
                // above 65535 or below 0 throws.
                buffer.Add(Convert.ToUInt16(itemAngulo.Angulo * 10));
            }

            // Completa os itens vazios
            for (int iCount = 0; iCount < InjectionAngleTable.INJANGLETABLECAPACITY - this.Ajuste.Config.InjAngleTable.Table.Count; iCount++)
            {
                // Padding runs capacity minus Count times. With 3 entries in a table of capacity
                // N, it adds N minus 3 records, and each record repeats the last real entry
                // instead of zeros; zeros are written only when the table is empty. When Count is
                // at or above capacity, the loop does not run and nothing is trimmed.
                buffer.Add(itemAngulo != null ? Convert.ToUInt16(itemAngulo.Saida) : (ushort)0);
                buffer.Add(itemAngulo != null ? Convert.ToUInt16(itemAngulo.Bancada) : (ushort)0);
                buffer.Add(itemAngulo != null ? Convert.ToUInt16(itemAngulo.Angulo * 10) : (ushort)0);
            }

            // Retorna os dados
            return buffer;
        }

        //
        // Tabela de angulos de ignição
        //
        private ByteArray IgnAngleTable_GetBuffer()
        {
            // Each ignition entry is a pair of 16-bit values, output (Saida) then angle in tenths,
            // padded to IgnitionAngleTable.IGNANGLETABLECAPACITY pairs.
            ByteArray buffer = new ByteArray();
            // After the loop this holds the last enumerated entry, which is copied into every
            // padding slot. It is null, and the padding is zero, only when the table is empty.
            IgnitionAngleItem itemAngulo = null;

            // Adiciona os itens da tabela
            foreach (int iCount in this.Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                // Entries follow the enumeration order of Table.Keys.
                itemAngulo = this.Ajuste.Config.IgnAngleTable.Table[iCount];

                buffer.Add(Convert.ToUInt16(itemAngulo.Saida));
                // The angle is scaled by ten and rounded: 10.0 becomes 100 and 7.25 becomes 72 or
                // 73 depending on floating-point error. A negative angle makes Convert.ToUInt16
                // throw.
                buffer.Add(Convert.ToUInt16(itemAngulo.Angulo * 10));
            }

            // Completa os itens vazios
            for (int iCount = 0; iCount < IgnitionAngleTable.IGNANGLETABLECAPACITY - this.Ajuste.Config.IgnAngleTable.Table.Count; iCount++)
            {
                // The padding count is capacity minus Count, so an overfull table writes all its
                // pairs and adds none.
                buffer.Add(itemAngulo != null ? Convert.ToUInt16(itemAngulo.Saida) : (ushort)0);
                buffer.Add(itemAngulo != null ? Convert.ToUInt16(itemAngulo.Angulo * 10) : (ushort)0);
            }

            // Retorna os dados
            return buffer;
        }

        //
        // Tabela de falhas da roda fônica
        //
        private ByteArray WheelGapTable_GetBuffer()
        {
            // Each wheel gap entry is three 16-bit values, gap teeth, teeth to the next gap and
            // threshold in thousandths, padded to WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY
            // records.
            ByteArray buffer = new ByteArray();
            // This keeps the last entry seen after the loop, which is the template for padding, or
            // null for an empty table.
            WheelGapSetupItem itemGap = null;

            // Adiciona os itens da tabela
            foreach (int iCount in this.Ajuste.Config.WheelGapTable.Table.Keys)
            {
                // Entries are emitted in the enumeration order of Table.Keys.
                itemGap = this.Ajuste.Config.WheelGapTable.Table[iCount];

                buffer.Add(Convert.ToUInt16(itemGap.GapTeeth));
                buffer.Add(Convert.ToUInt16(itemGap.TeethNextGap));
                // The threshold is stored in thousandths and rounded: 0.5 becomes 500 and 1.25
                // becomes 1250. A threshold above 65.535 or below zero makes Convert.ToUInt16
                // throw.
                buffer.Add(Convert.ToUInt16(itemGap.Threshold * 1000));
            }

            // Completa os itens vazios
            for (int iCount = 0; iCount < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - this.Ajuste.Config.WheelGapTable.Table.Count; iCount++)
            {
                // Padding repeats the last real gap record, capacity minus Count times, or writes
                // zeros when no entry exists.
                buffer.Add(itemGap != null ? Convert.ToUInt16(itemGap.GapTeeth) : (ushort)0);
                buffer.Add(itemGap != null ? Convert.ToUInt16(itemGap.TeethNextGap) : (ushort)0);
                buffer.Add(itemGap != null ? Convert.ToUInt16(itemGap.Threshold * 1000) : (ushort)0);
            }

            // Retorna os dados
            return buffer;
        }

        //
        // Flags de modo de edição
        //
        private ByteArray EditionModeFlags_GetBuffer()
        {
            // Only positions 0 to 13 are assigned below, so positions 14 and 15 of this 16-bit
            // array always go out false.
            ByteArray bytesResult = new ByteArray();
            // Every position follows one rule: Simples (or Auto for the two pin-mode fields) gives
            // false and any other value gives true.
            BitArray EditionModeFlags = new BitArray(16, false);

            // 0
            if (Ajuste.Config.EditionModeFlags.InjTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(0, false); else EditionModeFlags.Set(0, true);
            // 1
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(1, false); else EditionModeFlags.Set(1, true);
            // 2
            if (Ajuste.Config.EditionModeFlags.InjFastInject == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(2, false); else EditionModeFlags.Set(2, true);
            // 3
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(3, false); else EditionModeFlags.Set(3, true);
            // 4
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(4, false); else EditionModeFlags.Set(4, true);
            // 5
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(5, false); else EditionModeFlags.Set(5, true);
            // 6
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(6, false); else EditionModeFlags.Set(6, true);
            // 7
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto) EditionModeFlags.Set(7, false); else EditionModeFlags.Set(7, true);
            // 8
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto) EditionModeFlags.Set(8, false); else EditionModeFlags.Set(8, true);
            // 9
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(9, false); else EditionModeFlags.Set(9, true);
            // 10
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(10, false); else EditionModeFlags.Set(10, true);
            // 11
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(11, false); else EditionModeFlags.Set(11, true);
            // 12
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(12, false); else EditionModeFlags.Set(12, true);
            // 13
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) EditionModeFlags.Set(13, false); else EditionModeFlags.Set(13, true);

            // As with the engine flags, the bit array passes through BitMisc.FromReverseBitArray
            // and that one result is the method's entire output.
            bytesResult.Add(BitMisc.FromReverseBitArray(EditionModeFlags));

            return bytesResult;
        }

        // Launch Control
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            // The 16 positions match the FLAG[1010] masks listed below, one position per mask bit,
            // with TWOSTEP_INPUT_MODE (0x6000) taking positions 13 and 14.
            ByteArray bytesResult = new ByteArray();
            // All 16 positions are assigned below, so no position keeps its initial false by
            // default.
            BitArray LaunchControlFlags = new BitArray(16, false);

            // FLAG[1010] - Confirm
            //           0x00000001 -- TWOSTEP_ENABLED
            //           0x00000002 -- TWOSTEP_ENABLED_ON_STOP
            //           0x00000004 -- TWOSTEP_USE_TPS
            //           0x00000008 -- BURNOUT_ENABLED
            //           0x00000010 -- BURNOUT_RPM_DISABLE
            //           0x00000020 -- THREESTEP_ENABLED
            //           0x00000040 -- TWOSTEP_RETARD_ADVANCED_MODE
            //           0x00000080 -- TW0_SENSOR_REFERENCE
            //           0x00000100 -- TWOSTEP_SPEED_REFERENCE
            //           0x00000200 -- THREESTEP_RETARD_ADVANCED_MODE
            //           0x00000400 -- THREESTEP_INPUT_MODE
            //           0x00000800 -- THREESTEP_USE_TPS
            //           0x00001000 -- BURNOUT_RETARD_ADVANCED_MODE
            //           0x00006000 -- TWOSTEP_INPUT_MODE
            //           0x00008000 -- TWOSTEP_LOCK_TIME_EN

            LaunchControlFlags.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            // Positions 0 to 5 and 11 are direct boolean copies.
            LaunchControlFlags.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            LaunchControlFlags.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            LaunchControlFlags.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            LaunchControlFlags.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            LaunchControlFlags.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // An enum comparison sets the bit only for the named value. Here Avancado gives true
            // and every other retard mode gives false.
            LaunchControlFlags.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // This is true only when TwoSensorRef is AcimaCal.
            LaunchControlFlags.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            // This is true only for Roda_Traseira; any other speed reference gives false.
            LaunchControlFlags.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            LaunchControlFlags.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // This is true only when the three-step input mode is Automatico.
            LaunchControlFlags.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            LaunchControlFlags.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            // The burnout retard mode bit follows the same rule as positions 6 and 9: set only for
            // Avancado.
            LaunchControlFlags.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            // TwoStepInputMode contributes its two low bits, high bit at 13: value 1 gives 13
            // false and 14 true, value 3 sets both, and higher bits are dropped.
            BitArray TwoInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            LaunchControlFlags.Set(13, TwoInputMode[1]);
            LaunchControlFlags.Set(14, TwoInputMode[0]);
            // Position 15 is the top bit of this 16-bit group, matching mask 0x8000.
            LaunchControlFlags.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // The output is the single helper-converted value built from all 16 positions.
            bytesResult.Add(BitMisc.FromReverseBitArray(LaunchControlFlags));

            return bytesResult;
        }

        // ThrottleEtcFlags
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            // The array is 32 positions wide, but only positions 0 to 19 are assigned, so 20 to 31
            // always go out false.
            ByteArray bytesResult = new ByteArray();
            // The FLAG[1012] masks below place each field where the Set calls put it, for example
            // PEDAL_TYPE 0x300 at positions 8 and 9.
            BitArray ThrottleEtcFlags = new BitArray(32, false);

            // FLAG[1012] - Confirm
            /*            
            0x00000003 - TPS_TYPE (2 BITS)
            0x0000001C - TPS_SPEED (3 BITS)
            0x00000060 - PEDAL_MODE (2 BITS)
            0x00000080 - PEDAL_CALIBRATED (1 BIT)
            0x00000300 - PEDAL_TYPE (2 BITS)
            0x00001C00 - THROTTLE_1_TYPE(3 BITS)
            0x00002000 - THROTTLE_1_CALIBRATED(1 BIT)
            0x00004000 - THROTTLE_2_CALIBRATED(1 BIT)
            0x00008000 - MOTOR_1_WIRE_INVERTED(1 BIT)
            0x00010000 - MOTOR_2_WIRE_INVERTED(1 BIT)
            0x000E0000 - THROTTLE_2_TYPE(3 BITS)                
            */
            //  TPS_TYPE = 2 Bits
            BitArray thrSensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            // TpsType value 2 (binary 10) gives position 0 true and position 1 false; the trailing
            // comments name the source bit being copied.
            ThrottleEtcFlags.Set(0, thrSensorType[1]);   // Bit 0-1
            ThrottleEtcFlags.Set(1, thrSensorType[0]);   // Bit 0-0

            //  THROTTLE_SPEED = 3 Bits
            BitArray throttleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            // ThrottleSpeed fills positions 2 to 4, high bit first. Value 4 sets only position 2.
            ThrottleEtcFlags.Set(2, throttleSpeed[2]);   // Bit 0-2
            ThrottleEtcFlags.Set(3, throttleSpeed[1]);   // Bit 0-1
            ThrottleEtcFlags.Set(4, throttleSpeed[0]);   // Bit 0-0

            //  ACCEL_PEDAL_MODE = 2 Bits
            BitArray pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            // PedalMode takes positions 5 and 6, matching mask 0x60.
            ThrottleEtcFlags.Set(5, pedalMode[1]);   // Bit 0-1
            ThrottleEtcFlags.Set(6, pedalMode[0]);   // Bit 0-0

            //  ACCEL_PEDAL_CALIBRATED = 1 Bits
            ThrottleEtcFlags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            // PEDAL_TYPE = 2 Bits
            BitArray pedalSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            // PedalType takes positions 8 and 9, directly after the single-bit PedalCalibrated at
            // 7.
            ThrottleEtcFlags.Set(8, pedalSensor[1]);   // Bit 0-1
            ThrottleEtcFlags.Set(9, pedalSensor[0]);   // Bit 0-0

            // THROTTLE_1_TYPE = 3 Bits
            BitArray throttle1Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            // Throttle_1_Type takes positions 10 to 12. Value 3 (binary 011) gives 10 false, 11
            // true and 12 true.
            ThrottleEtcFlags.Set(10, throttle1Type[2]);   // Bit 0-2
            ThrottleEtcFlags.Set(11, throttle1Type[1]);   // Bit 0-1
            ThrottleEtcFlags.Set(12, throttle1Type[0]);   // Bit 0-0

            // THROTTLE_1_CALIBRATED = 1 Bits
            ThrottleEtcFlags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            // THROTTLE_2_CALIBRATED = 1 Bits
            ThrottleEtcFlags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            // MOTOR 1 WIRE INVERTED
            ThrottleEtcFlags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            // MOTOR 2 WIRE INVERTED
            ThrottleEtcFlags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            // THROTTLE_2_TYPE = 3 Bits
            BitArray throttle2Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            // Throttle_2_Type takes the last three assigned positions, 17 to 19, matching mask
            // 0xE0000.
            ThrottleEtcFlags.Set(17, throttle2Type[2]);   // Bit 0-2
            ThrottleEtcFlags.Set(18, throttle2Type[1]);   // Bit 0-1
            ThrottleEtcFlags.Set(19, throttle2Type[0]);   // Bit 0-0

            // The same conversion helper as the other flag groups turns the 32 positions into the
            // appended value.
            bytesResult.Add(BitMisc.FromReverseBitArray(ThrottleEtcFlags));

            return bytesResult;
        }

        // IdleFlags
        private ByteArray IdleFlags_GetBuffer()
        {
            // Positions 0 to 12 are assigned below, and 13 to 15 of the 16-position array stay
            // false.
            ByteArray bytesResult = new ByteArray();
            // The FLAG[1013] list below gives the layout: one enable bit, a three-bit actuator
            // type, an automatic flag, a three-bit step motor type and five single-bit options.
            BitArray IdleFlags = new BitArray(16, false);

            // FLAG[1013] - Confirm
            //           0x00000001 -   IDLE_ENABLED
            //           0x0000000E -   ACTUATOR_TYPE
            //           0x00000010 -   ACTUATOR_AUTOMATIC
            //           0x000000E0 -   STEPMOTOR_TYPE
            //           0x00000100 -   OPEN_TPS_EN
            //           0x00000200 -   ELETRO1_CORRECTION_EN
            //           0x00000400 -   ELETRO2_CORRECTION_EN
            //           0x00000800 -   AC_CORRECTION_EN
            //           0x00001000 -   IGNITION_EXIT_RAMP

            IdleFlags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // ACTUATOR_TYPE = 3 Bits
            BitArray actuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            // ActuatorType sits at positions 1 to 3, high bit first. Value 4 (binary 100) gives 1
            // true, 2 false and 3 false, and values above 7 lose their higher bits.
            IdleFlags.Set(1, actuatorType[2]);   // Bit 1-2
            IdleFlags.Set(2, actuatorType[1]);   // Bit 1-1
            IdleFlags.Set(3, actuatorType[0]);   // Bit 1-0

            // Position 4 copies ActuatorAutomatic directly.
            IdleFlags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // STEPMOTOR_TYPE = 3 Bits
            BitArray stepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            // StepMotorType fills positions 5 to 7 in the same high-bit-first order. Value 1 sets
            // only position 7.
            IdleFlags.Set(5, stepMotorType[2]);   // Bit 1-2
            IdleFlags.Set(6, stepMotorType[1]);   // Bit 1-1
            IdleFlags.Set(7, stepMotorType[0]);   // Bit 1-0

            // Positions 8 to 12 are single boolean enables copied straight from IdleFlags.
            IdleFlags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);

            IdleFlags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);

            IdleFlags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            IdleFlags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            // IgnitionExitRamp at position 12 is the last assigned bit, matching mask 0x1000.
            IdleFlags.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            // The output is the single value produced from the 16 positions.
            bytesResult.Add(BitMisc.FromReverseBitArray(IdleFlags));

            return bytesResult;
        }

        // AuxOutFlags
        private ByteArray AuxOutFlags_GetBuffer()
        {
            // The 64 positions combine two 32-bit groups: positions 0 to 31 follow the FLAG[1014]
            // list and positions 32 to 63 follow the FLAG[1015] list, offset by 32.
            ByteArray bytesResult = new ByteArray();
            // Every one of the 64 positions is assigned below, so none relies on the initial
            // false.
            BitArray AuxOutFlags = new BitArray(64, false);
            /*
            ' FLAG[1014] - Confirm
            '           0x00000003 -   ELECTRO_MODE_1
            '           0x00000004 -   ELECTRO_AC_EN_1
            '           0x00000008 -   ELECTRO_TEMP_EN_1
            '           0x00000030 -   ELECTRO_MODE_2
            '           0x00000040 -   ELECTRO_AC_EN_2
            '           0x00000080 -   ELECTRO_TEMP_EN_2
            '           0x00000300 -   FUEL_PUMP_MODE
            '           0x00000400 -   SHIFT_OUTPUT_EN
            '           0x00001800 -   AC_ACTUATION
            '           0x00002000 -   AC_DESLIGAR_ABAIXO_DE
            '           0x00004000 -   AC_DESLIGAR_ACIMA_DE
            '           0x00008000 -   AC_DESLIGAR_TPS_ACIMA_DE
            '           0x00010000 -   VTEC_ACIONAR_ABAIXO_DE
            '           0x00020000 -   VTEC_ACIONAR_ACIMA_DE
            '           0x001C0000 -   BOOST_MODE    
            '           0x00200000 -   BOOST_PROGRESSIVO_EN
            '           0x00400000 -   BOOST_SINAL_SAIDAN                
            '           0x00800000 -   LAUNCH_REVLIMITER_EN
            '           0x01000000 -   LAUNCH_REVLIMITER_MODE
            '           0x0E000000 -   NITRO_MODE
            '           0x10000000 -   NITRO_PROGRESSIVO_EN
            '           0x20000000 -   NITRO_SINAL_SAIDA
            '           0x40000000 -   NITRO_TEMP_EN
            '           0x80000000 -   MAP_OUT_EN
            '
            ' FLAG[1015] - Confirm
            '           0x00000001 -   AUXOUT_IDLE_STARTUP_ON
            '           0x00000002 -   AUXOUT_IDLE_TEMPERATURE_ON
            '           0x00000004 -   AUXOUT_IDLE_RPM_ON
            '           0x00000008 -   BOOST_INCREASE_BUTTON_EN.
            '           0x00000010 -   TIME_BASED_RETARD_EN
            '           0x00000020 -   TIME_BASED_ENRICH_EN
            '           0x00000040 -   GEAR_BASED_RETARD_EN
            '           0x00000080 -   GEAR_CHANGE_RETARD_EN

            '           0x00000700 -   GEAR_DETECTION_MODE
            '           0x00000800 -   CRANK_SHAFT_TIME_BASED_RETARD_EN
            '           0x00001000 -   DRIVE_SHAFT_TIME_BASED_RETARD_EN
            '           0x00002000 -   DRIVESHAFT_TIME_BASED_REV._EN

            '           0x0000C000 -   DRIVESHAFT_TIME_BASED_RETARD_MODE
            '           0x00030000 -   DRIVESHAFT_TIME_BASED_REV_MODE

            '           0x00040000 -   GEAR_BASED_ENRICH_EN
            '           0x00080000 -   GEAR_DETECTION_EN
            '           0x00100000 -   GEAR_CHANGE_OUT_MODE
            '           0x00200000 -   GEAR_CHANGE_OUT_FIRSTCHANGE_TIME_EN
            '           0x00400000 -   GEAR_CHANGE_RETARD_USE_TPS_EN
            '           0x00800000 -   LAMBDA_CLOSED_LOOP_EN
            '           0x01000000 -   LAMBDA_CLOSED_LOOP_RPM_INF_EN
            '           0x02000000 -   LAMBDA_CLOSED_LOOP_RPM_SUP_EN
            '           0x04000000 -   SHIFT_ALERT_EN
            '           0x08000000 -   SHIFT_ALERT_MODE
            '           0x10000000 -   SHIFT_ALERT_DISP_EN
            '           0x20000000 -   SHIFT_ALERT_OUT_EN
            '           0x40000000 -   LAMBDA_CLOSED_LOOP_IN_CORTE_EN
            '           0x80000000 -   GEAR_DETECTION_PULSE_MODE           
            */

            // 1014 FLAGS
            // Bits 0,1
            BitArray ElectroMode1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            // EletroMode_1 takes its two low bits with the high bit at position 0. Value 2 gives 0
            // true and 1 false.
            AuxOutFlags.Set(0, ElectroMode1[1]);
            AuxOutFlags.Set(1, ElectroMode1[0]);
            // Bit 2
            AuxOutFlags.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            // Bit 3
            AuxOutFlags.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            // Bits 4,5
            BitArray ElectroMode2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            // The second electro output repeats the layout of the first four positions higher:
            // mode at 4 and 5, AC at 6, temperature at 7.
            AuxOutFlags.Set(4, ElectroMode2[1]);
            AuxOutFlags.Set(5, ElectroMode2[0]);
            // Bit 6
            AuxOutFlags.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            // Bit 7
            AuxOutFlags.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            // Bit 8, 9
            BitArray FuelPunmpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            // FuelPumpMode takes positions 8 and 9, high bit first.
            AuxOutFlags.Set(8, FuelPunmpMode[1]);
            AuxOutFlags.Set(9, FuelPunmpMode[0]);
            // Bit 10
            AuxOutFlags.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            // Bit 11, 12
            BitArray AcActuaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            // AC_Actuation takes positions 11 and 12, matching mask 0x1800.
            AuxOutFlags.Set(11, AcActuaction[1]);
            AuxOutFlags.Set(12, AcActuaction[0]);
            // Bit 13
            AuxOutFlags.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            // Bit 14
            AuxOutFlags.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            // Bit 15
            AuxOutFlags.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            // Bit 16
            AuxOutFlags.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            // Bit 17
            AuxOutFlags.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            // Bit 18, 19, 20 - BOOST_MODE
            // Bit 21 - BOOST_PROGRESSIVO_EN
            BitArray BoostMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            // BOOST_Mode fills 18 to 20, high bit first. Value 5 (binary 101) gives 18 true, 19
            // false and 20 true.
            AuxOutFlags.Set(18, BoostMode[2]);
            AuxOutFlags.Set(19, BoostMode[1]);
            AuxOutFlags.Set(20, BoostMode[0]);
            // Position 21 copies BOOST_SaidaProgressiva directly. Positions 22 and 29 are set only
            // when the output signal is Invertida.
            AuxOutFlags.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // Bit 22
            AuxOutFlags.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            // Bit 23
            AuxOutFlags.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Bit 24
            AuxOutFlags.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            // Bits 25-27
            BitArray NitroMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            // NITRO_Mode fills 25 to 27 with the same three-bit pattern as BOOST_Mode.
            AuxOutFlags.Set(25, NitroMode[2]);
            AuxOutFlags.Set(26, NitroMode[1]);
            AuxOutFlags.Set(27, NitroMode[0]);
            // Bits 28
            AuxOutFlags.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            // Bit 29
            AuxOutFlags.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            // Bit 30
            AuxOutFlags.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            // Bit 31
            AuxOutFlags.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            // Bit 32 - AUXOUT_IDLE_STARTUP_ON
            AuxOutFlags.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);

            // Bit 33 - AUXOUT_IDLE_TEMPERATURE_ON
            AuxOutFlags.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);

            // Bit 34 - AUXOUT_IDLE_RPM_ON
            AuxOutFlags.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);


            // Bit 35 - BOOST_INCREASE_BUTTON_EN
            AuxOutFlags.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            // Bit 36 - TIME_BASED_RETARD_EN
            AuxOutFlags.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);

            // Bit 37 - TIME_BASED_ENRICH_EN
            AuxOutFlags.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            // Bit 38 - GEAR_BASED_RETARD_EN
            AuxOutFlags.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            // Bit 39 - GEAR_CHANGE_RETARD_EN
            AuxOutFlags.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            // Bit 40-42 - GEAR_DETECTION_MODE
            BitArray GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            // GearDetectionMode occupies positions 40 to 42, which is FLAG[1015] mask 0x700
            // shifted up by 32.
            AuxOutFlags.Set(40, GearDetectionMode[2]);
            AuxOutFlags.Set(41, GearDetectionMode[1]);
            AuxOutFlags.Set(42, GearDetectionMode[0]);
            // Bit 43 - CRANK_SHAFT_TIME_BASED_RETARD_EN
            AuxOutFlags.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            // Bit 44 - DRIVE_SHAFT_TIME_BASED_RETARD_EN
            AuxOutFlags.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            // Bit 45 - DRIVESHAFT_TIME_BASED_REV._EN
            AuxOutFlags.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            // Bit 46,47 - DRIVESHAFT_TIME_BASED_RETARD_MODE
            BitArray DriveShaftTimeBasedRetard = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            // DriveShaftTimeBasedRetardMode takes 46 and 47, high bit first, matching mask 0xC000
            // plus 32.
            AuxOutFlags.Set(46, DriveShaftTimeBasedRetard[1]);
            AuxOutFlags.Set(47, DriveShaftTimeBasedRetard[0]);
            // Bit 48,49 DRIVESHAFT_TIME_BASED_REV_MODE
            BitArray DriveShaftTimeBasedRev = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            // DriveShaftTimeBasedRevLimiterMode takes 48 and 49 in the same two-bit order.
            AuxOutFlags.Set(48, DriveShaftTimeBasedRev[1]);
            AuxOutFlags.Set(49, DriveShaftTimeBasedRev[0]);
            // Bit 50 - GEAR_BASED_ENRICH_EN
            AuxOutFlags.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            // Bit 51 - GEAR_DETECTION_EN
            AuxOutFlags.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Bit 52 - GEAR_CHANGE_OUT_MODE
            AuxOutFlags.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            // Bit 53 - GEAR_CHANGE_OUT_FIRSTCHANGE_TIME_EN
            AuxOutFlags.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            // Bit 54 - GEAR_CHANGE_RETARD_USE_TPS_EN
            AuxOutFlags.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            // Bit 55 - LAMBDA_CLOSED_LOOP_EN
            AuxOutFlags.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            // Bit 56 - LAMBDA_CLOSED_LOOP_RPM_INF_EN
            AuxOutFlags.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            // Bit 57 - LAMBDA_CLOSED_LOOP_RPM_SUP_EN
            AuxOutFlags.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            // Bit 58 - SHIFT_ALERT_EN
            AuxOutFlags.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            // Bit 59 - SHIFT_ALERT_MODE
            AuxOutFlags.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            // Bit 60 - SHIFT_ALERT_DISP_EN
            AuxOutFlags.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            // Bit 61 - SHIFT_ALERT_OUT_EN
            AuxOutFlags.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            // Bit 62 - LAMBDA_CLOSED_LOOP_IN_CORTE_EN
            AuxOutFlags.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Bit 63 - GEAR_DETECTION_PULSE_MODE             
            AuxOutFlags.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // All 64 positions pass through the conversion helper, and its single result is the
            // method's output.
            bytesResult.Add(BitMisc.FromReverseBitArray(AuxOutFlags));

            // The returned buffer carries the two FLAG groups together as one value.
            return bytesResult;
        }

        // AlertasFlags
        private ByteArray AlertasFlags_GetBuffer()
        {
            // The output is laid out in a fixed order: the result of AlertEnabledFlags_GetBuffer,
            // then AlertActionsFlags_GetBuffer, then twelve 16-bit values. Pressures are divided
            // by 0.001 (thousandths), the injector percentage and engine temperature by 0.1
            // (tenths), and RPM values are written as they are. The block closes with a reserved
            // zero.
            ByteArray bytesResult = new ByteArray();

            // FLAG[1016] - Confirm
            //           0x00000001 -   ALERT_EXCESS_RPM_EN
            //           0x00000002 -   ALERT_MIN_OIL_PRESS_EN
            //           0x00000004 -   ALERT_MAX_MAP_PRESS_EN
            //           0x00000008 -   ALERT_HIGH_OIL_PRESS_EN
            //           0x00000010 -   ALERT_LOW_OIL_PRESS_EN
            //           0x00000020 -   ALERT_LOW_FUEL_EN
            //           0x00000040 -   ALERT_HIGH_ENGINE_TEMP_EN
            //           0x00000080 -   ALERT_DIF_FUEL_EN
            //           0x00000100 -   ALERT_INJ_OPEN_EN
            //           0x00000200 -   ALERT_EXCESS_RPM
            //           0x00000400 -   ALERT_MIN_OIL_PRESS_RPM
            //           0x00000800 -   ALERT_MAX_MAP_PRESS
            //           0x00001000 -   ALERT_MIN_OIL_PRESS
            //           0x00002000 -   ALERT_HIGH_OIL_PRESS
            //           0x00004000 -   ALERT_LOW_FUEL_PRESS
            //           0x00008000 -   ALERT_HIGH_ENGINE_TEMP
            //           0x00010000 -   ALERT_DIF_FUEL_PRESS_PRESS
            //           0x00020000 -   ALERT_DIF_FUEL_MAX_PRESS_ERROR
            //           0x00040000 -   ALERT_INJ_OPEN            

            // FLAG[1017] - Confirm 
            //           0x00000007 -   ALERT_EXCESS_RPM_ACTION
            //           0x00000038 -   ALERT_MIN_OIL_PRESS_ACTION
            //           0x000001C0 -   ALERT_MAX_MAP_PRESS_ACTION
            //           0x00000E00 -   ALERT_HIGH_OIL_PRESS_ACTION
            //           0x00003000 -   ALERT_LOW_OIL_PRESS_ACTION
            //           0x0000C000 -   ALERT_LOW_FUEL_ACTION
            //           0x00070000 -   ALERT_HIGH_ENGINE_TEMP_ACTION
            //           0x00380000 -   ALERT_DIF_FUEL_ACTION
            //           0x01C00000 -   ALERT_INJ_OPEN_ACTION              

            bytesResult.Add(AlertEnabledFlags_GetBuffer());
            // Moving either flags call, or any line below, shifts where every later value lands.
            // Convert.ToInt16 rounds to the nearest integer, so 3.5 bar gives 3500 and 85.5
            // percent gives 855, and a quotient a hair below a whole number still reaches it.
            // Values beyond -32768 to 32767 after scaling, such as a pressure above 32.767 or an
            // RPM above 32767, throw OverflowException.
            bytesResult.Add(AlertActionsFlags_GetBuffer());

            // Limite de RPM                                                   
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Abertura de Injetores
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressão Minima de Óleo
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // RPM para pressão minima de Óleo
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            // Pressão maxima do MAP
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            // Pressão do óleo alta
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            // Pressão do óleo baixa
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            // Pressão do combustivel baixa
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperatura maxima do motor
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            // Pressão de combustivel Alta
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            // Pressão de combustivel Alta - Erro
            bytesResult.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // RESERVED
            bytesResult.Add(Convert.ToInt16(0));

            // The buffer holds the two flag results followed by the twelve scaled values, the last
            // of which is the reserved zero.
            return bytesResult;
        }
    }
}
