using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_153 : IConverter
    {

        /// <summary>
        /// Packs the engine flags into a 64-bit field. Each bit index is a fixed position in the
        /// layout the engine computer reads, so moving, reusing or renumbering a bit shifts that
        /// setting's meaning.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var ef = new BitArray(64, false);
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                ef.Set(0, false);
            else
                ef.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                ef.Set(1, false);
            else
                ef.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                ef.Set(2, false);
            else
                ef.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                ef.Set(3, false);
            else
                ef.Set(3, true);

            // The enum is converted to its numeric value, and BitArray(int[]) then puts the least
            // significant bit at index 0. Convert.ToInt16 throws OverflowException for values
            // outside the Int16 range.
            var WheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });


            //wheel Input
            //  000 -> Pull Up rising
            // 101 -> Pull up falling
            // 010 -> Pull Down rising
            // 111 -> Pull Down falling
            // 011 -> High Impedance Falling
            // 110 -> High Impedance Rising

            ef.Set(4, WheelSensor[1]);
            // Multi-bit fields are written most significant bit first, so the value's bit 1 lands
            // at index 4 and bit 0 at index 5. Only the low two bits are kept, so a value of 4
            // would be written as 00.
            ef.Set(5, WheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                ef.Set(6, false);
            else
                ef.Set(6, true);

            // Three-bit field: only values 0 to 7 fit. A value of 8 would be written as 000
            // without any error.
            var CamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });

            // Most significant bit first: the value's bit 2 goes to index 7 and bit 0 to index 9.
            ef.Set(7, CamSensor[2]);
            ef.Set(8, CamSensor[1]);
            ef.Set(9, CamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                ef.Set(10, false);
            else
                ef.Set(10, true);



            ef.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                ef.Set(12, false);
            else
                ef.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                ef.Set(13, false);
            else
                ef.Set(13, true);

            ef.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // Same three-bit, most-significant-first packing as the cam sensor field, at indexes
            // 15 to 17.
            var IgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });

            ef.Set(15, IgnOutputEdge[2]);
            ef.Set(16, IgnOutputEdge[1]);
            ef.Set(17, IgnOutputEdge[0]);

            ef.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            //Flag Sonda AFR temperature compensation enable: fixo em 1
            ef.Set(19, true);
            ef.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // BankA_Mode and BankB_Mode use the same three-bit packing, at indexes 21 to 23 and 25
            // to 27.
            var BankA_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });

            ef.Set(21, BankA_Mode[2]);
            ef.Set(22, BankA_Mode[1]);
            ef.Set(23, BankA_Mode[0]);

            ef.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            var BankB_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });

            ef.Set(25, BankB_Mode[2]);
            ef.Set(26, BankB_Mode[1]);
            ef.Set(27, BankB_Mode[0]);

            // Convert.ToByte throws OverflowException for values above 255 or below 0. Only the
            // low two bits reach indexes 28 and 29.
            var AngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });

            ef.Set(28, AngleMode[1]);
            ef.Set(29, AngleMode[0]);

            //Não usado
            ef.Set(30, false);
            // Indexes 30 and 31 are always written as zero whatever the configuration holds.
            ef.Set(31, false);

            //Bit 32-39: StartUp exit fully primed conditions (OR)
            //Bit 32: StartUp1 - bank A exit condition enabled
            ef.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            //Bit 33: StartUp2 - bank B exit condition enabled
            ef.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            //Bit 34: First Pulse - bank A exit immediatly on first pulse
            ef.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            //Bit 35: First Pulse - bank B exit immediatly on first pulse
            ef.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit field at indexes 36 and 37, written most significant bit first.
            var WheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            ef.Set(36, WheelCamSensorCondMode[1]);
            ef.Set(37, WheelCamSensorCondMode[0]);

            //FLags injeção dual map (ou seja, injeção que varia de acordo com a %)
            ef.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            //Tipo de roda fonica
            var WheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });

            // Three-bit field at indexes 39 to 41, with the value's bit 2 first.
            ef.Set(39, WheelType[2]);
            ef.Set(40, WheelType[1]);
            ef.Set(41, WheelType[0]);

            ef.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            //Tipo do corte
            var HardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });

            // Two-bit field at indexes 43 and 44, written most significant bit first.
            ef.Set(43, HardCutMode[1]);
            ef.Set(44, HardCutMode[0]);

            ef.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            //Enable pro trabalho do timing limiter para limitar o avanço dada a RPM atual
            ef.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            //Enable pro trabalho do timing limiter para limitar o avanço dada a RPM atual
            ef.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            //Ativa o Multispark dischange
            ef.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            //Tipo do multispark
            var MSDCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });

            // Two-bit field at indexes 49 and 50, written most significant bit first.
            ef.Set(49, MSDCutType[1]);
            ef.Set(50, MSDCutType[0]);

            //Ativa o corte dos bicos do banco A apenas caso eles estejam rodando em dropdown
            ef.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

            //Ativa o corte dos bicos do banco B apenas caso eles estejam rodando em dropdown
            ef.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            //Sobscreve configuração de pino efetiva somente com apenas 1 bico
            ef.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            var DwellType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });

            // Two-bit field at indexes 54 and 55, written most significant bit first.
            ef.Set(54, DwellType[1]);
            ef.Set(55, DwellType[0]);

            ef.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            ef.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            //Flags de saída bus veldenix
            ef.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            ef.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            var HardCutValueType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });

            // Two-bit field at indexes 60 and 61, written most significant bit first.
            ef.Set(60, HardCutValueType[1]);
            ef.Set(61, HardCutValueType[0]);

            //cam sensor enabled only to sync ignition
            ef.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // The whole 64-bit field is turned into bytes in one call, so the bit indexes above
            // fix the order of bits in the output.
            var bytes = BitMisc.FromReverseBitArray(ef);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes one record of three UInt16 values per entry: output, bank and angle. It then pads
        /// to INJANGLETABLECAPACITY records by repeating the last entry, so the output length stays
        /// fixed for any table that has between 1 and capacity entries.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();

            InjectionAngleItem lastItem = null;

            // Records follow the enumeration order of the Keys collection, so that order decides
            // their position in the output.
            foreach (var key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                var item = this.Ajuste.Config.InjAngleTable.Table[key];

                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is stored in tenths: 12.5 becomes 125. Convert.ToUInt16 rounds a
                // double to the nearest integer, with halves going to the even neighbour. It
                // throws for negative angles and for results above 65535.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));

                lastItem = item;
            }

            // With an empty table, lastItem stays null and the padding is zeros. If Count exceeds
            // the capacity, the loop does not run and
            // the buffer comes out longer than the fixed size.
            for (var i = 0;
                 i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count;
                 i++)
            {
                if (lastItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(lastItem.Saida));
                buffer.Add(Convert.ToUInt16(lastItem.Bancada));
                buffer.Add(Convert.ToUInt16(lastItem.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// Writes two UInt16 values per entry, output and angle in tenths. It pads to
        /// IGNANGLETABLECAPACITY entries by repeating the last entry, or zeros for an empty table.
        /// As in the injection table, the table must hold no more than capacity.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();

            IgnitionAngleItem lastItem = null;

            foreach (var key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {

                var item = this.Ajuste.Config.IgnAngleTable.Table[key];

                buffer.Add(Convert.ToUInt16(item.Saida));
                // The angle is stored in tenths: 30.0 becomes 300. Negative values throw
                // OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));

                lastItem = item;
            }

            // An empty table is padded with zeros. A table above capacity is
            // written in full with no padding.
            for (var i = 0;
                 i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count;
                 i++)
            {
                if (lastItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(lastItem.Saida));
                buffer.Add(Convert.ToUInt16(lastItem.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// Writes three UInt16 values per entry: gap teeth, teeth to the next gap, and threshold in
        /// thousandths. It pads to WHEELGAPSETUPTABLECAPACITY entries by repeating the last entry.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            var buffer = new ByteArray();

            WheelGapSetupItem lastItem = null;

            foreach (var key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                var item = this.Ajuste.Config.WheelGapTable.Table[key];

                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is stored in thousandths: 0.5 becomes 500. The largest value that
                // fits is 65.535, and anything above that throws OverflowException.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));

                lastItem = item;
            }

            // Padding repeats lastItem, or zeros for an empty table. A count
            // above capacity produces no padding.
            for (var i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                if (lastItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(lastItem.GapTeeth));
                buffer.Add(Convert.ToUInt16(lastItem.TeethNextGap));
                buffer.Add(Convert.ToUInt16(lastItem.Threshold * 1000));
            }

            return buffer;
        }

        /// <summary>
        /// Packs 14 edition-mode choices into a 16-bit field. For each choice, Simples or Auto
        /// gives 0 and any other enum value gives 1. Indexes 14 and 15 stay zero.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var emf = new BitArray(16, false);

            //BANK 1 = Bit bancada
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(0, false);
            else
                emf.Set(0, true);

            //BANK 2 = Bit bancada
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(1, false);
            else
                emf.Set(1, true);

            //TABLE 3 = bit bico mais rapido, injetor bico mais rapido
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(2, false);
            else
                emf.Set(2, true);

            //TABLE 4 InjAngle
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(3, false);
            else
                emf.Set(3, true);

            //TABLE 5 IgnAngle
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(4, false);
            else
                emf.Set(4, true);

            //TABLE 6 WheelType
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(5, false);
            else
                emf.Set(5, true);

            //TABLE 7 Datalogger Settings
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(6, false);
            else
                emf.Set(6, true);

            //bit 8 BANK3 = injtrim    idleconfig
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                emf.Set(7, false);
            else
                emf.Set(7, true);

            //bit 9 BANK4 = Ignition output config
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                emf.Set(8, false);
            else
                emf.Set(8, true);

            //bit 10 Table 14 = mostrar mapa 1
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(9, false);
            else
                emf.Set(9, true);

            //bit 11 Table 15
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(10, false);
            else
                emf.Set(10, true);

            //bit 12 Table 16
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(11, false);
            else
                emf.Set(11, true);

            //bit 13 Table 17
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(12, false);
            else
                emf.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                emf.Set(13, false);
            else
                emf.Set(13, true);

            // The 16-bit field yields two bytes, in the same bit order as the other flag blocks.
            var bytes = BitMisc.FromReverseBitArray(emf);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the launch-control options into a 16-bit field. Every index from 0 to 15 is used.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var lcf = new BitArray(16, false);

            //Habilita o launch control 2 step
            //O controle em dois passos começa habilitado em 0 rpm

            lcf.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            lcf.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);

            //F - Controle em dois passos usa TPS para reduzir a potência

            lcf.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            lcf.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);

            //0 Â– RPMdisable off

            lcf.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);

            // //F Â– Three-steplaunch enableonpin B3
            lcf.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            lcf.Set(6,
                Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode ==
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            //-0 Launch - Two-Step Sensor Reference = Over Calibration - [/0  = Simples /1 = Over Cal]
            lcf.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef ==
                        LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);

            //-0 Two-Step Speed Reference : 0 - Front Wheel / 1 - Drive/Rear Wheel
            lcf.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference ==
                        LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);

            //0  = Simples /1 = Avançado
            lcf.Set(9,
                Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode ==
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // Only Automatico sets the bit. Every other three-step input mode is written as 0.
            lcf.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode ==
                         LaunchControlFlagsType.ThreeInputModeEnum.Automatico);

            //-0 Algorithm-Launch - three-step TPS usage: 0 = Not Used / 1 = Used
            lcf.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            //0  = Simples /1 = Avançado
            lcf.Set(12,
                Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode ==
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // Two-bit field, so only values 0 to 3 fit. The value's bit 1 goes to index 13 and bit
            // 0 to index 14.
            var TwoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });

            //-0 lauch - two step- Launch Automatic Control: 0 - Automatic / 1 - Selectable / 2 -Automatic + Acimade Calibração (Trava)
            //    //00 Â– Selector autorecognition
            //    //01 Â– Selector switchtype B3
            //    //10 Â– Selector ignoreB3 automatically
            lcf.Set(13, TwoStepInputMode[1]);
            lcf.Set(14, TwoStepInputMode[0]);

            //-0 Two Step Lock Time Enable/Disable : 0 = Disable / 1 = Enable
            lcf.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            buffer.Add(BitMisc.FromReverseBitArray(lcf));

            return buffer;
        }

        /// <summary>
        /// Packs the throttle and pedal settings into a 32-bit field. Indexes 20 to 31 are never
        /// set and stay zero.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var tf = new BitArray(32, false);

            //Tipo de configuração do TPS
            var TpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });

            // Two-bit field written most significant bit first. Any higher bits of TpsType are
            // dropped.
            tf.Set(0, TpsType[1]);
            tf.Set(1, TpsType[0]);

            var ThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });

            // Three-bit field at indexes 2 to 4, with the value's bit 2 first.
            tf.Set(2, ThrottleSpeed[2]);
            tf.Set(3, ThrottleSpeed[1]);
            tf.Set(4, ThrottleSpeed[0]);

            var PedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });

            tf.Set(5, PedalMode[1]);
            tf.Set(6, PedalMode[0]);

            tf.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            var PedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });

            tf.Set(8, PedalType[1]);
            tf.Set(9, PedalType[0]);

            var Throttle_1_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });

            // Throttle_1_Type and Throttle_2_Type share the same three-bit packing, at indexes 10
            // to 12 and 17 to 19. The two fields are not next to each other.
            tf.Set(10, Throttle_1_Type[2]);
            tf.Set(11, Throttle_1_Type[1]);
            tf.Set(12, Throttle_1_Type[0]);

            tf.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            tf.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            //0 – sobrescrever a config do TBW
            tf.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            //0 –sobrescrevera config do TBW.
            //1 - inverti a saída do motor 2
            tf.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            var Throttle_2_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });

            tf.Set(17, Throttle_2_Type[2]);
            tf.Set(18, Throttle_2_Type[1]);
            tf.Set(19, Throttle_2_Type[0]);


            buffer.Add(BitMisc.FromReverseBitArray(tf));

            return buffer;
        }

        /// <summary>
        /// Packs the idle-control flags into a 16-bit field. Indexes 13 to 15 stay zero.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var idf = new BitArray(16, false);

            //Bit 0: Control Function Enable
            //1 = Enabled
            //0 = Diabled
            idf.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            //kFV+	Bits 3..1 - Type of actuator: 000=StepMotor 001=Solenoid Valve1(2ports) 010=Solenoid Valve2(3ports) 011=Solenoid Valve3(4ports) 100=Throttle EletronicControl
            var ActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            // Three-bit actuator field, with the value's bit 2 at index 1 and bit 0 at index 3.
            idf.Set(1, ActuatorType[2]);
            idf.Set(2, ActuatorType[1]);
            idf.Set(3, ActuatorType[0]);

            //Bit 4: Actuator Auto initialization  1-Enabled 0-Disabled
            idf.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            //Bit 7..5: StepMotorType - 000=Unipolar Tipo1 001=Unipolar Tipo2 010=Bipolar Tipo1 011=Bipolar Tipo2
            var st = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            // Three-bit step motor type field at indexes 5 to 7, written most significant bit
            // first.
            idf.Set(5, st[2]);
            idf.Set(6, st[1]);
            idf.Set(7, st[0]);

            //Bit 8: Open loop control based on TPS function enable/disable
            //1 Enabled
            //0 Disabled
            idf.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);

            //Bit 9: Eletrical Actuator correction enabled
            idf.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);

            //Bit 10: Eletrical 2 Actuator correction enabled
            //1 Enabled
            //0 Disabled
            idf.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            //Bit 11: Air Conditioner correction enabled
            idf.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            idf.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            buffer.Add(BitMisc.FromReverseBitArray(idf));

            return buffer;
        }

        /// <summary>
        /// Packs the auxiliary-output flags into a 64-bit field. Every index from 0 to 63 is
        /// assigned.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var aof = new BitArray(64, false);

            //kFV+	Bit 32..1 - Se acao eletro 1: ex=ECU_OUTmodeE1:	00.Eletrico1+ 01.Eletrico1-
            //kFV+	Bit 32..1 - Se acao eletro 2: ex=ECU_OUTmodeE2:	00.Eletrico2+ 01.Eletrico2-
            //kFV+	Bit 32..1 - Se acao eletro 2: ex=ECU_OUTmodeF:	00 - Bomba combustivel ...
            //kFV+	Bit32..1 - se acao eletro 2: ex=ECU_OUTmodeF: 10 - Acelerador ...
            var eAc1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });

            // Two-bit mode for the first electro output, written most significant bit first at
            // indexes 0 and 1.
            aof.Set(0, eAc1[1]);
            aof.Set(1, eAc1[0]);

            //Bit 2: Eletro1 Ac On: 1 - Liga o Eletro1 entre a Temp. min.e Temp. max.do Ar.0 Desligado
            aof.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);

            //Bit 3: Eletro1 Temp En: 1 - Eletrovalvula liga a partir deTemp1AuxOutOn.0 Eletrovalvula On independente de temperatura.
            aof.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            //	00.Eletrico1+ 01.Eletrico1-
            var eAc2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });

            aof.Set(4, eAc2[1]);
            aof.Set(5, eAc2[0]);

            //Bit 6: Eletro2 Ac On: 1 - Liga o Eletro2 entre a Temp. min.e Temp. max.do Ar.0 Desligado
            aof.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);

            //Bit 7: Eletro2 Temp En: 1 - Eletrovalvula liga a partir deTemp2AuxOutOn.0 Eletrovalvula On independente de temperatura
            aof.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // 0 - Saida bomba combustivel liga com ignição 1 - Saida bomba combustivel sempre ligada, 2 - Saída bomba de combustivel sempre desligada
            var feAc1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });

            // The fuel pump mode takes two bits. Values 0, 1 and 2 fit, while 4 would be written
            // as 00.
            aof.Set(8, feAc1[1]);
            aof.Set(9, feAc1[0]);

            //Desligar saída do shift de acordo com RPM, marcha e TPS
            aof.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            // O ar condicionado precisa ser desligado caso TPS esteja acima de um valor configurado?
            var AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            // Two-bit field at indexes 11 and 12, written most significant bit first.
            aof.Set(11, AC_Actuation[1]);
            aof.Set(12, AC_Actuation[0]);

            //desligar ar condicionado abaixo de RPM
            aof.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);

            //desligar ar condicionado acima de RPM
            aof.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);

            //desligar ar condicionado TPS Acima de
            aof.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            aof.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            aof.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            var BOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });

            //bit 1 = TPS Acima de / Bit 2 = TPS Abaixo de / bit 3 = Botão
            aof.Set(18, BOOST_Mode[2]);
            // Three-bit boost mode at indexes 18 to 20, written most significant bit first.
            aof.Set(19, BOOST_Mode[1]);
            aof.Set(20, BOOST_Mode[0]);

            aof.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            aof.Set(22,
                Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            //Ativar Launch Control por parametros
            aof.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            //1 - Launch Control ativo por velocidade / 0 - Launch Control ativo por marcha
            aof.Set(24,
                Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode ==
                AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            //0 = Desligado, 1 = TPS Acima de, 2 = TPS Abaixo de, 3 = Botão Externo
            var NITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });

            // Three-bit nitro mode at indexes 25 to 27. The values 0 to 3 listed above use only
            // the low two bits.
            aof.Set(25, NITRO_Mode[2]);
            aof.Set(26, NITRO_Mode[1]);
            aof.Set(27, NITRO_Mode[0]);

            //Flag para ligar saída proporcional quando o nitro estiver aceso
            aof.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            aof.Set(29,
                Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            //Monitoramento da temperatura do nitro
            aof.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            aof.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            //Bit 0 : Auxiliar Output Idle StartUp On : 0 = OFF : 1 = ON
            aof.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);

            //Bit 1 : Auxiliar Output Idle Temperature : 0 = OFF : 1 = ON
            aof.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);

            //Bit 2 : Auxiliar Output Idle RPM : 0 = OFF : 1 = ON
            aof.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            aof.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            aof.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            aof.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            aof.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            aof.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            //Bits 40-42 : Gear/Speed Retard Detection : 000 = Off : 001 = Analog 1 : 010 = Analog 2 : 011 = Analog 1+2 : 100 = Optical : 101 = Sparkplug Pulse : 110 = Sparkplug Cut
            var gd = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });

            // Three-bit detection mode at indexes 40 to 42. The listed codes run from 000 to 110.
            aof.Set(40, gd[2]);
            aof.Set(41, gd[1]);
            aof.Set(42, gd[0]);

            aof.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            aof.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            aof.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            var DriveShaftTimeBasedRetardMode =
                new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });

            // Two-bit fields at indexes 46 and 47 and at 48 and 49, each written most significant
            // bit first.
            aof.Set(46, DriveShaftTimeBasedRetardMode[1]);
            aof.Set(47, DriveShaftTimeBasedRetardMode[0]);

            var DriveShaftTimeBasedRevLimiterMode =
                new BitArray(
                    new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });

            aof.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            aof.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

            aof.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            aof.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // Only PorMarcha sets the bit. Every other mode is written as 0.
            aof.Set(52,
                Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            aof.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);

            aof.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            aof.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            aof.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            aof.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            aof.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            aof.Set(59,
                Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            aof.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            aof.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);

            aof.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // Only Subida sets the bit. Any other pulse mode is written as 0.
            aof.Set(63,
                Ajuste.Config.AuxOutFlags.GearDetectionPulseMode ==
                AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            buffer.Add(BitMisc.FromReverseBitArray(aof));

            return buffer;
        }

        /// <summary>
        /// Writes the enabled and action flag blocks first, then the thresholds as Int16 values in
        /// this fixed order, then one reserved zero. The reading side depends on the position of
        /// each value, so the order must not change.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));

            // Stored in tenths: 85.5 becomes 855. Convert.ToInt16 rounds the quotient, so a
            // floating-point result such as 854.9999 still becomes 855.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));

            // Pressures are stored in thousandths: 1.2 becomes 1200. The quotient comes out as
            // about 1199.9999999999998, and rounding brings it back to 1200. Any pressure above
            // 32.767 exceeds the Int16 range and throws OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));

            // The temperature is stored in tenths: 105.0 becomes 1050. The largest value that fits
            // is 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));

            //Parâmetros de qualidade de operação de pressão de combustível
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));

            // A reserved slot is always written as zero, which keeps the block at its full size.
            buffer.Add(Convert.ToInt16(0)); //reserva

            return buffer;
        }
    }
}
