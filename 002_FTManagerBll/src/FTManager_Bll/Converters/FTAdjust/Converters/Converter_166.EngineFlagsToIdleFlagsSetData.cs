/*
 * Decodes raw configuration buffers into the sections of Ajuste.Config. Each flag method turns its
 * buffer into a bit array, rejects it if it is shorter than its layout, then assigns every
 * property from fixed bit positions. Single bits become bools or pick one of two enum members, and
 * two- or three-bit groups are packed into a byte and passed to Extensions.TryParseEnum. The table
 * methods empty their table and rebuild it from 16-bit values read in a fixed order through one
 * shared index. Each method writes only its own section of Ajuste.Config.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {



        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from a 64-bit flag block. Every position is fixed, so
        /// the bit layout of the buffer and the order of the fields here must match exactly.
        /// </summary>
        private void EngineFlags_SetData( ByteArray buffer )
        {
            // All positions below index into this array, so the order in which
            // BitMisc.ToReverseBitArray lays out the bits decides which raw bit each property
            // receives. The other flag methods depend on the same conversion.
            var bytes = BitMisc.ToReverseBitArray( buffer.ToArray() );
            // The highest position read is 63, so an array of fewer than 64 bits is rejected
            // before any property changes. A longer array passes, and its extra bits are not read.
            if(bytes.Count < 64)
                throw new InvalidOperationException( "Buffer de tamanho inválido." );

            // A set bit selects the first enum member in the conditional and a clear bit the
            // second; for example, bit 0 set gives Rotativo and clear gives Pistao.
            Ajuste.Config.EngineFlags.EngineType = bytes[ 0 ] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = bytes[ 1 ] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            // The polarity is reversed compared with the lines around it: a set bit means Disabled
            // and a clear bit Enabled.
            Ajuste.Config.EngineFlags.TpsIdleMap = bytes[ 2 ] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = bytes[ 3 ] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;
            var WheelCamSensor = new byte[1];
            // This is a two-bit field at positions 4 and 5. The BitArray built from a bool array
            // treats element 0 as its least significant bit, and CopyTo packs the bits into the
            // byte starting from the low bit. Position 5 is therefore the low bit and position 4
            // the high bit. For example, 4 set and 5 clear gives 2, and both set gives 3.
            var WheelCamSensorBit = new BitArray( new[] { bytes.Get( 5 ), bytes.Get( 4 ) } );
            WheelCamSensorBit.CopyTo( WheelCamSensor, 0 );
            // The decoded number is passed to Extensions.TryParseEnum together with the property's
            // current value. Every multi-bit field in this file follows the same pattern.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum( WheelCamSensor[ 0 ], Ajuste.Config.EngineFlags.WheelSensor );
            Ajuste.Config.EngineFlags.WheelSensorEdge = bytes[ 6 ] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;
            var CamSensor = new byte[1];
            // This three-bit field gives weight 4 to position 7, weight 2 to position 8 and weight
            // 1 to position 9. For example, 7 clear with 8 and 9 set decodes to 3. The one-byte
            // target holds the three bits, and its upper bits stay zero.
            var CamSensorBit = new BitArray( new[] { bytes.Get( 9 ), bytes.Get( 8 ), bytes.Get( 7 ) } );
            CamSensorBit.CopyTo( CamSensor, 0 );

            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum( CamSensor[ 0 ], Ajuste.Config.EngineFlags.CamSensor );
            Ajuste.Config.EngineFlags.CamSensorEdge = bytes[ 10 ] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            // Plain bool properties take the bit as it is, with no enum mapping.
            Ajuste.Config.EngineFlags.Ignition_Enabled = bytes[ 11 ];
            Ajuste.Config.EngineFlags.WastedSpark = bytes[ 12 ] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = bytes[ 13 ] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            Ajuste.Config.EngineFlags.Distributor = bytes[ 14 ];
            var IgnOutputEdge = new byte[1];
            // This uses the same high-bit-first order over positions 15 to 17, so position 15
            // alone set gives 4.
            var IgnOutputEdgeBit = new BitArray( new[] { bytes.Get( 17 ), bytes.Get( 16), bytes.Get( 15 ) } );
            IgnOutputEdgeBit.CopyTo( IgnOutputEdge, 0 );
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum( IgnOutputEdge[ 0 ], Ajuste.Config.EngineFlags.IgnOutputEdge );
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bytes[ 18 ];
            Ajuste.Config.EngineFlags.BankA_Enabled = bytes[ 20 ];
            var BankA_Mode = new byte[1];
            // The bank mode occupies positions 21 to 23, with 21 as the high bit. For example, 21
            // and 23 set with 22 clear decodes to 5.
            var BankA_ModeBit = new BitArray( new[] { bytes.Get( 23 ), bytes.Get( 22 ), bytes.Get( 21 ) } );
            BankA_ModeBit.CopyTo( BankA_Mode, 0 );
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum( BankA_Mode[ 0 ], Ajuste.Config.EngineFlags.BankA_Mode );
            Ajuste.Config.EngineFlags.BankB_Enabled = bytes[ 24 ];
            var BankB_Mode = new byte[1];
            // The second bank uses the same three-bit layout, shifted to positions 25 to 27.
            var BankB_ModeBit = new BitArray( new[] { bytes.Get( 27 ), bytes.Get( 26 ), bytes.Get( 25 ) } );
            BankB_ModeBit.CopyTo( BankB_Mode, 0 );
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum( BankB_Mode[ 0 ], Ajuste.Config.EngineFlags.BankB_Mode );
            var AngleMode = new byte[1];
            // This two-bit field is at positions 28 and 29, with 28 as the high bit.
            var AngleModeBit = new BitArray( new[] { bytes.Get( 29 ), bytes.Get( 28 ) } );
            AngleModeBit.CopyTo( AngleMode, 0 );
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum( AngleMode[ 0 ], Ajuste.Config.EngineFlags.AngleMode );
            Ajuste.Config.EngineFlags.StartUpA = bytes.Get( 32 );
            Ajuste.Config.EngineFlags.StartUpB = bytes.Get( 33 );
            Ajuste.Config.EngineFlags.FirstPulseA = bytes.Get( 34 );
            Ajuste.Config.EngineFlags.FirstPulseB = bytes.Get( 35 );
            var WheelCamSensorCondMode = new byte[1];
            // Positions 36 and 37 hold a two-bit value, with 36 as the high bit. For example, only
            // 37 set gives 1.
            var WheelCamSensorCondModeBit = new BitArray( new[] { bytes.Get( 37 ), bytes.Get( 36 ) } );
            WheelCamSensorCondModeBit.CopyTo( WheelCamSensorCondMode, 0 );
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum( WheelCamSensorCondMode[ 0 ], Ajuste.Config.EngineFlags.WheelCamSensorCondMode );
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bytes.Get( 38 );
            var WheelType = new byte[1];
            // The wheel type is a three-bit value over positions 39 to 41, so the result ranges
            // from 0 to 7 before TryParseEnum sees it.
            var WheelTypeBit = new BitArray( new[] { bytes.Get( 41 ), bytes.Get( 40 ), bytes.Get( 39 ) } );
            WheelTypeBit.CopyTo( WheelType, 0 );
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum( WheelType[ 0 ], Ajuste.Config.EngineFlags.WheelType );
            Ajuste.Config.EngineFlags.HardCut_Enabled = bytes.Get( 42 );
            var HardCutMode = new byte[1];
            // This two-bit mode sits right after its enable bit at 42. It is read from positions
            // 43 (high) and 44 (low).
            var HardCutModeBit = new BitArray( new[] { bytes.Get( 44 ), bytes.Get( 43 ) } );
            HardCutModeBit.CopyTo( HardCutMode, 0 );
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum( HardCutMode[ 0 ], Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = bytes.Get( 45 );
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bytes.Get( 46 );
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bytes.Get( 47 );
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bytes.Get( 48 );
            var MSDCutType = new byte[1];
            // The cut type uses positions 49 (high) and 50 (low), following its enable bit at 48.
            var MSDCutTypeBit = new BitArray( new[] { bytes.Get( 50 ), bytes.Get( 49 ) } );
            MSDCutTypeBit.CopyTo( MSDCutType, 0 );
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum( MSDCutType[ 0 ], Ajuste.Config.EngineFlags.MSDCutType );
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bytes.Get( 51 );
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bytes.Get( 52 );
            Ajuste.Config.EngineFlags.OutputPins_EN = bytes.Get( 53 );
            var DwellMode = new byte[1];
            // The dwell mode uses positions 54 (high) and 55 (low).
            var DwellModeBit = new BitArray( new[] { bytes.Get( 55 ), bytes.Get( 54 ) } );
            DwellModeBit.CopyTo( DwellMode, 0 );
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum( DwellMode[ 0 ], Ajuste.Config.EngineFlags.DwellMode );
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bytes.Get( 56 );
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bytes.Get( 57 );
            Ajuste.Config.EngineFlags.VeldeNixBus = bytes.Get( 58 );
            Ajuste.Config.EngineFlags.VeldeNix_EN = bytes.Get( 59 );
            var HardCut_ValueMode = new byte[1];
            // This two-bit value is at positions 60 (high) and 61 (low). For example, both set
            // gives 3.
            var HardCut_ValueModeBit = new BitArray( new[] { bytes.Get( 61 ), bytes.Get( 60 ) } );
            HardCut_ValueModeBit.CopyTo( HardCut_ValueMode, 0 );
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum( HardCut_ValueMode[ 0 ], Ajuste.Config.EngineFlags.HardCut_ValueMode );
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bytes.Get( 62 );
            // Bit 63 is the last position read, which is why the guard requires 64 bits. A set bit
            // selects Multiplos and a clear bit selects Unico.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = bytes.Get(63 ) ? EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// Rebuilds the injection angle table with exactly INJANGLETABLECAPACITY entries, reading
        /// three 16-bit values per entry. Nothing here compares the buffer length with what the
        /// loop reads.
        /// </summary>
        private void InjAngleTable_SetData( ByteArray buffer )
        {
            // The one index is shared by every ToUShort call through ref, so the order of the
            // reads inside the loop sets the field layout: output, then bank, then angle.
            int index = 0;
            // Clearing first leaves only this buffer's entries in the table. Without it, the keyed
            // Add calls would meet keys left from an earlier load.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int item = 0; item < InjectionAngleTable.INJANGLETABLECAPACITY; item++)
            {
                InjectionAngleItem valor = new InjectionAngleItem();
                // Casting a number to an enum in C# does not check that it names a defined member,
                // so an unlisted value is stored as that number.
                valor.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort( ref index );
                valor.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort( ref index );
                // Converting to double before dividing keeps the tenths. A raw 1235 becomes 123.5,
                // whereas integer division of the ushort would give 123.
                valor.Angulo = Convert.ToDouble( buffer.ToUShort( ref index ) ) / 10;
                // The loop counter is the key, so the entries are keyed 0 to capacity minus 1 in
                // buffer order.
                Ajuste.Config.InjAngleTable.Table.Add( item, valor );
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table with two 16-bit values per entry, output then angle.
        /// It has no bank field, unlike the injection table.
        /// </summary>
        private void IgnAngleTable_SetData( ByteArray buffer )
        {
            int index = 0;
            // Emptying the table first keeps the keys 0 to capacity minus 1 from meeting entries
            // left by an earlier load.
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int item = 0; item < IgnitionAngleTable.IGNANGLETABLECAPACITY; item++)
            {
                IgnitionAngleItem valor = new IgnitionAngleItem();
                valor.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort( ref index );
                // The angle uses the same tenths scale as the injection table; for example, a raw
                // 900 becomes 90.0.
                valor.Angulo = Convert.ToDouble( buffer.ToUShort( ref index ) ) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add( item, valor );
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table, reading three 16-bit values per entry in the order gap
        /// teeth, teeth to the next gap, then threshold.
        /// </summary>
        private void WheelGapTable_SetData( ByteArray buffer )
        {
            int index = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int item = 0; item < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; item++)
            {
                WheelGapSetupItem valor = new WheelGapSetupItem();
                valor.GapTeeth = buffer.ToUShort( ref index );
                valor.TeethNextGap = buffer.ToUShort( ref index );
                // The threshold is stored in thousandths, so a raw 1500 becomes 1.5 and a raw 250
                // becomes 0.25. Converting to double first keeps the fraction.
                valor.Threshold = Convert.ToDouble( buffer.ToUShort( ref index ) ) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add( item, valor );
            }
        }
        /// <summary>
        /// Fills Ajuste.Config.EditionModeFlags from a 16-bit block. Most bits choose Avancado when
        /// set and Simples when clear.
        /// </summary>
        private void EditionModeFlags_SetData( ByteArray buffer )
        {
            var bytes = BitMisc.ToReverseBitArray( buffer.ToArray() );
            // Position 15 is the highest bit read, so fewer than 16 bits is rejected before any
            // property is written.
            if(bytes.Count < 16)
                throw new InvalidOperationException( "Buffer de tamanho inválido." );

            Ajuste.Config.EditionModeFlags.InjTableMode = bytes[ 0 ] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = bytes[ 1 ] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjFastInject = bytes[ 2 ] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = bytes[ 3 ] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = bytes[ 4 ] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WheelTypeMode = bytes[ 5 ] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = bytes[ 6 ] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            // Bits 7 and 8 use a different enum, PinModeEnum: a set bit means Manual and a clear
            // bit means Auto.
            Ajuste.Config.EditionModeFlags.InjPinMode = bytes[ 7 ] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = bytes[ 8 ] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;

            // Bits 9 to 15 return to the Avancado and Simples mapping.
            Ajuste.Config.EditionModeFlags.IdleEditionMode = bytes[9] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = bytes[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = bytes[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControlMode = bytes[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.TractionControlMode = bytes[13] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = bytes[14] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = bytes[15] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
        }
        /// <summary>
        /// Fills Ajuste.Config.LaunchControlFlags from a 16-bit block. It mixes plain bools,
        /// two-way enum choices and one two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData( ByteArray buffer )
        {
            var bytes = BitMisc.ToReverseBitArray( buffer.ToArray() );
            // Position 15 is the highest bit read, so the guard requires 16 bits.
            if(bytes.Count < 16)
                throw new InvalidOperationException( "Buffer de tamanho inválido." );

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bytes[ 0 ];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bytes[ 1 ];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bytes[ 2 ];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bytes[ 3 ];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bytes[ 4 ];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bytes[ 5 ];
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = bytes[ 6 ] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = bytes[ 7 ] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            // A set bit selects Roda_Traseira as the speed reference and a clear bit selects
            // Roda_Dianteira.
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = bytes[ 8 ] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = bytes[ 9 ] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = bytes[ 10 ] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bytes[ 11 ];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = bytes[ 12 ] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            var TwoStepInputMode = new byte[1];
            // This is a two-bit field with position 13 as the high bit and 14 as the low bit. For
            // example, 13 set and 14 clear gives 2.
            var TwoStepInputModeBit = new BitArray( new[] { bytes.Get( 14 ), bytes.Get( 13 ) } );
            TwoStepInputModeBit.CopyTo( TwoStepInputMode, 0 );
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum( TwoStepInputMode[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bytes[ 15 ];
        }

        /// <summary>
        /// Fills Ajuste.Config.ThrottleEtcFlags from a block that must hold at least 32 bits. Most
        /// of its fields are multi-bit types decoded high bit first.
        /// </summary>
        private void ThrottleEtcFlags_SetData( ByteArray buffer )
        {
            var bytes = BitMisc.ToReverseBitArray( buffer.ToArray() );
            if(bytes.Count < 32)
                throw new InvalidOperationException( "Buffer de tamanho inválido." );

            var TpsType = new byte[1];
            // Positions 0 and 1 form a two-bit value with 0 as the high bit. For example, 0 clear
            // and 1 set gives 1.
            var TpsTypeBit = new BitArray( new[] { bytes.Get( 1 ), bytes.Get( 0 ) } );
            TpsTypeBit.CopyTo( TpsType, 0 );
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum( TpsType[ 0 ], Ajuste.Config.ThrottleEtcFlags.TpsType );
            var ThrottleSpeed = new byte[1];
            // This three-bit speed value uses positions 2 to 4, with weight 4 on position 2. For
            // example, 2 set alone gives 4.
            var ThrottleSpeedBit = new BitArray( new[] { bytes.Get( 4 ), bytes.Get( 3 ), bytes.Get( 2 ) } );
            ThrottleSpeedBit.CopyTo( ThrottleSpeed, 0 );
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum( ThrottleSpeed[ 0 ], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed );
            var pedalmode = new byte[1];
            var pedalmodeBit = new BitArray( new[] { bytes.Get( 6 ), bytes.Get( 5 ) } );
            pedalmodeBit.CopyTo( pedalmode, 0 );
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum( pedalmode[ 0 ], Ajuste.Config.ThrottleEtcFlags.PedalMode);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bytes[ 7 ];
            var PedalType = new byte[1];
            // The pedal type is a two-bit field at positions 8 (high) and 9 (low).
            var PedalTypeBit = new BitArray( new[] { bytes.Get( 9 ), bytes.Get( 8 ) } );
            PedalTypeBit.CopyTo( PedalType, 0 );
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum( PedalType[ 0 ], Ajuste.Config.ThrottleEtcFlags.PedalType);
            var Throttle_1_Type = new byte[1];
            // The first throttle type is three bits at positions 10 to 12. Position 10 is the high
            // bit, so 11 and 12 set decodes to 3.
            var Throttle_1_TypeBit = new BitArray( new[] { bytes.Get( 12 ), bytes.Get( 11 ), bytes.Get( 10 ) } );
            Throttle_1_TypeBit.CopyTo( Throttle_1_Type, 0 );
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum( Throttle_1_Type[ 0 ], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bytes[ 13 ];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bytes[ 14 ];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bytes[ 15 ];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bytes[ 16 ];
            var Throttle_2_Type = new byte[1];
            // The second throttle type uses the same three-bit layout at positions 17 to 19.
            // Position 19 is the highest bit this method reads.
            var Throttle_2_TypeBit = new BitArray( new[] { bytes.Get( 19 ), bytes.Get( 18 ), bytes.Get( 17 ) } );
            Throttle_2_TypeBit.CopyTo( Throttle_2_Type, 0 );
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum( Throttle_2_Type[ 0 ], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type );
        }

        /// <summary>
        /// Fills Ajuste.Config.IdleFlags from a block that must hold at least 16 bits.
        /// </summary>
        private void IdleFlags_SetData( ByteArray buffer )
        {
            var bytes = BitMisc.ToReverseBitArray( buffer.ToArray() );
            if(bytes.Count < 16)
                throw new InvalidOperationException( "Buffer de tamanho inválido." );

            Ajuste.Config.IdleFlags.IdleEnabled = bytes[ 0 ];
            var ActuatorType = new byte[1];
            // The actuator type is three bits at positions 1 to 3, with 1 as the high bit. For
            // example, 2 and 3 set with 1 clear decodes to 3.
            var ActuatorTypeBit = new BitArray( new[] { bytes.Get( 3), bytes.Get( 2 ), bytes.Get( 1 ) } );
            ActuatorTypeBit.CopyTo( ActuatorType, 0 );
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum( ActuatorType[ 0 ], Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bytes[ 4 ];
            var StepMotorType = new byte[1];
            // The step motor type uses positions 5 to 7 in the same order, so 5 set alone gives 4.
            var StepMotorTypeBit = new BitArray( new[] { bytes.Get( 7 ), bytes.Get( 6 ), bytes.Get( 5 ) } );
            StepMotorTypeBit.CopyTo( StepMotorType, 0 );
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum( StepMotorType[ 0 ], Ajuste.Config.IdleFlags.StepMotorType);
            Ajuste.Config.IdleFlags.OpenTps_EN = bytes[ 8 ];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bytes[ 9 ];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bytes[ 10 ];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bytes[ 11 ];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bytes[ 12 ];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bytes[ 13 ];
            // Bit 14 is the last position this method reads.
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bytes[ 14 ];

        }
    }
}
