/*
 * Decodes raw configuration buffers into the matching sections of Ajuste.Config. It covers five
 * flag groups (engine, edition mode, launch control, throttle/ETC and idle) and three fixed-size
 * tables (injection angles, ignition angles and wheel gaps). Each flag method turns its buffer
 * into a BitArray with BitMisc.ToReverseBitArray and checks a minimum bit count. It then maps
 * single bits to booleans or two-valued enums and packs runs of two or three bits into a small
 * integer for TryParseEnum. Each table method empties its table and refills it from consecutive
 * 16-bit values. The methods write disjoint parts of Ajuste.Config and read none of each other's
 * results, so their call order does not matter.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_129 : IConverter
    {

        #region Propriedades


        #endregion

        #region Atributos EngineFlags

        #region EngineFlags

        /// <summary>
        /// Reads at least 64 bits of engine flags, one bit or bit group per setting, at positions
        /// fixed by the buffer layout. Moving or resizing any group shifts every setting read after
        /// it.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // The BitArray indexes below follow whatever bit order ToReverseBitArray produces, so
            // the positions read here only hold for that order.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any bit is read, so a short buffer fails with this
            // exception and leaves every engine flag unchanged. A buffer of exactly 8 bytes gives
            // 64 bits and passes.
            if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // For two-valued settings a set bit chooses the first enum member and a clear bit the
            // second. For example, ba[0] true gives Rotativo and false gives Pistao.
            Ajuste.Config.EngineFlags.EngineType = ba[0]
                ? Configuration.Engine.EngineFlagsType.EngineTypeEnum.Rotativo
                : Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = ba[1]
                ? Configuration.Engine.EngineFlagsType.MainMapEnum.MAP
                : Configuration.Engine.EngineFlagsType.MainMapEnum.TPS;
            Ajuste.Config.EngineFlags.TpsIdleMap = ba[2]
                ? Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Disabled
                : Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = ba[3]
                ? Configuration.Engine.EngineFlagsType.FastMapEnum.MAP
                : Configuration.Engine.EngineFlagsType.FastMapEnum.TPS;
            // The byte starts at zero, so bits the small BitArray does not cover stay clear and
            // the result equals the packed field alone.
            byte[] buffer4 = new byte[1];
            // The bools are listed in reverse index order because a BitArray built from a bool
            // array puts element 0 in the lowest bit. So ba[5] has weight 1 and ba[4] has weight
            // 2. If ba[4] is set and ba[5] is clear, the value is 2.
            BitArray ba4 = new BitArray(new[] { ba.Get(5), ba.Get(4) });
            ba4.CopyTo(buffer4, 0);
            // The packed number goes to TryParseEnum together with the property's current value,
            // and the result replaces the property.
            Ajuste.Config.EngineFlags.WheelSensor =
                ((int)buffer4[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.WheelSensorHallEnum>(
                    Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = ba[6]
                ? Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Descida
                : Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida;
            byte[] buffer8 = new byte[1];
            // Three bits work the same way, with ba[9] weight 1, ba[8] weight 2 and ba[7] weight
            // 4. With ba[7] and ba[9] set and ba[8] clear, the value is 5, giving a range of 0 to
            // 7.
            BitArray ba8 = new BitArray(new[] { ba.Get(9), ba.Get(8), ba.Get(7) });
            ba8.CopyTo(buffer8, 0);
            Ajuste.Config.EngineFlags.CamSensor =
                ((int)buffer8[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.CamSensorEnum>(
                    Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = ba[10]
                ? Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Descida
                : Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida;
            // Plain on/off settings take the bit directly, so a set bit means true.
            Ajuste.Config.EngineFlags.Ignition_Enabled = ba[11];
            Ajuste.Config.EngineFlags.WastedSpark = ba[12]
                ? Configuration.Engine.EngineFlagsType.WastedSparkEnum.Perdida
                : Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = ba[13]
                ? Configuration.Engine.EngineFlagsType.CoilEnum.Double
                : Configuration.Engine.EngineFlagsType.CoilEnum.Single;
            Ajuste.Config.EngineFlags.Distributor = ba[14];
            byte[] buffer16 = new byte[1];
            // Same three-bit packing for the ignition output edge: ba[17] is the lowest bit and
            // ba[15] the highest.
            BitArray ba16 = new BitArray(new[] { ba.Get(17), ba.Get(16), ba.Get(15) });
            ba16.CopyTo(buffer16, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge =
                ((int)buffer16[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.IgnOutputEdgeEnum>(
                    Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = ba[18];
            Ajuste.Config.EngineFlags.BankA_Enabled = ba[20];
            byte[] buffer22 = new byte[1];
            // Bank A mode uses bits 21–23, with ba[23] as weight 1 and ba[21] as weight 4. Bank B
            // below uses the same enum at bits 25–27.
            BitArray ba22 = new BitArray(new[] { ba.Get(23), ba.Get(22), ba.Get(21) });
            ba22.CopyTo(buffer22, 0);
            Ajuste.Config.EngineFlags.BankA_Mode =
                ((int)buffer22[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(Ajuste.Config
                    .EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = ba[24];
            byte[] buffer26 = new byte[1];
            BitArray ba26 = new BitArray(new[] { ba.Get(27), ba.Get(26), ba.Get(25) });
            ba26.CopyTo(buffer26, 0);
            Ajuste.Config.EngineFlags.BankB_Mode =
                ((int)buffer26[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(Ajuste.Config
                    .EngineFlags.BankB_Mode);
            byte[] buffer28 = new byte[1];
            // Two-bit angle mode: ba[29] has weight 1 and ba[28] weight 2, giving values 0 to 3.
            BitArray ba28 = new BitArray(new[] { ba.Get(29), ba.Get(28) });
            ba28.CopyTo(buffer28, 0);
            Ajuste.Config.EngineFlags.AngleMode =
                ((int)buffer28[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.AngleModeEnum>(Ajuste.Config
                    .EngineFlags.AngleMode);

            // From here on bits are read with Get, which behaves the same as the indexer.
            Ajuste.Config.EngineFlags.StartUpA = ba.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = ba.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = ba.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = ba.Get(35);
            byte[] buffer36 = new byte[1];
            // Two-bit field at 36–37, with ba[37] as the low bit.
            BitArray ba36 = new BitArray(new[] { ba.Get(37), ba.Get(36) });
            ba36.CopyTo(buffer36, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode =
                ((int)buffer36[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.WheelCamSensorCondModeEnum>(
                    Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = ba.Get(38);
            byte[] buffer40 = new byte[1];
            // Three-bit wheel type at 39–41: with ba[39] set alone the value is 4, and with ba[41]
            // set alone it is 1.
            BitArray ba40 = new BitArray(new[] { ba.Get(41), ba.Get(40), ba.Get(39) });
            ba40.CopyTo(buffer40, 0);
            Ajuste.Config.EngineFlags.WheelType =
                ((int)buffer40[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.WheelTypeEnum>(Ajuste.Config
                    .EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = ba.Get(42);
            byte[] buffer44 = new byte[1];
            // The hard-cut mode field at 43–44 packs ba[44] as weight 1 and ba[43] as weight 2.
            BitArray ba44 = new BitArray(new[] { ba.Get(44), ba.Get(43) });
            ba44.CopyTo(buffer44, 0);
            Ajuste.Config.EngineFlags.HardCutMode =
                ((int)buffer44[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.HardCutModeEnum>(Ajuste.Config
                    .EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = ba.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = ba.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = ba.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = ba.Get(48);
            byte[] buffer50 = new byte[1];
            // The MSD cut type at 49–50 packs ba[50] as weight 1 and ba[49] as weight 2. Bit 53,
            // read below, is the highest position this method uses.
            BitArray ba50 = new BitArray(new[] { ba.Get(50), ba.Get(49) });
            ba50.CopyTo(buffer50, 0);
            Ajuste.Config.EngineFlags.MSDCutType =
                ((int)buffer50[0]).TryParseEnum<Configuration.Engine.EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags
                    .MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = ba.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = ba.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = ba.Get(53);
        }

        #endregion

        #region InjAngleTable

        /// <summary>
        /// Rebuilds the injection angle table with exactly INJANGLETABLECAPACITY entries. Each
        /// entry takes three consecutive 16-bit values: output, bank, then angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // read is passed by reference to every ToUShort call in the loop, so one offset is
            // shared across all entries and fields. Reordering the three reads would shift every
            // field after it.
            int read = 0;
            // Clearing before the loop leaves the table with only the entries decoded in this
            // call, keyed 0 to capacity minus one.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                Configuration.Injection.InjectionAngleItem item = new Configuration.Injection.InjectionAngleItem();

                // The raw number is cast straight to the enum, and a C# cast does not check it
                // against the enum's named members.
                item.Saida = (Configuration.Injection.InjectionAngleItem.InjSaida)buffer.ToUShort(ref read);
                item.Bancada =
                    (Configuration.Injection.InjectionAngleItem.InjBancada)buffer.ToUShort(ref read);
                // The angle is stored in tenths, so a raw 125 becomes 12.5 and the largest raw
                // value, 65535, becomes 6553.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref read)) / 10;
                // Entries are keyed by their position in the buffer, which is also their loop
                // index.
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        #endregion

        #region IgnAngleTable

        /// <summary>
        /// Rebuilds the ignition angle table with exactly IGNANGLETABLECAPACITY entries. Each entry
        /// takes two 16-bit values, output then angle, read through the shared offset read.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int read = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                Configuration.Ignition.IgnitionAngleItem item = new Configuration.Ignition.IgnitionAngleItem();

                item.Saida = (Configuration.Ignition.IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref read);
                // Same tenths scaling as the injection angles: a raw 300 gives 30.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref read)) / 10;
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        #endregion

        #region WheelGapTable

        /// <summary>
        /// Rebuilds the wheel gap setup table, reading three 16-bit values per entry through one
        /// shared offset.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int read = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                Configuration.WheelGapSetupItem item = new Configuration.WheelGapSetupItem();

                // Both tooth counts are stored exactly as read, with no scaling.
                item.GapTeeth = buffer.ToUShort(ref read);
                item.TeethNextGap = buffer.ToUShort(ref read);
                // The threshold is stored in thousandths, so a raw 1500 becomes 1.5 and a raw 250
                // becomes 0.25.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref read)) / 1000;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        #endregion

        #region EditionModeFlags

        /// <summary>
        /// Decodes the edition mode flags from at least 16 bits and reads bits 0 to 11. Each bit
        /// picks between two enum members.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any assignment, so a buffer under 2 bytes changes no edition
            // flag.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // For these flags a set bit means Avancado and a clear bit means Simples.
            Ajuste.Config.EditionModeFlags.InjTableMode = ba[0]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = ba[1]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjFastInject = ba[2]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = ba[3]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = ba[4]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WheelTypeMode = ba[5]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = ba[6]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            // The two pin-mode bits use a different enum, where a set bit means Manual and a clear
            // bit means Auto.
            Ajuste.Config.EditionModeFlags.InjPinMode = ba[7]
                ? Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual
                : Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = ba[8]
                ? Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual
                : Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IdleEditionMode = ba[9]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = ba[10]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = ba[11]
                ? Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado
                : Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;
        }

        #endregion

        #region LaunchControlFlags

        /// <summary>
        /// Decodes the launch-control flags from at least 16 bits. All 16 positions are read, and
        /// bits 13–14 form the only two-bit field.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A buffer shorter than 2 bytes throws here, before any launch-control setting is
            // touched.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = ba[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = ba[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = ba[2];

            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = ba[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = ba[4];

            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = ba[5];

            // The three retard modes at bits 6, 9 and 12 share one enum, where a set bit means
            // Avancado.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = ba[6]
                ? Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado
                : Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = ba[7]
                ? Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal
                : Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            // A set bit selects the rear wheel as the speed reference and a clear bit the front
            // wheel.
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = ba[8]
                ? Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira
                : Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = ba[9]
                ? Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado
                : Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = ba[10]
                ? Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico
                : Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = ba[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = ba[12]
                ? Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado
                : Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            byte[] buffer14 = new byte[1];
            // ba[14] has weight 1 and ba[13] weight 2, so bit 13 set alone gives 2.
            BitArray ba14 = new BitArray(new[] { ba.Get(14), ba.Get(13) });
            ba14.CopyTo(buffer14, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode =
                ((int)buffer14[0]).TryParseEnum<Configuration.FlagsType.LaunchControlFlagsType.TwoInputModeEnum>(Ajuste
                    .Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = ba[15];
        }

        #endregion

        #region ThrottleEtcFlags

        /// <summary>
        /// Decodes throttle and ETC flags from at least 32 bits, reading bits 0 to 19. It mixes
        /// two- and three-bit enum fields with single calibration and wiring bits.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The 32-bit minimum means at least 4 bytes, even though only the first 20 bit
            // positions are read.
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] buffer0 = new byte[1];
            // Two-bit TPS type: ba[1] has weight 1 and ba[0] weight 2, so only ba[0] set gives 2.
            BitArray ba0 = new BitArray(new[] { ba.Get(1), ba.Get(0) });
            ba0.CopyTo(buffer0, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType =
                ((int)buffer0[0]).TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config
                    .ThrottleEtcFlags.TpsType);

            byte[] buffer2 = new byte[1];
            // Three-bit throttle speed at 2–4: ba[4] has weight 1 and ba[2] weight 4, so ba[2] and
            // ba[3] both set gives 6.
            BitArray ba2 = new BitArray(new[] { ba.Get(4), ba.Get(3), ba.Get(2) });
            ba2.CopyTo(buffer2, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed =
                ((int)buffer2[0]).TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config
                    .ThrottleEtcFlags.ThrottleSpeed);

            byte[] buffer5 = new byte[1];
            BitArray ba5 = new BitArray(new[] { ba.Get(6), ba.Get(5) });
            ba5.CopyTo(buffer5, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode =
                ((int)buffer5[0]).TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config
                    .ThrottleEtcFlags.PedalMode);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = ba[7];
            byte[] buffer8 = new byte[1];
            BitArray ba8 = new BitArray(new[] { ba.Get(9), ba.Get(8) });
            ba8.CopyTo(buffer8, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType =
                ((int)buffer8[0]).TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config
                    .ThrottleEtcFlags.PedalType);

            byte[] buffer10 = new byte[1];
            // The two throttle types share one enum but sit at different positions: throttle 1 at
            // bits 10–12 and throttle 2 at bits 17–19, each with the highest index as its low bit.
            BitArray ba10 = new BitArray(new[] { ba.Get(12), ba.Get(11), ba.Get(10) });
            ba10.CopyTo(buffer10, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type =
                ((int)buffer10[0]).TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste
                    .Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = ba[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = ba[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = ba[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = ba[16];
            byte[] buffer17 = new byte[1];
            BitArray ba17 = new BitArray(new[] { ba.Get(19), ba.Get(18), ba.Get(17) });
            ba17.CopyTo(buffer17, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type =
                ((int)buffer17[0]).TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste
                    .Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        #endregion

        #region IdleFlags

        /// <summary>
        /// Decodes the idle flags from at least 16 bits, reading bits 0 to 11. It fills one enable
        /// bit, two three-bit type fields and four correction enables.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.IdleFlags.IdleEnabled = ba[0];
            byte[] buffer1 = new byte[1];
            // The actuator type packs ba[3] as weight 1 and ba[1] as weight 4. For example, ba[1]
            // and ba[3] set gives 5.
            BitArray ba1 = new BitArray(new[] { ba.Get(3), ba.Get(2), ba.Get(1) });
            ba1.CopyTo(buffer1, 0);
            Ajuste.Config.IdleFlags.ActuatorType =
                ((int)buffer1[0]).TryParseEnum<Configuration.FlagsType.IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config
                    .IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = ba[4];

            byte[] buffer5 = new byte[1];
            // The step motor type follows the same rule at bits 5–7, so ba[7] alone gives 1.
            BitArray ba5 = new BitArray(new[] { ba.Get(7), ba.Get(6), ba.Get(5) });
            ba5.CopyTo(buffer5, 0);
            Ajuste.Config.IdleFlags.StepMotorType =
                ((int)buffer5[0]).TryParseEnum<Configuration.FlagsType.IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config
                    .IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = ba[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = ba[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = ba[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = ba[11];
        }

        #endregion

        #endregion

    }
}
