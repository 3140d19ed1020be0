/*
 * Decodes raw configuration buffers into sections of the shared Ajuste.Config object. It holds two
 * kinds of decoders. The flag decoders turn the buffer into a BitArray through
 * BitMisc.ToReverseBitArray and reject it if it has too few bits. They then copy each bit position
 * into a property. Fields wider than one bit are rebuilt into a small integer and converted with
 * TryParseEnum. The table decoders empty their table first, then read a fixed number of records
 * made of consecutive unsigned 16-bit values through one running offset, scaling some of them into
 * decimals. Each method writes only its own section of Ajuste.Config, and none reads what another
 * wrote.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        /// <summary>
        /// Decodes a 64-bit engine flag word into Ajuste.Config.EngineFlags. The size check runs
        /// before any assignment, so a buffer under 64 bits throws before a single property
        /// changes. Bits past position 63 are never read. Positions 19, 30 and 31 are skipped.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index below is a position in the BitArray exactly as ToReverseBitArray returns
            // it. How bytes map to positions is decided by that helper, so all the bit numbers in
            // this file depend on it.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se a quantidade bytes está válida
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // bits: 0
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bits[0] ? 1 : 0);
            // Single-bit enum fields take a plain cast of 0 or 1. C# allows any integer to be cast
            // to an enum, so these fields get no validation, unlike the multi-bit fields that go
            // through TryParseEnum.
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bits[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bits[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bits[3] ? 1 : 0);

            // bits: 4-5
            byte[] wheelSensorValue = new byte[1];
            // BitArray.CopyTo into a byte array puts element 0 in the lowest bit of the byte.
            // Listing bit 5 first therefore makes it the least significant and bit 4 the most. For
            // example, bit 4 set and bit 5 clear gives 2, and bit 4 clear and bit 5 set gives 1.
            // Every multi-bit field in this file uses the same pattern, so the lowest position
            // always carries the highest weight.
            new BitArray(new bool[] { bits.Get(5), bits.Get(4) })
                .CopyTo(wheelSensorValue, 0);
            // The decoded number goes to TryParseEnum together with the property's current value.
            // What a number with no matching enum member turns into is therefore decided by that
            // helper, not here.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)wheelSensorValue[0]).TryParseEnum<EngineFlagsType.WheelSensorHallEnum>
                (Ajuste.Config.EngineFlags.WheelSensor);

            // bits: 6
            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bits[6] ? 1 : 0);

            // bits: 7-9
            byte[] camSensorValue = new byte[1];
            // Three positions give a value from 0 to 7, with bit 7 worth 4, bit 8 worth 2 and bit
            // 9 worth 1. For example, bits 7, 8 and 9 set to 1, 0 and 1 give 5.
            new BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) })
                .CopyTo(camSensorValue, 0);
            // As with the wheel sensor, the existing CamSensor value is handed to TryParseEnum
            // alongside the decoded number.
            Ajuste.Config.EngineFlags.CamSensor = ((int)camSensorValue[0]).TryParseEnum<EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);

            // bits: 10
            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bits[10] ? 1 : 0);

            // bits: 11
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];

            // bits: 12
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bits[12] ? 1 : 0);

            // bits: 13
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bits[13] ? 1 : 0);

            // bits: 14
            Ajuste.Config.EngineFlags.Distributor = bits[14];

            // bits: 15-17
            byte[] ignOutputEdgeValue = new byte[1];
            // This uses the same three-bit weighting: bit 15 is worth 4, bit 16 is worth 2 and bit
            // 17 is worth 1. So bits 15 to 17 set to 0, 1 and 1 give 3.
            new BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) })
                .CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)ignOutputEdgeValue[0]).TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);

            // bits: 18
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];

            // bit: 19 - RESERVADO
            // bit: 20
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];

            // bits: 21-23
            byte[] bankAModeValue = new byte[1];
            // Bit 21 is worth 4, bit 22 is worth 2 and bit 23 is worth 1. The result is parsed
            // into BankModeEnum.
            new BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) })
                .CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bankAModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);

            // bits: 24
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];

            // bits: 25-27
            byte[] bankBModeValue = new byte[1];
            // Bank B is decoded into the same BankModeEnum as bank A, four positions further on.
            // Equal bit patterns at 21-23 and 25-27 therefore give equal modes.
            new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) })
                .CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bankBModeValue[0]).TryParseEnum<EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

            // bits: 28-29
            byte[] angleModeValue = new byte[1];
            // Two positions give a value from 0 to 3, with bit 28 worth 2 and bit 29 worth 1.
            new BitArray(new bool[] { bits.Get(29), bits.Get(28) })
                .CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)angleModeValue[0]).TryParseEnum<EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            // bits: 30-31 - RESERVADOS

            // bit: 32
            Ajuste.Config.EngineFlags.StartUpA = bits[32];

            // bit: 33
            Ajuste.Config.EngineFlags.StartUpB = bits[33];

            // bit: 34
            Ajuste.Config.EngineFlags.FirstPulseA = bits[34];

            // bit: 35
            Ajuste.Config.EngineFlags.FirstPulseB = bits[35];

            // bits: 36-37
            byte[] wheelCamSensorCondModeValue = new byte[1];
            // Bit 36 is worth 2 and bit 37 is worth 1. For example, bits 36 and 37 set to 1 and 1
            // give 3.
            new BitArray(new bool[] { bits.Get(37), bits.Get(36) })
                .CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)wheelCamSensorCondModeValue[0]).TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            // bits: 38
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);

            // bits: 39-41
            byte[] wheelTypeValue = new byte[1];
            // Bit 39 is worth 4, bit 40 is worth 2 and bit 41 is worth 1. For example, bits 39, 40
            // and 41 set to 0, 1 and 0 give 2.
            new BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) })
                .CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)wheelTypeValue[0]).TryParseEnum<EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);

            // bits: 42
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);

            // bits: 43-44
            byte[] hardCutModeValue = new byte[1];
            // Bit 43 is worth 2 and bit 44 is worth 1. The result is parsed into HardCutModeEnum.
            new BitArray(new bool[] { bits.Get(44), bits.Get(43) })
                .CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)hardCutModeValue[0]).TryParseEnum<EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);

            // bits: 45
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            // bits: 46
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            // bits: 47
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            // bits: 48
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);

            // bits: 49-50
            byte[] msdCutTypeValue = new byte[1];
            // Bit 49 is worth 2 and bit 50 is worth 1. For example, bit 49 set and bit 50 clear
            // gives 2.
            new BitArray(new bool[] { bits.Get(50), bits.Get(49) })
                .CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)msdCutTypeValue[0]).TryParseEnum<EngineFlagsType.MSDCutTypeEnum>
                (Ajuste.Config.EngineFlags.MSDCutType);

            // bits: 51
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            // bits: 52
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            // bits: 53
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);

            // bits: 54-55
            byte[] dwellModeValue = new byte[1];
            // Bit 54 is worth 2 and bit 55 is worth 1. The result is parsed into DwellModeEnum.
            new BitArray(new bool[] { bits.Get(55), bits.Get(54) })
                .CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)dwellModeValue[0]).TryParseEnum<EngineFlagsType.DwellModeEnum>
                (Ajuste.Config.EngineFlags.DwellMode);

            // bits: 56
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56);
            // bits: 57
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57);
            // bits: 58
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58);
            // bits: 59
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59);

            // bits: 60-61
            byte[] hardCutValueModeValue = new byte[1];
            // Bit 60 is worth 2 and bit 61 is worth 1. This is the last multi-bit field of the
            // word. The two positions after it are mapped one by one, and the final one uses an
            // explicit choice between two enum members rather than a cast.
            new BitArray(new bool[] { bits.Get(61), bits.Get(60) })
                .CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)hardCutValueModeValue[0]).TryParseEnum<EngineFlagsType.HardCutValueModeEnum>
                (Ajuste.Config.EngineFlags.HardCut_ValueMode);

            // bits: 62
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62);
            // bits: 63
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = bits.Get(63) ?
                EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// Decodes the second engine flag word into Ajuste.Config.EngineFlags2. The check requires
        /// 16 bits, but only positions 0 to 6 are read. Anything in positions 7 to 15 has no
        /// effect.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se a quantidade bytes está válida
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // bits: 0
            Ajuste.Config.EngineFlags2.BankAFastInj_EN = bits[0];

            // bits: 1
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = bits[1];

            // bits: 2
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = bits[2];

            // bits: 3-4
            byte[] hardCutCustomIgnModeValue = new byte[1];
            // Bit 3 is worth 2 and bit 4 is worth 1. For example, bit 3 clear and bit 4 set gives
            // 1.
            new BitArray(new bool[] { bits.Get(4), bits.Get(3) })
                .CopyTo(hardCutCustomIgnModeValue, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)hardCutCustomIgnModeValue[0]).TryParseEnum<EngineFlags2Type.HardCut_CustomIgnModeEnum>
                (Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);

            // bits: 5-6
            byte[] hardCutRPMOptionValue = new byte[1];
            // Bit 5 is worth 2 and bit 6 is worth 1. The result is parsed into
            // HardCut_RPMOptionEnum.
            new BitArray(new bool[] { bits.Get(6), bits.Get(5) })
                .CopyTo(hardCutRPMOptionValue, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)hardCutRPMOptionValue[0]).TryParseEnum<EngineFlags2Type.HardCut_RPMOptionEnum>
                (Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }


        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY records of three unsigned
        /// 16-bit values each. The values are output, bank and angle, in that order. Unlike the
        /// flag decoders, this method makes no length check of its own, so any short buffer is left
        /// to ToUShort to handle. Because the table is cleared first, a read that fails partway
        /// would leave only the items added so far.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // One offset is shared by every read. ToUShort takes it by ref, so each call reads at
            // the current position and moves it on. This is what makes the records follow one
            // another in the buffer.
            int bufferIndex = 0;
            // Zerando tabela
            Ajuste.Config.InjAngleTable.Table.Clear();

            // Definindo dados nos itens
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                // A fresh item is built on each pass, so no two table entries share an instance.
                var item = new InjectionAngleItem();

                // The raw values are cast straight to the enums, and C# accepts any number in such
                // a cast. An unexpected value is therefore stored as it is rather than rejected.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref bufferIndex);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref bufferIndex);
                var angulo = buffer.ToUShort(ref bufferIndex);
                // The raw angle is in tenths. Converting to double before dividing keeps the
                // fraction: 155 becomes 15.5, whereas integer division would give 15.
                item.Angulo = Convert.ToDouble(angulo) / 10;

                // Keys run from 0 to the capacity minus one, matching the loop index. Because the
                // table was cleared above, each call replaces the whole table instead of adding to
                // it.
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table from IGNANGLETABLECAPACITY records. Each record holds
        /// two unsigned 16-bit values: the output, then the angle. The read order, the cast and the
        /// clearing follow the injection table.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int bufferIndex = 0;
            // Zerando tabela
            Ajuste.Config.IgnAngleTable.Table.Clear();

            // Definindo dados nos itens
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                var item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref bufferIndex);
                var angulo = buffer.ToUShort(ref bufferIndex);
                // The angle is again in tenths. For example, a raw 3600 becomes 360.0.
                item.Angulo = Convert.ToDouble(angulo) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table from WHEELGAPSETUPTABLECAPACITY records. Each record holds
        /// three unsigned 16-bit values: the gap teeth, the teeth to the next gap, and the
        /// threshold. They are read in sequence through the same running offset.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int bufferIndex = 0;
            // Zerando tabela
            Ajuste.Config.WheelGapTable.Table.Clear();

            // Definindo dados nos itens
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                var item = new WheelGapSetupItem();

                // The two tooth counts are stored as read, with no scaling.
                item.GapTeeth = buffer.ToUShort(ref bufferIndex);
                item.TeethNextGap = buffer.ToUShort(ref bufferIndex);
                var threshold = buffer.ToUShort(ref bufferIndex);
                // The threshold is in thousandths, so a raw 1500 becomes 1.5 and a raw 25 becomes
                // 0.025. Converting to double first avoids integer division, which would turn 25
                // into 0.
                item.Threshold = Convert.ToDouble(threshold) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Decodes 16 edition-mode bits into Ajuste.Config.EditionModeFlags. Every position from 0
        /// to 15 is used, and each holds a single bit. Positions 7 and 8 map to PinModeEnum, and
        /// all the others map to EditionModeEnum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            // As in the other flag decoders, the check runs before any property is written, so a
            // buffer under 16 bits throws and leaves the section unchanged.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se a quantidade bytes está válida
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // bits: 0
            Ajuste.Config.EditionModeFlags.InjTableMode = 
                (EditionModeFlagsType.EditionModeEnum)(bits[0] ? 1 : 0);

            // bits: 1
            Ajuste.Config.EditionModeFlags.IgnTableMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[1] ? 1 : 0);

            // bits: 2
            Ajuste.Config.EditionModeFlags.InjFastInject =
                (EditionModeFlagsType.EditionModeEnum)(bits[2] ? 1 : 0);

            // bits: 3
            Ajuste.Config.EditionModeFlags.InjAngleTableMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[3] ? 1 : 0);

            // bits: 4
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[4] ? 1 : 0);

            // bits: 5
            Ajuste.Config.EditionModeFlags.WheelTypeMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[5] ? 1 : 0);

            // bits: 6
            Ajuste.Config.EditionModeFlags.DataloggerMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[6] ? 1 : 0);

            // bits: 7
            Ajuste.Config.EditionModeFlags.InjPinMode =
                (EditionModeFlagsType.PinModeEnum)(bits[7] ? 1 : 0);

            // bits: 8
            Ajuste.Config.EditionModeFlags.IgnPinMode =
                (EditionModeFlagsType.PinModeEnum)(bits[8] ? 1 : 0);

            // bits: 9
            Ajuste.Config.EditionModeFlags.IdleEditionMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[9] ? 1 : 0);

            // bits: 10
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[10] ? 1 : 0);

            // bits: 11
            Ajuste.Config.EditionModeFlags.RpmSettingsMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[11] ? 1 : 0);

            // bits: 12
            Ajuste.Config.EditionModeFlags.WestgateControlMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[12] ? 1 : 0);

            // bits: 13
            Ajuste.Config.EditionModeFlags.TractionControlMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[13] ? 1 : 0);

            // bits: 14
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode =
                (EditionModeFlagsType.EditionModeEnum)(bits[14] ? 1 : 0);

            // bits: 15
            Ajuste.Config.EditionModeFlags.EGate_ControlMode =
                (EditionModeFlagsType.EditionModeEnum)(bits[15] ? 1 : 0);
        }

        /// <summary>
        /// Decodes 16 launch control bits into Ajuste.Config.LaunchControlFlags. The field at
        /// positions 13-14 is the only one wider than a bit. The other positions are either plain
        /// booleans or 0 or 1 cast to their enum.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            // The size check comes before any assignment, so a buffer under 16 bits throws and
            // leaves the launch control flags as they were.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se a quantidade bytes está válida
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // bits: 0
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];

            // bits: 1
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];

            // bits: 2
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];

            // bits: 3
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];

            // bits: 4
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];

            // bits: 5
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];

            // bits: 6
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode =
                (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[6] ? 1 : 0);

            // bits: 7
            Ajuste.Config.LaunchControlFlags.TwoSensorRef =
                (LaunchControlFlagsType.TwoSensorRefEnum)(bits[7] ? 1 : 0);

            // bits: 8
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference =
                (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bits[8] ? 1 : 0);

            // bits: 9
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode =
                (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[9] ? 1 : 0);

            // bits: 10
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode =
                (LaunchControlFlagsType.ThreeInputModeEnum)(bits[10] ? 1 : 0);

            // bits: 11
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];

            // bits: 12
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode =
                (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bits[12] ? 1 : 0);

            // bits: 13-14
            byte[] twoStepInputModeValue = new byte[1];
            // Bit 13 is worth 2 and bit 14 is worth 1. For example, bit 13 set and bit 14 clear
            // gives 2.
            new BitArray(new bool[] { bits.Get(14), bits.Get(13) })
                .CopyTo(twoStepInputModeValue, 0);
            // Only this field goes through TryParseEnum in this method. The single-bit enum fields
            // above are cast without any check.
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)twoStepInputModeValue[0]).TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>
                (Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // bits: 15
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Decodes a 32-bit throttle word into Ajuste.Config.ThrottleEtcFlags. Most of its fields
        /// span two or three bits. Positions 5, 6 and 27 to 31 are not read.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            // The check requires 32 bits, even though the highest position read is 26.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se a quantidade bytes está válida
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // bits: 0-1
            byte[] tpsTypeValue = new byte[1];
            // Bit 0 is worth 2 and bit 1 is worth 1. The result is parsed into TpsTypeEnum.
            new BitArray(new bool[] { bits.Get(1), bits.Get(0) })
                .CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)tpsTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>
                (Ajuste.Config.ThrottleEtcFlags.TpsType);

            // bits: 2-4
            byte[] throttleSpeedValue = new byte[1];
            // Bit 2 is worth 4, bit 3 is worth 2 and bit 4 is worth 1. For example, bits 2, 3 and
            // 4 set to 1, 1 and 0 give 6.
            new BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) })
                .CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)throttleSpeedValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>
                (Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            // 5-6 - RESERVADOS

            // 7
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

            // 8-9
            byte[] pedalTypeValue = new byte[1];
            // Bit 8 is worth 2 and bit 9 is worth 1. The result is parsed into PedalTypeEnum.
            new BitArray(new bool[] { bits.Get(9), bits.Get(8) })
                .CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)pedalTypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>
                (Ajuste.Config.ThrottleEtcFlags.PedalType);

            // 10-12
            byte[] throttle1TypeValue = new byte[1];
            // Bit 10 is worth 4, bit 11 is worth 2 and bit 12 is worth 1. The result is parsed
            // into the same ThrottleTypeEnum used for the second throttle.
            new BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) })
                .CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)throttle1TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>
                (Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // 13
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];

            // 14
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];

            // 15
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];

            // 16
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];

            // 17-19
            byte[] throttle2TypeValue = new byte[1];
            // The second throttle type sits at positions 17 to 19, with bit 17 worth 4 and bit 19
            // worth 1. It shares ThrottleTypeEnum with the first, so equal patterns give equal
            // types.
            new BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) })
                .CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)throttle2TypeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>
                (Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            // 20-22
            byte[] pedalModeValue = new byte[1];
            // Bit 20 is worth 4, bit 21 is worth 2 and bit 22 is worth 1. For example, bits 20, 21
            // and 22 set to 0, 0 and 1 give 1.
            new BitArray(new bool[] { bits.Get(22), bits.Get(21), bits.Get(20) })
                .CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)pedalModeValue[0]).TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>
                (Ajuste.Config.ThrottleEtcFlags.PedalMode);

            // 23-24
            byte[] throttleInputModeValue = new byte[1];
            // Bit 23 is worth 2 and bit 24 is worth 1. The result is parsed into
            // ThrottleInputModeEnum.
            new BitArray(new bool[] { bits.Get(24), bits.Get(23) })
                .CopyTo(throttleInputModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = ((int)throttleInputModeValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleInputModeEnum>
                (Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);

            // 25-26
            byte[] throttleSENTModelValue = new byte[1];
            // Bit 25 is worth 2 and bit 26 is worth 1. The result is parsed into
            // ThrottleSENTModelEnum.
            new BitArray(new bool[] { bits.Get(26), bits.Get(25) })
                .CopyTo(throttleSENTModelValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel = ((int)throttleSENTModelValue[0]).TryParseEnum<ThrottleEtcFlagsType.ThrottleSENTModelEnum>
                (Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel);

            // 27 - reservado
            // 28 - reservado
            // 29 - reservado
            // 30 - reservado
            // 31 - reservado
        }

        /// <summary>
        /// Decodes 16 idle control bits into Ajuste.Config.IdleFlags. Two fields are three bits
        /// wide, the rest are single booleans, and position 15 is left unread.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            // Here too the size check comes before any write, so a buffer under 16 bits throws and
            // leaves the idle flags untouched.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se a quantidade bytes está válida
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // bits: 0
            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];

            // bits: 1-3
            byte[] actuatorTypeValue = new byte[1];
            // Bit 1 is worth 4, bit 2 is worth 2 and bit 3 is worth 1. For example, bits 1, 2 and
            // 3 set to 0, 1 and 1 give 3.
            new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) })
                .CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)actuatorTypeValue[0]).TryParseEnum<IdleFlagsType.ActuatorTypeEnum>
                (Ajuste.Config.IdleFlags.ActuatorType);

            // bits: 4
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];

            // bits: 5-7
            byte[] stepMotorTypeValue = new byte[1];
            // Bit 5 is worth 4, bit 6 is worth 2 and bit 7 is worth 1. The result is parsed into
            // StepMotorTypeEnum.
            new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) })
                .CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)stepMotorTypeValue[0]).TryParseEnum<IdleFlagsType.StepMotorTypeEnum>
                (Ajuste.Config.IdleFlags.StepMotorType);

            // bits: 8
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];

            // bits: 9
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];

            // bits: 10
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];

            // bits: 11
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];

            // bits: 12
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bits[12];

            // bits: 13
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bits[13];

            // bits: 14
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bits[14];

            // bits: 15 - reservado
        }
    }
}
