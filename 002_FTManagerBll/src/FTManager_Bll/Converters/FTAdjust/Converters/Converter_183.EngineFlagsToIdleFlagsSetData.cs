/*
 * Decodes raw configuration buffers into the matching sections of Ajuste.Config. Flag words go
 * through BitMisc.ToReverseBitArray and are then read position by position. Single bits become
 * booleans or two-valued enums, and runs of two or three bits are packed into a byte and passed to
 * Extensions.TryParseEnum. Table buffers are read as consecutive unsigned 16-bit values through a
 * shared offset, and some are scaled to doubles. Each method writes only its own section, and all
 * of them go through the Ajuste property, so it must be set before any of them runs.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        /// <summary>
        /// Target model for every SetData method below. Each method writes straight into
        /// Ajuste.Config, so a null Ajuste makes the first assignment throw a
        /// NullReferenceException.
        /// </summary>
        public Adjust Ajuste { get; set; }

       

        /// <summary>
        /// Decodes the 64-bit engine flag word into EngineFlags. Most fields take one bit, and
        /// multi-bit fields are rebuilt from adjacent bits. Positions 19, 30 and 31 are not read by
        /// this method.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Every index used below refers to a position in this converted array, not to a raw
            // bit position in the buffer bytes.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest index read is 63, so any array shorter than 64 bits is rejected here.
            // Because this check runs before any assignment, a short buffer leaves EngineFlags
            // unchanged.
            if (b.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");



            // 1 - EngineType
            this.Ajuste.Config.EngineFlags.EngineType = ((Configuration.Engine.EngineFlagsType.EngineTypeEnum)(b[0] ? 1 : 0));

            //2 - MainMap
            this.Ajuste.Config.EngineFlags.MainMap = ((Configuration.Engine.EngineFlagsType.MainMapEnum)(b[1] ? 1 : 0));

            // 3 - TpsIdleMap 
            this.Ajuste.Config.EngineFlags.TpsIdleMap = ((Configuration.Engine.EngineFlagsType.TpsIdleMapEnum)(b[2] ? 1 : 0));

            // 4 - FastMap 
            this.Ajuste.Config.EngineFlags.FastMap = ((Configuration.Engine.EngineFlagsType.FastMapEnum)(b[3] ? 1 : 0));

            // 5 - WheelSensor 
            byte[] bWheelSensor = new byte[1];
            // The lower array index becomes the higher-weight bit. BitArray.CopyTo puts element 0
            // into the least significant bit of the byte, so b[5] is worth 1 and b[4] is worth 2.
            // For example, b[4]=true and b[5]=false give the byte value 2.
            BitArray baWheelSensor = new BitArray(new bool[] { b.Get(5), b.Get(4) });
            baWheelSensor.CopyTo(bWheelSensor, 0);
            // The packed byte is handed to TryParseEnum together with the property's current
            // value. How an undefined value such as 3 is handled is decided inside that helper.
            this.Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.WheelSensorHallEnum>(bWheelSensor[0], Ajuste.Config.EngineFlags.WheelSensor);

            // 6 - WheelSensorEdge 
            this.Ajuste.Config.EngineFlags.WheelSensorEdge = ((Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum)(b[6] ? 1 : 0));

            // 7 - CamSensor 
            byte[] bCamSensor = new byte[1];
            // Three-bit field with weights b[9]=1, b[8]=2 and b[7]=4, giving values 0 to 7. For
            // example, b[7] and b[9] set with b[8] clear produce 5.
            BitArray baCamSensor = new BitArray(new bool[] { b.Get(9), b.Get(8), b.Get(7) });
            baCamSensor.CopyTo(bCamSensor, 0);
            this.Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.CamSensorEnum>(bCamSensor[0], Ajuste.Config.EngineFlags.CamSensor);

            // 8 - CamSensorEdge 
            this.Ajuste.Config.EngineFlags.CamSensorEdge = ((Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum)(b[10] ? 1 : 0));

            // 9 - Ignition_Enabled
            this.Ajuste.Config.EngineFlags.Ignition_Enabled = b[11];

            // 10 - WastedSpark
            this.Ajuste.Config.EngineFlags.WastedSpark = ((Configuration.Engine.EngineFlagsType.WastedSparkEnum)(b[12] ? 1 : 0));

            // 11 - Coil 
            this.Ajuste.Config.EngineFlags.Coil = ((Configuration.Engine.EngineFlagsType.CoilEnum)(b[13] ? 1 : 0));

            // 12 - Distributor 
            this.Ajuste.Config.EngineFlags.Distributor = b[14];

            // 13 - IgnOutputEdge
            byte[] bIgnOutputEdge = new byte[1];
            // Same three-bit packing over positions 15 to 17, with position 15 as the most
            // significant bit.
            BitArray baIgnOutputEdge = new BitArray(new bool[] { b.Get(17), b.Get(16), b.Get(15) });
            baIgnOutputEdge.CopyTo(bIgnOutputEdge, 0);
            this.Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.IgnOutputEdgeEnum>(bIgnOutputEdge[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            // 14 - RpmLoad_Enabled,
            this.Ajuste.Config.EngineFlags.RpmLoad_Enabled = b[18];

            // 15 - BankA_Enabled, 
            this.Ajuste.Config.EngineFlags.BankA_Enabled = b[20];

            // 16 - BankA_Mode]
            byte[] bBankA_Mode = new byte[1];
            // Bank A mode occupies positions 21 to 23 and sits right after its enable bit at 20.
            // Position 21 carries weight 4.
            BitArray baBankA_Mode = new BitArray(new bool[] { b.Get(23), b.Get(22), b.Get(21) });
            baBankA_Mode.CopyTo(bBankA_Mode, 0);
            this.Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(bBankA_Mode[0], Ajuste.Config.EngineFlags.BankA_Mode);

            // 17 - BankB_Enabled,
            this.Ajuste.Config.EngineFlags.BankB_Enabled = b[24];

            // 18 - BankB_Mode]
            byte[] bBankB_Mode = new byte[1];
            // Bank B mirrors Bank A four positions later: enable at 24, mode at 25 to 27. Both
            // banks are decoded into the same BankModeEnum.
            BitArray baBankB_Mode = new BitArray(new bool[] { b.Get(27), b.Get(26), b.Get(25) });
            baBankB_Mode.CopyTo(bBankB_Mode, 0);
            this.Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(bBankB_Mode[0], Ajuste.Config.EngineFlags.BankB_Mode);

            // 19 - AngleMode
            byte[] bAngleMode = new byte[1];
            // Two-bit field at positions 28 and 29. After this, positions 30 and 31 are skipped
            // and decoding resumes at 32.
            BitArray baAngleMode = new BitArray(new bool[] { b.Get(29), b.Get(28) });
            baAngleMode.CopyTo(bAngleMode, 0);
            this.Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.AngleModeEnum>(bAngleMode[0], Ajuste.Config.EngineFlags.AngleMode);

            // 20 - StartUpA
            this.Ajuste.Config.EngineFlags.StartUpA = b.Get(32);

            // 21 - StartUpB 
            this.Ajuste.Config.EngineFlags.StartUpB = b.Get(33);

            // 22 - FirstPulseA 
            this.Ajuste.Config.EngineFlags.FirstPulseA = b.Get(34);

            // 23 - FirstPulseB
            this.Ajuste.Config.EngineFlags.FirstPulseB = b.Get(35);

            // 24 - WheelCamSensorCondMode
            byte[] bWheelCamSensorCondMode = new byte[1];
            BitArray baWheelCamSensorCondMode = new BitArray(new bool[] { b.Get(37), b.Get(36) });
            baWheelCamSensorCondMode.CopyTo(bWheelCamSensorCondMode, 0);
            this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.WheelCamSensorCondModeEnum>(bWheelCamSensorCondMode[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            //25 - InjCylTrim_HiMap_Enabled
            this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = b.Get(38);

            //26 - WheelType
            byte[] bWheelType = new byte[1];
            BitArray baWheelType = new BitArray(new bool[] { b.Get(41), b.Get(40), b.Get(39) });
            baWheelType.CopyTo(bWheelType, 0);
            this.Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.WheelTypeEnum>(bWheelType[0], Ajuste.Config.EngineFlags.WheelType);

            //27 - HardCut_Enabled
            this.Ajuste.Config.EngineFlags.HardCut_Enabled = b.Get(42);

            //28 - HardCutMode
            byte[] bHardCutMode = new byte[1];
            BitArray baHardCutMode = new BitArray(new bool[] { b.Get(44), b.Get(43) });
            baHardCutMode.CopyTo(bHardCutMode, 0);
            this.Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.HardCutModeEnum>(bHardCutMode[0], Ajuste.Config.EngineFlags.HardCutMode);

            //29 - CutOff_Enabled
            this.Ajuste.Config.EngineFlags.CutOff_Enabled = b.Get(45);

            //30 - IgnitionMaxTiming_Enabled
            this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = b.Get(46);

            //31 - IgnitionMinTiming_Enabled
            this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = b.Get(47);

            //32 - MSDCut_Enabled
            this.Ajuste.Config.EngineFlags.MSDCut_Enabled = b.Get(48);

            //33 - MSDCutType
            byte[] bMSDCutType = new byte[1];
            BitArray baMSDCutType = new BitArray(new bool[] { b.Get(50), b.Get(49) });
            baMSDCutType.CopyTo(bMSDCutType, 0);
            this.Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.MSDCutTypeEnum>(bMSDCutType[0], Ajuste.Config.EngineFlags.MSDCutType);

            //34 - BankACylinderTrim_EN,
            this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN = b.Get(51);

            //35 - BankBCylinderTrim_EN,
            this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = b.Get(52);

            //36 - OutputPins_EN,
            this.Ajuste.Config.EngineFlags.OutputPins_EN = b.Get(53);

            //37 - DwellMode
            byte[] bDwellMode = new byte[1];
            BitArray baDwellMode = new BitArray(new bool[] { b.Get(55), b.Get(54) });
            baDwellMode.CopyTo(bDwellMode, 0);
            this.Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.DwellModeEnum>(bDwellMode[0], Ajuste.Config.EngineFlags.DwellMode);

            // Positions 56 to 59 are plain booleans, read with b.Get, which behaves the same as
            // the indexer used earlier in this method.
            this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = b.Get(56);

            this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = b.Get(57);

            this.Ajuste.Config.EngineFlags.VeldeNixBus = b.Get(58);

            this.Ajuste.Config.EngineFlags.VeldeNix_EN = b.Get(59);

            byte[] bBits60_61 = new byte[1];
            // Positions 60 and 61 pack into 0 to 3, with b[60] worth 2 and b[61] worth 1.
            BitArray baBits60_61 = new BitArray(new bool[] { b.Get(61), b.Get(60) });
            baBits60_61.CopyTo(bBits60_61, 0);
            this.Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.HardCutValueModeEnum>(bBits60_61[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = b.Get(62);

            // The last bit, position 63, picks the decoder mode directly with no enum parsing: set
            // gives Multiplos and clear gives Unico.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = b.Get(63) ? Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Unico;

        }
        
        /// <summary>
        /// Decodes the second engine flag word. At least 16 bits are required, but only positions 0
        /// to 6 are used.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EngineFlags2.BankAFastInj_EN = b.Get(0);

            Ajuste.Config.EngineFlags2.BankBFastInj_EN = b.Get(1);

            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = b.Get(2);

            byte[] bBits3_4 = new byte[1];
            
            // Positions 3 and 4 form a two-bit value with b[3] as the high bit. For example, only
            // b[3] set gives 2.
            BitArray baBits3_4 = new BitArray(new bool[] { b.Get(4),b.Get(3) });
            baBits3_4.CopyTo(bBits3_4, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlags2Type.HardCut_CustomIgnModeEnum>(bBits3_4[0], Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);


            // Positions 5 and 6 use the same packing: b[5] is worth 2 and b[6] is worth 1.
            byte[] bBits5_6 = new byte[1];
            BitArray baBits5_6 = new BitArray(new bool[] { b.Get(6), b.Get(5) });
            baBits5_6.CopyTo(bBits5_6, 0);
            
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = Extensions.TryParseEnum<Configuration.Engine.EngineFlags2Type.HardCut_RPMOptionEnum>(bBits5_6[0], Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }

        /// <summary>
        /// Rebuilds the injection angle table from a flat sequence of unsigned 16-bit values. Each
        /// entry consumes three of them in order: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {

            // Shared cursor that ToUShort advances through the ref parameter. Because every read
            // moves it forward, the order of the three reads per entry must match the buffer
            // layout exactly.
            int Offset = 0;


            // The table is emptied first so that it holds only the entries decoded in this call,
            // keyed 0 to capacity minus one.
            Ajuste.Config.InjAngleTable.Table.Clear();

            // The loop always runs for the fixed capacity, whatever the buffer length, so the
            // buffer must contain at least capacity × 3 values.
            for (int index = 0; index < InjectionAngleTable.INJANGLETABLECAPACITY; index++)
            {
                InjectionAngleItem item = new InjectionAngleItem();

                // Direct casts from ushort to enum are not range-checked by the language, so any
                // raw number is stored as is.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref Offset);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref Offset);
                // Angles are stored in tenths. For example, a raw 455 becomes 45.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref Offset)) / 10;

                Ajuste.Config.InjAngleTable.Table.Add(index, item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table. Each entry consumes two unsigned 16-bit values,
        /// output then angle, so the buffer needs capacity × 2 values.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {

            int Offset = 0;


            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int index = 0; index < IgnitionAngleTable.IGNANGLETABLECAPACITY; index++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref Offset);
                // Uses the same tenths scaling as the injection table. For example, a raw 120
                // becomes 12.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref Offset)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(index, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table with three unsigned 16-bit values per entry. The first two
        /// are kept as integers, and only the third is scaled.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {

            int Offset = 0;


            // The table is cleared before refilling, as with the angle tables, so the keys run
            // from 0 upward without leftovers from an earlier load.
            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int index = 0; index < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; index++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();

                item.GapTeeth = buffer.ToUShort(ref Offset);
                item.TeethNextGap = buffer.ToUShort(ref Offset);
                // Threshold is stored in thousandths. For example, a raw 750 becomes 0.75.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref Offset)) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(index, item);
            }
        }

        /// <summary>
        /// Maps each of positions 0 to 15 to one edit-mode setting. Each bit is cast to enum value
        /// 0 or 1, and positions 7 and 8 use PinModeEnum instead of EditionModeEnum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            // Uses the same reversed bit order as the engine flags, so position 0 here is the
            // first entry of the converted array.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(b[0] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(b[1] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(b[2] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(b[3] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(b[4] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(b[5] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(b[6] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(b[7] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(b[8] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(b[9] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(b[10] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(b[11] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(b[12] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(b[13] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (EditionModeFlagsType.EditionModeEnum)(b[14] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (EditionModeFlagsType.EditionModeEnum)(b[15] ? 1 : 0);

        }
                
        /// <summary>
        /// Decodes launch-control flags from 16 positions. Positions 0 to 5, 11 and 15 are stored
        /// as plain booleans, and the rest become enums.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = b[0];

            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = b[1];

            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = b[2];

            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = b[3];

            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = b[4];

            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = b[5];

            // Single bits cast to LaunchAdvancedModeEnum here, at position 9 and at position 12
            // share one encoding: clear is 0 and set is 1.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(b[6] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(b[7] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(b[8] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(b[9] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(b[10] ? 1 : 0);

            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = b[11];

            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(b[12] ? 1 : 0);

            byte[] bBits13_14 = new byte[1];
            // Positions 13 and 14 form the only multi-bit field in this word. b[13] is worth 2, so
            // only b[13] set gives 2.
            BitArray baBits13_14 = new BitArray(new bool[] { b.Get(14), b.Get(13) });
            baBits13_14.CopyTo(bBits13_14, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(bBits13_14[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Position 15 is read last and completes all 16 positions of the word.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = b[15];
            
        }
        
        /// <summary>
        /// Decodes throttle and pedal flags. At least 32 bits are required, but the highest
        /// position read is 26. Positions 5, 6 and 27 to 31 are not read.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bTpsType = new byte[1];
            // Two-bit field at the start of the word, with b[0] worth 2 and b[1] worth 1.
            BitArray baTpsType = new BitArray(new bool[] { b.Get(1), b.Get(0) });
            baTpsType.CopyTo(bTpsType, 0);
            this.Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(bTpsType[0], Ajuste.Config.ThrottleEtcFlags.TpsType);


            byte[] bThrottleSpeed = new byte[1];
            // Positions 2 to 4 pack into 0 to 7 with b[2] as the high bit. For example, b[2] and
            // b[4] set give 5.
            BitArray baThrottleSpeed = new BitArray(new bool[] { b.Get(4), b.Get(3), b.Get(2) });
            baThrottleSpeed.CopyTo(bThrottleSpeed, 0);
            this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(bThrottleSpeed[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            // Position 7 is read alone as a boolean, and positions 5 and 6 between it and the
            // previous field are left unused.
            this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = b[7];

            byte[] bPedalType = new byte[1];
            BitArray baPedalType = new BitArray(new bool[] { b.Get(9), b.Get(8) });
            baPedalType.CopyTo(bPedalType, 0);
            this.Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(bPedalType[0], Ajuste.Config.ThrottleEtcFlags.PedalType);


            byte[] bTrottle_1_Type = new byte[1];
            // First throttle type, at positions 10 to 12. The second throttle at positions 17 to
            // 19 uses the same ThrottleTypeEnum and packing.
            BitArray baTrottle_1_Type = new BitArray(new bool[] { b.Get(12), b.Get(11), b.Get(10) });
            baTrottle_1_Type.CopyTo(bTrottle_1_Type, 0);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(bTrottle_1_Type[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);


            this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = b[13];

            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = b[14];

            this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = b[15];

            this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = b[16];

            byte[] bTrottle_2_Type = new byte[1];
            BitArray baTrottle_2_Type = new BitArray(new bool[] { b.Get(19), b.Get(18), b.Get(17) });
            baTrottle_2_Type.CopyTo(bTrottle_2_Type, 0);
            this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(bTrottle_2_Type[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);


            byte[] bPedalMode = new byte[1];
            // Three-bit pedal mode at positions 20 to 22, followed by two two-bit fields at 23–24
            // and 25–26.
            BitArray baPedalMode = new BitArray(new bool[] { b.Get(22), b.Get(21), b.Get(20) });
            baPedalMode.CopyTo(bPedalMode, 0);
            this.Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(bPedalMode[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            byte[] bThrottleInputMode = new byte[1];
            BitArray baThrottleInputMode = new BitArray(new bool[] { b.Get(24), b.Get(23) });
            baThrottleInputMode.CopyTo(bThrottleInputMode, 0);
            this.Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleInputModeEnum>(bThrottleInputMode[0], Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);

            byte[] bThrottleSENTModel = new byte[1];
            BitArray baThrottleSENTModel = new BitArray(new bool[] { b.Get(26), b.Get(25) });
            baThrottleSENTModel.CopyTo(bThrottleSENTModel, 0);
            this.Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSENTModelEnum>(bThrottleSENTModel[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel);
        }

        /// <summary>
        /// Decodes idle-control flags from at least 16 bits. Booleans and two three-bit enums are
        /// interleaved in the word.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = b[0];
            byte[] bActuatorType = new byte[1];
            // Actuator type packs positions 1 to 3, with b[1] worth 4. For example, b[2] and b[3]
            // set give 3.
            BitArray baActuatorType = new BitArray(new bool[] { b.Get(3), b.Get(2), b.Get(1) });
            baActuatorType.CopyTo(bActuatorType, 0);
            this.Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(bActuatorType[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = b[4];
            byte[] bStepMotorType = new byte[1];
            // Step motor type uses positions 5 to 7 the same way, with b[5] as the high bit.
            BitArray baStepMotorType = new BitArray(new bool[] { b.Get(7), b.Get(6), b.Get(5) });
            baStepMotorType.CopyTo(bStepMotorType, 0);
            this.Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(bStepMotorType[0], Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = b[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = b[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = b[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = b[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = b[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = b[13];
            // Position 14 is the last bit read, so position 15 of the 16 required is not used.
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = b[14];
        }
    }
}
