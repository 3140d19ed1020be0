/*
 * Decodes raw configuration buffers into the settings held by Ajuste.Config, with one _SetData
 * method per block. Flag blocks become a BitArray through BitMisc.ToReverseBitArray and are
 * checked for a minimum bit count. They are then read position by position into booleans, two-way
 * enums, or small multi-bit numbers that go through Extensions.TryParseEnum. Table blocks are read
 * as consecutive unsigned 16-bit values through one offset passed by reference, then scaled into
 * angles or thresholds. None of the methods here calls another, and each only overwrites its own
 * part of Ajuste.Config, so they can run in any order.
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

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : IConverter
    {
        #region EngineFlags
        /// <summary>
        /// Maps a 64-position flag word onto Ajuste.Config.EngineFlags. Positions 19, 30, 31 and 63
        /// are never read, so their values have no effect on the configuration.
        /// </summary>
        private void EngineFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // Every index below refers to the order produced by BitMisc.ToReverseBitArray, so any
            // change to that helper's ordering shifts the meaning of every position in this
            // method.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // 064 is decimal 64, since C# has no octal literals. The highest index read is 62, and
            // a shorter array throws here, before any EngineFlags property is assigned.
            if (bits.Count < 064) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            #region Set Configuration                       
            // Single-bit two-way settings work the same way throughout: a set bit picks the first
            // enum member named in the conditional, a clear bit picks the second.
            Ajuste.Config.EngineFlags.EngineType = bits[00] ? EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;
            Ajuste.Config.EngineFlags.MainMap = bits[01] ? EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;
            // The sense is inverted compared with its neighbours: a set bit means Disabled and a
            // clear bit means Enabled.
            Ajuste.Config.EngineFlags.TpsIdleMap = bits[02] ? EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;
            Ajuste.Config.EngineFlags.FastMap = bits[03] ? EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;
            byte[] wheelSensorValue = new byte[1];
            // A multi-bit field is rebuilt by listing its bits in a bool array and copying that
            // into one byte. BitArray.CopyTo puts element 0 in the least significant bit, so the
            // higher position is the low bit: bits[05] weighs 1 and bits[04] weighs 2, and
            // bits[04]=1 with bits[05]=0 gives 2.
            new BitArray(new bool[] { bits[05], bits[04] }).CopyTo(wheelSensorValue, 0);
            // The decoded number is passed to Extensions.TryParseEnum together with the current
            // setting. What is kept when the number matches no enum member is decided inside that
            // helper.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum(wheelSensorValue[0], Ajuste.Config.EngineFlags.WheelSensor);
            Ajuste.Config.EngineFlags.WheelSensorEdge = bits[06] ? EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;
            byte[] camSensorValue = new byte[1];
            // This is a three-bit field over positions 7 to 9, with bits[07] as the most
            // significant. For example, 7,8,9 = 1,0,1 gives 4 + 0 + 1 = 5, and the possible range
            // is 0 to 7.
            new BitArray(new bool[] { bits[09], bits[08], bits[07] }).CopyTo(camSensorValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum(camSensorValue[0], Ajuste.Config.EngineFlags.CamSensor);
            Ajuste.Config.EngineFlags.CamSensorEdge = bits[10] ? EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;
            Ajuste.Config.EngineFlags.Ignition_Enabled = bits[11];
            Ajuste.Config.EngineFlags.WastedSpark = bits[12] ? EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;
            Ajuste.Config.EngineFlags.Coil = bits[13] ? EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;
            Ajuste.Config.EngineFlags.Distributor = bits[14];
            byte[] ignOutputEdgeValue = new byte[1];
            // Uses the same three-bit layout over positions 15 to 17. Position 18 is a separate
            // enable flag, and position 19 is skipped.
            new BitArray(new bool[] { bits[17], bits[16], bits[15] }).CopyTo(ignOutputEdgeValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum(ignOutputEdgeValue[0], Ajuste.Config.EngineFlags.IgnOutputEdge);
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18];
            // Bank A's enable bit comes just before its three-bit mode field at positions 21 to
            // 23. Bank B repeats the same pattern at positions 24 to 27.
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20];
            byte[] bankAModeValue = new byte[1];
            new BitArray(new bool[] { bits[23], bits[22], bits[21] }).CopyTo(bankAModeValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum(bankAModeValue[0], Ajuste.Config.EngineFlags.BankA_Mode);
            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24];
            byte[] bankBModeValue = new byte[1];
            new BitArray(new bool[] { bits[27], bits[26], bits[25] }).CopyTo(bankBModeValue, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum(bankBModeValue[0], Ajuste.Config.EngineFlags.BankB_Mode);
            byte[] angleModeValue = new byte[1];
            // A two-bit field at 28 and 29, with bits[29] as the low bit. Positions 30 and 31 are
            // not read, and the next group starts at 32.
            new BitArray(new bool[] { bits[29], bits[28] }).CopyTo(angleModeValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum(angleModeValue[0], Ajuste.Config.EngineFlags.AngleMode);
            Ajuste.Config.EngineFlags.StartUpA = bits[32];
            Ajuste.Config.EngineFlags.StartUpB = bits[33];
            Ajuste.Config.EngineFlags.FirstPulseA = bits[34];
            Ajuste.Config.EngineFlags.FirstPulseB = bits[35];
            byte[] wheelCamSensorCondModeValue = new byte[1];
            new BitArray(new bool[] { bits[37], bits[36] }).CopyTo(wheelCamSensorCondModeValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum(wheelCamSensorCondModeValue[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits[38];
            byte[] wheelTypeValue = new byte[1];
            // A three-bit wheel type over positions 39 to 41, with bits[39] weighing 4. For
            // example, 39,40,41 = 0,1,0 gives 2.
            new BitArray(new bool[] { bits[41], bits[40], bits[39] }).CopyTo(wheelTypeValue, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum(wheelTypeValue[0], Ajuste.Config.EngineFlags.WheelType);
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits[42];
            byte[] hardCutModeValue = new byte[1];
            new BitArray(new bool[] { bits[44], bits[43] }).CopyTo(hardCutModeValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum(hardCutModeValue[0], Ajuste.Config.EngineFlags.HardCutMode);
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits[45];
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits[46];
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits[47];
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits[48];
            byte[] msdCutTypeValue = new byte[1];
            new BitArray(new bool[] { bits[50], bits[49] }).CopyTo(msdCutTypeValue, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum(msdCutTypeValue[0], Ajuste.Config.EngineFlags.MSDCutType);
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits[51];
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits[52];
            Ajuste.Config.EngineFlags.OutputPins_EN = bits[53];
            byte[] dwellModeValue = new byte[1];
            new BitArray(new bool[] { bits[55], bits[54] }).CopyTo(dwellModeValue, 0);
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum(dwellModeValue[0], Ajuste.Config.EngineFlags.DwellMode);
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits[56];
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits[57];
            Ajuste.Config.EngineFlags.VeldeNixBus = bits[58];
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits[59];
            byte[] hardCutValueModeValue = new byte[1];
            new BitArray(new bool[] { bits[61], bits[60] }).CopyTo(hardCutValueModeValue, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum(hardCutValueModeValue[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);
            // Position 62 is the last one read; position 63 is ignored.
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits[62];
            #endregion
        }
        #endregion

        #region InjAngleTable
        /// <summary>
        /// Rebuilds the injection angle table from INJANGLETABLECAPACITY records. Each record is
        /// three consecutive 16-bit values: output, bank and angle.
        /// </summary>
        private void InjAngleTable_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // Every ToUShort call below shares this offset through ref, so each read continues
            // where the previous one stopped. Reordering the reads would shift every later field
            // onto the wrong data.
            int offset = 0;
            // Emptying the table first leaves it holding exactly capacity entries, keyed 0 to
            // capacity minus one, that all come from this buffer alone.
            Ajuste.Config.InjAngleTable.Table.Clear();

            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem item = new InjectionAngleItem();

                // Raw numbers are cast straight to the enum. C# accepts values that have no named
                // member, so no range check happens here, unlike the TryParseEnum path used by the
                // flag blocks.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref offset);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref offset);
                // Angles are stored in tenths of a unit: a raw value of 3605 becomes 360.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;

                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }
        #endregion

        #region IgnAngleTable
        /// <summary>
        /// Follows the same scheme as the injection table, but each record holds only two 16-bit
        /// values: output, then angle.
        /// </summary>
        private void IgnAngleTable_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            int offset = 0;
            // Cleared before filling so that keys 0 to IGNANGLETABLECAPACITY minus one are added
            // afresh on every call.
            Ajuste.Config.IgnAngleTable.Table.Clear();

            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();

                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref offset);
                // Again in tenths: a raw value of 125 becomes 12.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }
        #endregion

        #region WheelGapTable
        /// <summary>
        /// Each wheel-gap record is three 16-bit values: the gap teeth count, the teeth to the next
        /// gap, and a threshold stored in thousandths.
        /// </summary>
        private void WheelGapTable_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            int offset = 0;
            // Cleared first so the table is rebuilt entirely from this buffer, with keys 0 to
            // WHEELGAPSETUPTABLECAPACITY minus one.
            Ajuste.Config.WheelGapTable.Table.Clear();

            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();

                // The teeth counts are kept as raw integers, with no scaling.
                item.GapTeeth = buffer.ToUShort(ref offset);
                item.TeethNextGap = buffer.ToUShort(ref offset);
                // The threshold uses a divisor of 1000, unlike the angle tables' 10: a raw value
                // of 1500 gives 1.5.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref offset)) / 1000;

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }
        #endregion

        #region EditionModeFlags
        /// <summary>
        /// Reads fourteen one-bit edition modes. A set bit means Avancado (or Manual for the pin
        /// modes at positions 7 and 8), and a clear bit means Simples or Auto. Positions 14 and 15
        /// are covered by the size check but never read.
        /// </summary>
        private void EditionModeFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // 016 is decimal 16, not octal; indexes 0 to 13 are the ones used.
            if (bits.Count < 016) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            #region Set Configuration                       
            Ajuste.Config.EditionModeFlags.InjTableMode = bits[00] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnTableMode = bits[01] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjFastInject = bits[02] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = bits[03] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = bits[04] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WheelTypeMode = bits[05] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.DataloggerMode = bits[06] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.InjPinMode = bits[07] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IgnPinMode = bits[08] ? EditionModeFlagsType.PinModeEnum.Manual : EditionModeFlagsType.PinModeEnum.Auto;
            Ajuste.Config.EditionModeFlags.IdleEditionMode = bits[09] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = bits[10] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = bits[11] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.WestgateControlMode = bits[12] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            Ajuste.Config.EditionModeFlags.TractionControlMode = bits[13] ? EditionModeFlagsType.EditionModeEnum.Avancado : EditionModeFlagsType.EditionModeEnum.Simples;
            #endregion
        }
        #endregion

        #region LaunchControlFlags
        /// <summary>
        /// Uses all 16 positions of the launch control word: plain enable booleans, two-way mode
        /// enums, and one two-bit input mode at positions 13 and 14.
        /// </summary>
        private void LaunchControlFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // 016 means 16, which matches the highest index read, 15.
            if (bits.Count < 016) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            #region Set Configuration                       
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[00];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[01];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[02];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[03];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[04];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[05];

            // Two-way modes: a set bit selects Avancado, AcimaCal, Roda_Traseira or Automatico,
            // and a clear bit selects the other member.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = bits[06] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = bits[07] ? LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = bits[08] ? LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = bits[09] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = bits[10] ? LaunchControlFlagsType.ThreeInputModeEnum.Automatico : LaunchControlFlagsType.ThreeInputModeEnum.Botao;
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11];

            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = bits[12] ? LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;


            byte[] twoStepInputModeValue = new byte[1];
            // A two-bit field with bits[14] as the low bit: bits[13]=1 and bits[14]=1 give 3, and
            // bits[13]=1 with bits[14]=0 gives 2.
            new BitArray(new bool[] { bits[14], bits[13] }).CopyTo(twoStepInputModeValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum(twoStepInputModeValue[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            // Position 15, the last of the 16 required, is a plain boolean after the two-bit
            // field.
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15];
            #endregion
        }
        #endregion

        #region ThrottleEtcFlags
        /// <summary>
        /// Requires 32 positions (032 is decimal 32) but reads only 0 to 19; positions 20 to 31 are
        /// ignored.
        /// </summary>
        private void ThrottleEtcFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 032) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            #region Set Configuration                   
            byte[] tpsTypeValue = new byte[1];
            // A two-bit field with bits[01] as the low bit: bits[00]=1 and bits[01]=0 give 2.
            new BitArray(new bool[] { bits[01], bits[00] }).CopyTo(tpsTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum(tpsTypeValue[0], Ajuste.Config.ThrottleEtcFlags.TpsType);
            byte[] throttleSpeedValue = new byte[1];
            // Positions 2 to 4, with bits[2] weighing 4: 2,3,4 = 0,1,1 gives 3.
            new BitArray(new bool[] { bits[4], bits[3], bits[2] }).CopyTo(throttleSpeedValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum(throttleSpeedValue[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);
            byte[] pedalModeValue = new byte[1];
            new BitArray(new bool[] { bits[06], bits[05] }).CopyTo(pedalModeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum(pedalModeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[07];

            byte[] pedalTypeValue = new byte[1];
            new BitArray(new bool[] { bits[09], bits[08] }).CopyTo(pedalTypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum(pedalTypeValue[0], Ajuste.Config.ThrottleEtcFlags.PedalType);
            byte[] throttle1TypeValue = new byte[1];
            // The throttle 1 type is three bits at 10 to 12, followed by its calibration flag at
            // 13. Throttle 2's type is stored later, at positions 17 to 19.
            new BitArray(new bool[] { bits[12], bits[11], bits[10] }).CopyTo(throttle1TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum(throttle1TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];

            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            byte[] throttle2TypeValue = new byte[1];
            new BitArray(new bool[] { bits[19], bits[18], bits[17] }).CopyTo(throttle2TypeValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum(throttle2TypeValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
            #endregion
        }
        #endregion

        #region IdleFlags
        /// <summary>
        /// Needs 16 positions and reads 0 to 11: the enable flag, two three-bit type fields, the
        /// automatic actuator flag, and four correction enables.
        /// </summary>
        private void IdleFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // 016 is decimal 16; positions 12 to 15 pass the check but are not read.
            if (bits.Count < 016) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            #region Set Configuration                       
            Ajuste.Config.IdleFlags.IdleEnabled = bits[00];
            byte[] actuatorTypeValue = new byte[1];
            // bits[01] is the most significant bit here: 1,2,3 = 1,1,0 gives 4 + 2 + 0 = 6.
            new BitArray(new bool[] { bits[03], bits[02], bits[01] }).CopyTo(actuatorTypeValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum(actuatorTypeValue[0], Ajuste.Config.IdleFlags.ActuatorType);
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[04];
            byte[] stepMotorTypeValue = new byte[1];
            // The step motor type uses the same three-bit layout at positions 5 to 7, with
            // bits[05] weighing 4.
            new BitArray(new bool[] { bits[07], bits[06], bits[05] }).CopyTo(stepMotorTypeValue, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum(stepMotorTypeValue[0], Ajuste.Config.IdleFlags.StepMotorType);
            Ajuste.Config.IdleFlags.OpenTps_EN = bits[08];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[09];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11];
            #endregion
        }
        #endregion
    }
}
