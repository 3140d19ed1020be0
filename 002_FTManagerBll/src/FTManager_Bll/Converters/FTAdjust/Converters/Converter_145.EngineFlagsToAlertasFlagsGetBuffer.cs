/*
 * Serialises sections of Ajuste.Config into ByteArray buffers, one private builder per section.
 * Flag groups are packed into fixed-size BitArrays, and each BitArray is turned into the buffer's
 * content by BitMisc.FromReverseBitArray. Multi-bit enum settings are written into that array with
 * their most significant bit at the lowest index. Angle and wheel-gap tables become scaled UInt16
 * rows padded to a fixed capacity, and alert thresholds become scaled Int16 words. Each builder
 * creates a fresh buffer and only reads the configuration; AlertasFlags_GetBuffer also calls two
 * other builders.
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
    public partial class Converter_145 : IConverter
    {

        /// <summary>
        /// Packs the engine settings into a 64-bit flag word. Two-way enums become one bit each:
        /// the first listed value gives 0 and every other value gives 1. For example, a non-piston
        /// EngineType sets bit 0, and any MainMap other than TPS sets bit 1. Bits 30, 31 and 63 are
        /// never set, so they stay 0. Bit 19 is always 1.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            // The size fixes the output at 64 bits no matter how many positions are assigned, so
            // the unused positions still reach the buffer as zeros.
            BitArray aBitArray = new BitArray(64, false);
            // The comparisons are against one named value, so any enum value other than the listed
            // one, including values outside the enum, encodes as 1.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                aBitArray.Set(0, false);
            else
                aBitArray.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                aBitArray.Set(1, false);
            else
                aBitArray.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                aBitArray.Set(2, false);
            else
                aBitArray.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                aBitArray.Set(3, false);
            else
                aBitArray.Set(3, true);
            {
                // The enum is widened into a 32-bit BitArray, and only its two lowest bits are
                // copied, high bit first. WheelSensor = 2 (binary 10) gives bit 4 = 1 and bit 5 =
                // 0. Higher bits of the value are dropped, so 6 (binary 110) encodes the same as
                // 2.
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
                aBitArray.Set(4, tmpBitArray[1]);
                aBitArray.Set(5, tmpBitArray[0]);
            }
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                aBitArray.Set(6, false);
            else
                aBitArray.Set(6, true);
            {
                // Three-bit field in bits 7 to 9, most significant first. CamSensor = 5 (binary
                // 101) gives bits 7, 8 and 9 = 1, 0, 1. Convert.ToInt16 throws OverflowException
                // if the enum's numeric value lies outside the Int16 range.
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
                aBitArray.Set(7, tmpBitArray[2]);
                aBitArray.Set(8, tmpBitArray[1]);
                aBitArray.Set(9, tmpBitArray[0]);
            }
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                aBitArray.Set(10, false);
            else
                aBitArray.Set(10, true);
            // Boolean settings are copied straight into their bit with no inversion, unlike the
            // enum comparisons above.
            aBitArray.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                aBitArray.Set(12, false);
            else
                aBitArray.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                aBitArray.Set(13, false);
            else
                aBitArray.Set(13, true);
            aBitArray.Set(14, Ajuste.Config.EngineFlags.Distributor);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
                aBitArray.Set(15, tmpBitArray[2]);
                aBitArray.Set(16, tmpBitArray[1]);
                aBitArray.Set(17, tmpBitArray[0]);
            }
            aBitArray.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            aBitArray.Set(19, true); //  Obsoleto)
            aBitArray.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
                aBitArray.Set(21, tmpBitArray[2]);
                aBitArray.Set(22, tmpBitArray[1]);
                aBitArray.Set(23, tmpBitArray[0]);
            }
            aBitArray.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
                aBitArray.Set(25, tmpBitArray[2]);
                aBitArray.Set(26, tmpBitArray[1]);
                aBitArray.Set(27, tmpBitArray[0]);
            }
            {
                // A byte array gives an 8-bit BitArray here. Convert.ToByte throws
                // OverflowException for enum values below 0 or above 255, which is a narrower
                // range than the Int16 fields use.
                BitArray tmpBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
                aBitArray.Set(28, tmpBitArray[1]);
                aBitArray.Set(29, tmpBitArray[0]);
            }
            aBitArray.Set(30, false); //Reservado
            aBitArray.Set(31, false); //Reservado
            aBitArray.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            aBitArray.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            aBitArray.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            aBitArray.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
            {
                // Two-bit field in bits 36 and 37, high bit first. A value of 1 leaves bit 36 at 0
                // and sets bit 37.
                BitArray tmpBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
                aBitArray.Set(36, tmpBitArray[1]);
                aBitArray.Set(37, tmpBitArray[0]);
            }
            aBitArray.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            {
                BitArray tmpBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
                aBitArray.Set(39, tmpBitArray[2]);
                aBitArray.Set(40, tmpBitArray[1]);
                aBitArray.Set(41, tmpBitArray[0]);
            }
            aBitArray.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            {
                BitArray tmpBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
                aBitArray.Set(43, tmpBitArray[1]);
                aBitArray.Set(44, tmpBitArray[0]);
            }
            aBitArray.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            aBitArray.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            aBitArray.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            aBitArray.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            {
                BitArray tmpBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
                aBitArray.Set(49, tmpBitArray[1]);
                aBitArray.Set(50, tmpBitArray[0]);
            }
            aBitArray.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            aBitArray.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            aBitArray.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
            {
                BitArray tmpBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
                aBitArray.Set(54, tmpBitArray[1]);
                aBitArray.Set(55, tmpBitArray[0]);
            }
            aBitArray.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            aBitArray.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            aBitArray.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            aBitArray.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
            {
                BitArray tmpBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
                aBitArray.Set(60, tmpBitArray[1]);
                aBitArray.Set(61, tmpBitArray[0]);
            }
            aBitArray.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // The whole 64-bit array becomes a single item in the buffer. Its byte and bit order
            // on the wire is whatever BitMisc.FromReverseBitArray produces, so the position
            // numbers used above only hold relative to that helper.
            Buffer.Add(BitMisc.FromReverseBitArray(aBitArray));
            return Buffer;
        }

        /// <summary>
        /// Writes one row of three UInt16 values per injection-angle entry, in the order the
        /// table's Keys enumerate: output, bank, then angle times ten. The row is then padded up to
        /// INJANGLETABLECAPACITY rows, so a table within capacity always yields the same length.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            // Kept outside the loop so that after it ends this holds the last entry written, which
            // the padding loop repeats.
            InjectionAngleItem anInjAngle = null;
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                anInjAngle = Ajuste.Config.InjAngleTable.Table[key];
                // Convert.ToUInt16 throws OverflowException for values that fall below 0 or above
                // 65535 after rounding, so a negative output or bank number stops the whole
                // buffer.
                Buffer.Add(Convert.ToUInt16(anInjAngle.Saida));
                Buffer.Add(Convert.ToUInt16(anInjAngle.Bancada));
                // The angle is stored in tenths. For example, 12.5 becomes 125. Convert rounds to
                // the nearest integer and takes the even one on a tie, and a negative angle makes
                // it throw.
                Buffer.Add(Convert.ToUInt16(anInjAngle.Angulo * 10.0d));
            }
            // Unused slots are filled with copies of the last entry written, or zeros if the table
            // is empty. If the table holds more than the capacity, this loop does
            // not run and the buffer is longer than the fixed layout.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i += 1)
            {
                // The zero row keeps the three-word row width, so the padded length matches the
                // non-empty case.
                if (anInjAngle == null) { Buffer.Add(Convert.ToUInt16(0)); Buffer.Add(Convert.ToUInt16(0)); Buffer.Add(Convert.ToUInt16(0)); continue; }
                Buffer.Add(Convert.ToUInt16(anInjAngle.Saida));
                Buffer.Add(Convert.ToUInt16(anInjAngle.Bancada));
                Buffer.Add(Convert.ToUInt16(anInjAngle.Angulo * 10.0d));
            }
            return Buffer;
        }

        /// <summary>
        /// Same scheme as the injection table, but each row is two UInt16 values: output, then
        /// angle in tenths. Rows are padded to IGNANGLETABLECAPACITY.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            IgnitionAngleItem anIgnAngle = null;
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                anIgnAngle = Ajuste.Config.IgnAngleTable.Table[key];
                Buffer.Add(Convert.ToUInt16(anIgnAngle.Saida));
                // For example, 15.0 degrees is stored as 150. A negative angle throws
                // OverflowException.
                Buffer.Add(Convert.ToUInt16(anIgnAngle.Angulo * 10.0d));
            }
            // Padding repeats the last entry, or zeros for an empty table.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i += 1)
            {
                // Two zero words per padded row, matching the two-word row width.
                if (anIgnAngle == null) { Buffer.Add(Convert.ToUInt16(0)); Buffer.Add(Convert.ToUInt16(0)); continue; }
                Buffer.Add(Convert.ToUInt16(anIgnAngle.Saida));
                Buffer.Add(Convert.ToUInt16(anIgnAngle.Angulo * 10.0d));
            }
            return Buffer;
        }

        /// <summary>
        /// Writes one row per wheel-gap entry: gap teeth, teeth to the next gap, and the threshold
        /// in thousandths. Rows are padded to WHEELGAPSETUPTABLECAPACITY in the same way as the
        /// angle tables.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            WheelGapSetupItem aWheelGapSetup = null;
            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                aWheelGapSetup = Ajuste.Config.WheelGapTable.Table[key];
                Buffer.Add(Convert.ToUInt16(aWheelGapSetup.GapTeeth));
                Buffer.Add(Convert.ToUInt16(aWheelGapSetup.TeethNextGap));
                // The threshold is scaled by 1000, so 0.5 becomes 500 and 1.25 becomes 1250.
                // Values above 65.535 or below zero overflow UInt16 and throw.
                Buffer.Add(Convert.ToUInt16(aWheelGapSetup.Threshold * 1000.0d));
            }
            // Padding repeats the last gap entry up to WHEELGAPSETUPTABLECAPACITY, or zeros for an
            // empty table.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i += 1)
            {
                // Three zero words keep the row width of the non-empty case.
                if (aWheelGapSetup == null) { Buffer.Add(Convert.ToUInt16(0)); Buffer.Add(Convert.ToUInt16(0)); Buffer.Add(Convert.ToUInt16(0)); continue; }
                Buffer.Add(Convert.ToUInt16(aWheelGapSetup.GapTeeth));
                Buffer.Add(Convert.ToUInt16(aWheelGapSetup.TeethNextGap));
                Buffer.Add(Convert.ToUInt16(aWheelGapSetup.Threshold * 1000.0d));
            }
            return Buffer;
        }

        /// <summary>
        /// Packs the editor display modes into a 16-bit flag word. Each mode is one bit: 0 for the
        /// simple or automatic value and 1 for any other. Only bits 0 to 12 are assigned, so bits
        /// 13 to 15 stay 0.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            // A fixed size of 16 keeps the output width constant even though only 13 positions are
            // used.
            BitArray aBitArray = new BitArray(16, false);
            //Modo de edição da tabela injeção (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(0, false);
            else
                aBitArray.Set(0, true);
            //Modo de edição da tabela ignição (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(1, false);
            else
                aBitArray.Set(1, true);
            //Modo de edição da tabela aceleração rápida (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(2, false);
            else
                aBitArray.Set(2, true);
            //Modo de edição da tabela dos Ângulos de Injeção (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(3, false);
            else
                aBitArray.Set(3, true);
            //Modo de edição da tabela dos Ângulos de Ignição (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(4, false);
            else
                aBitArray.Set(4, true);
            //Modo de edição da tabela tipo de Roda (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(5, false);
            else
                aBitArray.Set(5, true);
            //Modo de edição da tabela de configuração do datalogger (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(6, false);
            else
                aBitArray.Set(6, true);
            //Modo de configuração dos pinos de saída para injeção (Automático/Avançado)
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                aBitArray.Set(7, false);
            else
                aBitArray.Set(7, true);
            //Modo de configuração dos pinos de saída para de Ignição (Automático/Avançado)
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                aBitArray.Set(8, false);
            else
                aBitArray.Set(8, true);
            //Modo de edição da tabela de Idle (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(9, false);
            else
                aBitArray.Set(9, true);
            //Modo de edição da tabela Circuito Fechado Lambda (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(10, false);
            else
                aBitArray.Set(10, true);
            //Modo de configuração de rotação (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(11, false);
            else
                aBitArray.Set(11, true);
            //Modo de configuração do Controle de Wastegate (Simples/Avançado)
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                aBitArray.Set(12, false);
            else
                aBitArray.Set(12, true);
            // Converted by the same helper as the engine flags, so the bit positions follow the
            // same ordering convention.
            Buffer.Add(BitMisc.FromReverseBitArray(aBitArray));
            return Buffer;
        }

        /// <summary>
        /// Packs the launch-control settings into 16 bits, and every position from 0 to 15 is
        /// assigned. Unlike the engine and edition flags, the enum comparisons here set 1 when the
        /// named value matches and 0 otherwise.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            BitArray aBitArray = new BitArray(16, false);
            aBitArray.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            aBitArray.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            aBitArray.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            aBitArray.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            aBitArray.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            aBitArray.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Setting 1 for Avancado means every other retard mode, including unlisted values,
            // encodes as 0.
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                aBitArray.Set(6, true);
            else
                aBitArray.Set(6, false);
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                aBitArray.Set(7, true);
            else
                aBitArray.Set(7, false);
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                aBitArray.Set(8, true);
            else
                aBitArray.Set(8, false);
            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                aBitArray.Set(9, true);
            else
                aBitArray.Set(9, false);
            // The matching value here is Automatico, so bit 10 is 1 only for the automatic input
            // mode.
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                aBitArray.Set(10, true);
            else
                aBitArray.Set(10, false);
            aBitArray.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                aBitArray.Set(12, true);
            else
                aBitArray.Set(12, false);
            {
                // Two-bit input mode, high bit first. A value of 2 gives bit 13 = 1 and bit 14 =
                // 0, and any bits above the lowest two are dropped.
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
                aBitArray.Set(13, tmpBitArray[1]);
                aBitArray.Set(14, tmpBitArray[0]);
            }
            aBitArray.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);
            Buffer.Add(BitMisc.FromReverseBitArray(aBitArray));
            return Buffer;
        }

        /// <summary>
        /// Packs the throttle and pedal settings into a 32-bit flag word. Positions 0 to 19 are
        /// assigned and 20 to 31 stay 0. Enum fields are two or three bits wide, written high bit
        /// first.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            BitArray aBitArray = new BitArray(32, false);
            {
                // TpsType occupies bits 0 and 1. A value of 3 sets both bits, and a value of 1
                // sets only bit 1.
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
                aBitArray.Set(0, tmpBitArray[1]);
                aBitArray.Set(1, tmpBitArray[0]);
            }
            {
                // Three-bit speed setting in bits 2 to 4. For example, 4 (binary 100) gives 1, 0,
                // 0.
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
                aBitArray.Set(2, tmpBitArray[2]);
                aBitArray.Set(3, tmpBitArray[1]);
                aBitArray.Set(4, tmpBitArray[0]);
            }
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
                aBitArray.Set(5, tmpBitArray[1]);
                aBitArray.Set(6, tmpBitArray[0]);
            }
            aBitArray.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
                aBitArray.Set(8, tmpBitArray[1]);
                aBitArray.Set(9, tmpBitArray[0]);
            }
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
                aBitArray.Set(10, tmpBitArray[2]);
                aBitArray.Set(11, tmpBitArray[1]);
                aBitArray.Set(12, tmpBitArray[0]);
            }
            aBitArray.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            aBitArray.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            aBitArray.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            aBitArray.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
                aBitArray.Set(17, tmpBitArray[2]);
                aBitArray.Set(18, tmpBitArray[1]);
                aBitArray.Set(19, tmpBitArray[0]);
            }
            // The 32-bit array is added as one item, and its width on the wire comes from the
            // array size set above.
            Buffer.Add(BitMisc.FromReverseBitArray(aBitArray));
            return Buffer;
        }

        /// <summary>
        /// Packs the idle-control settings into 16 bits. Positions 0 to 11 are assigned and 12 to
        /// 15 stay 0. The actuator type and the stepper motor type are three-bit fields, high bit
        /// first.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            BitArray aBitArray = new BitArray(16, false);
            aBitArray.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            {
                // For example, ActuatorType = 3 (binary 011) gives bits 1, 2 and 3 = 0, 1, 1.
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
                aBitArray.Set(1, tmpBitArray[2]);
                aBitArray.Set(2, tmpBitArray[1]);
                aBitArray.Set(3, tmpBitArray[0]);
            }
            aBitArray.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
                aBitArray.Set(5, tmpBitArray[2]);
                aBitArray.Set(6, tmpBitArray[1]);
                aBitArray.Set(7, tmpBitArray[0]);
            }
            aBitArray.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            aBitArray.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            aBitArray.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            aBitArray.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            Buffer.Add(BitMisc.FromReverseBitArray(aBitArray));
            return Buffer;
        }

        /// <summary>
        /// Packs the auxiliary-output settings into 64 bits, and every position from 0 to 63 is
        /// assigned. Booleans are copied directly. Enum comparisons set 1 on a match, and multi-bit
        /// modes are written high bit first.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            BitArray aBitArray = new BitArray(64, false);
            {
                // Two-bit mode for the first output, in bits 0 and 1. For example, EletroMode_1 =
                // 1 leaves bit 0 at 0 and sets bit 1.
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
                aBitArray.Set(0, tmpBitArray[1]);
                aBitArray.Set(1, tmpBitArray[0]);
            }
            aBitArray.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            aBitArray.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
                aBitArray.Set(4, tmpBitArray[1]);
                aBitArray.Set(5, tmpBitArray[0]);
            }
            aBitArray.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            aBitArray.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
                aBitArray.Set(8, tmpBitArray[1]);
                aBitArray.Set(9, tmpBitArray[0]);
            }
            aBitArray.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
                aBitArray.Set(11, tmpBitArray[1]);
                aBitArray.Set(12, tmpBitArray[0]);
            }
            aBitArray.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            aBitArray.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            aBitArray.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            aBitArray.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            aBitArray.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            {
                // Three-bit boost mode in bits 18 to 20. For example, 6 (binary 110) gives 1, 1,
                // 0.
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
                aBitArray.Set(18, tmpBitArray[2]);
                aBitArray.Set(19, tmpBitArray[1]);
                aBitArray.Set(20, tmpBitArray[0]);
            }
            aBitArray.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The boolean comparison writes 1 only for the inverted signal, so any other enum
            // value, including an unlisted one, gives 0.
            aBitArray.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            aBitArray.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Bit 24 is 1 only when the limiter mode is Speed, and 0 for every other mode.
            aBitArray.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
                aBitArray.Set(25, tmpBitArray[2]);
                aBitArray.Set(26, tmpBitArray[1]);
                aBitArray.Set(27, tmpBitArray[0]);
            }
            aBitArray.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            aBitArray.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            aBitArray.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            aBitArray.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            aBitArray.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            aBitArray.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            aBitArray.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            aBitArray.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            aBitArray.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            aBitArray.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            aBitArray.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            aBitArray.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
                aBitArray.Set(40, tmpBitArray[2]);
                aBitArray.Set(41, tmpBitArray[1]);
                aBitArray.Set(42, tmpBitArray[0]);
            }
            aBitArray.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            aBitArray.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            aBitArray.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
                aBitArray.Set(46, tmpBitArray[1]);
                aBitArray.Set(47, tmpBitArray[0]);
            }
            {
                BitArray tmpBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
                aBitArray.Set(48, tmpBitArray[1]);
                aBitArray.Set(49, tmpBitArray[0]);
            }
            aBitArray.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            aBitArray.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // Both the gear-change output mode and the shift-alert mode at bit 59 use
            // ShiftAlertModeEnum, and each is 1 only for PorMarcha.
            aBitArray.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            aBitArray.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            aBitArray.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            aBitArray.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            aBitArray.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            aBitArray.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            aBitArray.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            aBitArray.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            aBitArray.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            aBitArray.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            aBitArray.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // This is the last bit of the word. It is 1 only for the Subida pulse edge.
            aBitArray.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);
            Buffer.Add(BitMisc.FromReverseBitArray(aBitArray));
            return Buffer;
        }

        /// <summary>
        /// Builds the alert block. The enabled-alert flags come first, then the alert action flags,
        /// then twelve threshold words and a trailing zero. Each threshold is divided by its
        /// resolution and converted to Int16, so any scaled value outside -32768 to 32767 throws
        /// OverflowException.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            // The two flag buffers are appended whole before the thresholds, so their lengths
            // shift the offset of every threshold word that follows.
            Buffer.Add(AlertEnabledFlags_GetBuffer());
            Buffer.Add(AlertActionsFlags_GetBuffer());
            // Written with no scaling, so an RPM above 32767 overflows Int16.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths. For example, 85.5 percent becomes 855. Convert rounds
            // the quotient to the nearest integer, which absorbs small floating-point errors from
            // the division.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths. For example, a pressure of 3.5 becomes 3500,
            // and any pressure above 32.767 cannot fit in Int16.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // The temperature is stored in tenths. For example, 105.2 becomes 1052, and negative
            // values are allowed down to -3276.8.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A zero Int16 closes the block and is always written regardless of configuration.
            Buffer.Add(Convert.ToInt16(0));
            return Buffer;
        }
    }
}
