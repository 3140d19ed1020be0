/*
 * Unpacks fixed-layout byte buffers into the settings held under Ajuste.Config, one section per
 * method. The five flag methods turn the buffer into a bit array, reject it before writing
 * anything if it has too few bits, then map single bits to booleans or to one of two enum members,
 * and groups of two or three adjacent bits to small integer codes passed through TryParseEnum. The
 * three table methods empty their table, then read a fixed number of entries as consecutive ushort
 * values through one shared offset, scaling angles by tenths and the wheel gap threshold by
 * thousandths. Each method writes only its own section and none uses another's results, so they
 * can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;



namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_136 : IConverter
    {
        /// <summary>
        /// Needs at least 64 bits, which is 8 bytes. The length check comes before the first
        /// assignment, so a short buffer throws InvalidOperationException and leaves every
        /// EngineFlags property as it was. Single bits either become booleans or pick between two
        /// enum members; fields of two or three bits are rebuilt as integers, with the lowest index
        /// as the most significant bit.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index used below refers to positions in the array ToReverseBitArray returns,
            // so moving a field means changing its indices here and nowhere else in this method.
            System.Collections.BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            //EngineType
            Ajuste.Config.EngineFlags.EngineType = bits[0] ? Configuration.Engine.EngineFlagsType.EngineTypeEnum.Rotativo : Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao;
            //MainMap
            Ajuste.Config.EngineFlags.MainMap = bits[1] ? Configuration.Engine.EngineFlagsType.MainMapEnum.MAP : Configuration.Engine.EngineFlagsType.MainMapEnum.TPS;
            //TpsIdleMap
            Ajuste.Config.EngineFlags.TpsIdleMap = bits[2] ? Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Disabled : Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled;
            //FastMap
            Ajuste.Config.EngineFlags.FastMap = bits[3] ? Configuration.Engine.EngineFlagsType.FastMapEnum.MAP : Configuration.Engine.EngineFlagsType.FastMapEnum.TPS;
            //WheelSensor
            byte[] intWheelSensor = new byte[1];
            // BitArray.CopyTo places element 0 in the least significant bit of the byte, so
            // listing bit 5 before bit 4 gives bit 5 weight 1 and bit 4 weight 2. Example: bit 4
            // set and bit 5 clear yields code 2; the range is 0 to 3.
            System.Collections.BitArray bitWheelSensor = new System.Collections.BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            // A one-byte target holds up to eight bits, enough for the two- and three-bit fields
            // read this way.
            bitWheelSensor.CopyTo(intWheelSensor, 0);
            // The code goes to TryParseEnum together with the property's present value, and the
            // result is stored back on the same property.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)intWheelSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);
            //WheelSensorEdge
            Ajuste.Config.EngineFlags.WheelSensorEdge = bits[6] ? Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Descida : Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida;
            //CamSensor
            byte[] intCamSensor = new byte[1];
            // Three-bit field with weights bit 9 = 1, bit 8 = 2, bit 7 = 4. Example: bits 7 and 9
            // set, bit 8 clear gives 4 + 1 = 5; the range is 0 to 7.
            System.Collections.BitArray bitCamSensor = new System.Collections.BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) });
            bitCamSensor.CopyTo(intCamSensor, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)intCamSensor[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor);
            //CamSensorEdge
            Ajuste.Config.EngineFlags.CamSensorEdge = bits[10] ? Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Descida : Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida;
            //Ignition_Enabled
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            //WastedSpark
            Ajuste.Config.EngineFlags.WastedSpark = bits[12] ? Configuration.Engine.EngineFlagsType.WastedSparkEnum.Perdida : Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal;
            //Coil
            Ajuste.Config.EngineFlags.Coil = bits[13] ? Configuration.Engine.EngineFlagsType.CoilEnum.Double : Configuration.Engine.EngineFlagsType.CoilEnum.Single;
            //Distributor
            Ajuste.Config.EngineFlags.Distributor = bits[14];
            //IgnOutputEdge
            byte[] intIgnOutputEdge = new byte[1];
            // Same three-bit pattern over bits 15 to 17, with bit 15 weighing 4 and bit 17
            // weighing 1.
            System.Collections.BitArray bitIgnOutputEdge = new System.Collections.BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            bitIgnOutputEdge.CopyTo(intIgnOutputEdge, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)intIgnOutputEdge[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);
            //RpmLoad_Enabled
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            //BankA_Enabled
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            //BankA_Mode
            byte[] intBankA_Mode = new byte[1];
            // Bit 19 is not read, so BankA_Enabled sits at bit 20 and this mode field spans bits
            // 21 to 23, with bit 21 as the most significant.
            System.Collections.BitArray bitBankA_Mode = new System.Collections.BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            bitBankA_Mode.CopyTo(intBankA_Mode, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)intBankA_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);
            //BankB_Enabled
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            //BankB_Mode
            byte[] intBankB_Mode = new byte[1];
            // Mirrors the bank A layout four bits higher: enable at bit 24, mode in bits 25 to 27.
            System.Collections.BitArray bitBankB_Mode = new System.Collections.BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            bitBankB_Mode.CopyTo(intBankB_Mode, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)intBankB_Mode[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);
            //AngleMode
            byte[] intAngleMode = new byte[1];
            // AngleMode uses bits 28 and 29 (bit 28 weighs 2). Bits 30 and 31 are not read, and
            // the next group starts at bit 32.
            System.Collections.BitArray bitAngleMode = new System.Collections.BitArray(new bool[] { bits.Get(29), bits.Get(28) });
            bitAngleMode.CopyTo(intAngleMode, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)intAngleMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);
            //StartUpA
            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32);
            //StartUpB
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33);
            //FirstPulseA
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34);
            //FirstPulseB
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35);
            //WheelCamSensorCondMode
            byte[] intWheelCamSensorCondMode = new byte[1];
            // Two-bit code from bits 36 and 37; for example, only bit 37 set gives 1 and only bit
            // 36 set gives 2.
            System.Collections.BitArray bitWheelCamSensorCondMode = new System.Collections.BitArray(new bool[] { bits.Get(37), bits.Get(36) });
            bitWheelCamSensorCondMode.CopyTo(intWheelCamSensorCondMode, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)intWheelCamSensorCondMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            //InjCylTrim_HiMap_Enabled
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38);
            //WheelType
            byte[] intWheelType = new byte[1];
            // Three-bit field over bits 39 to 41, bit 39 weighing 4, so bits 39 and 41 set give 5.
            System.Collections.BitArray bitWheelType = new System.Collections.BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) });
            bitWheelType.CopyTo(intWheelType, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)intWheelType[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);
            //HardCut_Enabled
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42);
            //HardCutMode
            byte[] intHardCutMode = new byte[1];
            // Bits 43 and 44 form a code from 0 to 3 that is read independently of HardCut_Enabled
            // at bit 42.
            System.Collections.BitArray bitHardCutMode = new System.Collections.BitArray(new bool[] { bits.Get(44), bits.Get(43) });
            bitHardCutMode.CopyTo(intHardCutMode, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)intHardCutMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);
            //CutOff_Enabled
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45);
            //IgnitionMaxTiming_Enabled
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46);
            //IgnitionMinTiming_Enabled
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47);
            //MSDCut_Enabled
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48);
            //MSDCutType
            byte[] intMSDCutType = new byte[1];
            // Code from bits 49 and 50, read whether or not MSDCut_Enabled at bit 48 is set.
            System.Collections.BitArray bitMSDCutType = new System.Collections.BitArray(new bool[] { bits.Get(50), bits.Get(49) });
            bitMSDCutType.CopyTo(intMSDCutType, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)intMSDCutType[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);
            //BankACylinderTrim_EN
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51);
            //BankBCylinderTrim_EN
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52);
            //OutputPins_EN
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53);
            //DwellMode
            byte[] intDwellMode = new byte[1];
            // DwellMode at bits 54 and 55 is the last field read. Bits 56 to 63 fall inside the
            // required 64 but are not read.
            System.Collections.BitArray bitDwellMode = new System.Collections.BitArray(new bool[] { bits.Get(55), bits.Get(54) });
            bitDwellMode.CopyTo(intDwellMode, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)intDwellMode[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);
        }

        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY entries of three ushort
        /// values each (Saida, Bancada, Angulo), so a full read spans six bytes per entry. There is
        /// no length check here; how a short buffer is handled depends on ByteArray.ToUShort.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // Starts at the beginning of the buffer. Passing offSet by ref lets each ToUShort call
            // move the position forward, carrying it from one field to the next and across loop
            // iterations.
            int offSet = 0;
            // Emptying first makes the table end up holding only the entries from this buffer,
            // keyed from 0 to capacity minus 1.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int i = 0; i < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                Configuration.Injection.InjectionAngleItem itenInjAngle = new Configuration.Injection.InjectionAngleItem();
                // A plain enum cast does not check that the number names a defined member, so any
                // ushort is kept as is. This differs from the TryParseEnum path the flag methods
                // use.
                itenInjAngle.Saida = (Configuration.Injection.InjectionAngleItem.InjSaida)buffer.ToUShort(ref offSet);
                itenInjAngle.Bancada = (Configuration.Injection.InjectionAngleItem.InjBancada)buffer.ToUShort(ref offSet);
                // The raw value is in tenths: a stored 125 becomes 12.5, and the ushort range
                // limits angles to 0 through 6553.5.
                itenInjAngle.Angulo = System.Convert.ToDouble(buffer.ToUShort(ref offSet)) / 10.0;
                // The key is the loop index, so the key of an entry is its position in the buffer.
                Ajuste.Config.InjAngleTable.Table.Add(i, itenInjAngle);
            }
        }

        /// <summary>
        /// Same shape as the injection table but with two ushort values per entry (Saida, Angulo),
        /// or four bytes each, for IGNANGLETABLECAPACITY entries.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            // Shared by both reads in every iteration through the ref parameter, so the field
            // order inside the loop fixes the byte layout.
            int offSet = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                Configuration.Ignition.IgnitionAngleItem itenIgnAngle = new Configuration.Ignition.IgnitionAngleItem();
                itenIgnAngle.Saida = (Configuration.Ignition.IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offSet);
                // Tenths again: a raw 300 becomes 30.0.
                itenIgnAngle.Angulo = System.Convert.ToDouble(buffer.ToUShort(ref offSet)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(i, itenIgnAngle);
            }
        }

        /// <summary>
        /// Reads WHEELGAPSETUPTABLECAPACITY entries of three ushort values: GapTeeth, TeethNextGap
        /// and Threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int offSet = 0;
            // Cleared before filling, so the table keeps no entries from an earlier read.
            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                Configuration.WheelGapSetupItem itenWheel = new Configuration.WheelGapSetupItem();
                // GapTeeth and TeethNextGap are stored as raw counts with no scaling.
                itenWheel.GapTeeth = buffer.ToUShort(ref offSet);
                itenWheel.TeethNextGap = buffer.ToUShort(ref offSet);
                // Threshold is stored in thousandths: a raw 750 becomes 0.75, and 1000 becomes
                // 1.0.
                itenWheel.Threshold = System.Convert.ToDouble(buffer.ToUShort(ref offSet)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(i, itenWheel);
            }
        }

        /// <summary>
        /// Needs at least 16 bits and reads bits 0 to 12, one bit per setting. A set bit selects
        /// Avancado for the edition modes and Manual for the two pin modes; a clear bit selects
        /// Simples or Auto. The check precedes every write, as in the other flag methods.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            //InjectionMode
            Ajuste.Config.EditionModeFlags.InjTableMode = bits[0] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //IgnitionMode
            Ajuste.Config.EditionModeFlags.IgnTableMode = bits[1] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //FastInjectionMode
            Ajuste.Config.EditionModeFlags.InjFastInject = bits[2] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //InjAngleMode
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = bits[3] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //IgnAngleMode
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = bits[4] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //WheelTypeMode
            Ajuste.Config.EditionModeFlags.WheelTypeMode = bits[5] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //DataloggerMode
            Ajuste.Config.EditionModeFlags.DataloggerMode = bits[6] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //InjPinMode
            Ajuste.Config.EditionModeFlags.InjPinMode = bits[7] ? Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual : Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;
            //IgnPinMode
            Ajuste.Config.EditionModeFlags.IgnPinMode = bits[8] ? Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual : Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;
            //IdleEditionMode
            Ajuste.Config.EditionModeFlags.IdleEditionMode = bits[9] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //LambdaClosedLoopMode
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = bits[10] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //RpmSettingsMode
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = bits[11] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            //WestgateControlMode
            Ajuste.Config.EditionModeFlags.WestgateControlMode = bits[12] ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
        }

        /// <summary>
        /// Needs at least 16 bits and uses all of them: bits 0 to 12 are single flags or two-member
        /// enums, bits 13 and 14 form TwoStepInputMode, and bit 15 is TwoStepLockTimeEN.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            //TwoStepEnabled
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0];
            //TwoStepEnabledOnStop
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1];
            //TwoStepUseTPS
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2];
            //BurnoutEnabled
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3];
            //BurnoutRPMDisable
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4];
            //ThreeStepEnabled
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5];
            //TwoStepRetardAdvancedMode
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = bits[6] ? Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            //TwoSensorRef
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = bits[7] ? Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            //TwoStepSpeedReference
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = bits[8] ? Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            //ThreeStepRetardAdvancedMode
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = bits[9] ? Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            //ThreeStepInputMode
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = bits[10] ? Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico : Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            //ThreeStepUseTPS
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];
            //BurnoutRetardAdvancedMode
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = bits[12] ? Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            //TwoStepInputMode
            byte[] intEdge = new byte[1];
            // Bit 14 weighs 1 and bit 13 weighs 2. Example: both set gives 3, only bit 13 set
            // gives 2. The variable names differ from the field they fill, but the result goes to
            // TwoStepInputMode.
            System.Collections.BitArray bitEdge = new System.Collections.BitArray(new bool[] { bits.Get(14), bits.Get(13) });
            bitEdge.CopyTo(intEdge, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)intEdge[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            //TwoStepLockTimeEN
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
        }

        /// <summary>
        /// Needs at least 32 bits but reads only bits 0 to 19. Almost every setting here is a
        /// multi-bit code; only the calibration and motor wiring settings are single booleans.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            //TpsType
            byte[] intTpsType = new byte[1];
            // TpsType comes from bits 0 and 1, with bit 0 weighing 2, so only bit 0 set gives 2.
            System.Collections.BitArray bitTpsType = new System.Collections.BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            bitTpsType.CopyTo(intTpsType, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)intTpsType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);
            //ThrottleSpeed
            byte[] intThrottleSpeed = new byte[1];
            // Three-bit speed code from bits 2 to 4 with weights 4, 2 and 1. For example, only bit
            // 3 set gives 2.
            System.Collections.BitArray bitThrottleSpeed = new System.Collections.BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) });
            bitThrottleSpeed.CopyTo(intThrottleSpeed, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)intThrottleSpeed[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            //PedalMode
            byte[] intPedalMode = new byte[1];
            // Bits 5 and 6, with bit 5 as the high bit, giving a code from 0 to 3.
            System.Collections.BitArray bitPedalMode = new System.Collections.BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            bitPedalMode.CopyTo(intPedalMode, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)intPedalMode[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
            //PedalCalibrated
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];
            //PedalType
            byte[] intPedalType = new byte[1];
            // PedalType uses bits 8 and 9. Bit 7 between PedalMode and PedalType is the
            // PedalCalibrated boolean.
            System.Collections.BitArray bitPedalType = new System.Collections.BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            bitPedalType.CopyTo(intPedalType, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)intPedalType[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);
            //Throttle_1_Type
            byte[] intThrottle_1_Type = new byte[1];
            // Throttle 1 type spans bits 10 to 12, with bit 10 weighing 4.
            System.Collections.BitArray bitThrottle_1_Type = new System.Collections.BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) });
            bitThrottle_1_Type.CopyTo(intThrottle_1_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)intThrottle_1_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            //Throttle_1_Calibrated
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            //Throttle_2_Calibrated
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            //Motor_1_WireInverted
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            //Motor_2_WireInverted
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            //Throttle_2_Type
            byte[] intThrottle_2_Type = new byte[1];
            // Throttle 2 type comes after the four single-bit flags at bits 13 to 16 and spans
            // bits 17 to 19, so it is not next to the Throttle 1 type field.
            System.Collections.BitArray bitThrottle_2_Type = new System.Collections.BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) });
            bitThrottle_2_Type.CopyTo(intThrottle_2_Type, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)intThrottle_2_Type[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Needs at least 16 bits and reads bits 0 to 11. Two three-bit codes (actuator type and
        /// step motor type) sit among single-bit enable flags.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            //IdleEnabled
            Ajuste.Config.IdleFlags.IdleEnabled = bits[0];
            //ActuatorType
            byte[] intActuatorType = new byte[1];
            // Actuator code from bits 1 to 3: bit 1 weighs 4 and bit 3 weighs 1. For example, bits
            // 1 and 2 set give 6.
            System.Collections.BitArray bitActuatorType = new System.Collections.BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            bitActuatorType.CopyTo(intActuatorType, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)intActuatorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);
            //ActuatorAutomatic
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4];
            //StepMotorType
            byte[] intStepMotorType = new byte[1];
            // Step motor code from bits 5 to 7 with the same weighting. It comes after the
            // ActuatorAutomatic flag at bit 4 and is read whatever the actuator type is.
            System.Collections.BitArray bitStepMotorType = new System.Collections.BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            bitStepMotorType.CopyTo(intStepMotorType, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)intStepMotorType[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);
            //OpenTps_EN
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8];
            //Eletro1Correction_EN
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9];
            //Eletro2Correction_EN
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            //ACCorrection_EN
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
        }
    }
}
