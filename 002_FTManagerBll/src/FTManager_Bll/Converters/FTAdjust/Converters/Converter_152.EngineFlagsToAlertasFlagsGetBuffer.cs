using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_152: IConverter
    {


        /// <summary>
        /// Packs the engine configuration switches into one 64-bit block. The bit positions follow
        /// the device layout listed in the field comments, and Ajuste must be assigned before this
        /// is called.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(64, false);
            BitArray aux;
            //#define EngineType                    búfer0[0]          //0 - Piston, 1 - Rotary
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                bits.Set(0, false);
            else
                bits.Set(0, true);
            //#define MainMap                       búfer0[1]          //0 - TPS, 1- MAP
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                bits.Set(1, false);
            else
                bits.Set(1, true);
            //#define TpsIdleMap                    búfer0[2]
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                bits.Set(2, false);
            else
                bits.Set(2, true);
            //#define FastMap                       búfer0[3]          //0 - TPS, 1 - MAP
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                bits.Set(3, false);
            else
                bits.Set(3, true);
            //#define WheelSensor                   búfer0[4-5]        //01(b) sem ignição(ignição normal), 10(b) - sem injeção, 00(b) - sem injeção e sem ignição
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // Multi-bit fields are copied most-significant bit first. aux[0] is bit 0 of the
            // value, so the lowest field index gets the highest value bit and the field reads left
            // to right as in the binary comment. Example: WheelSensor = 2 (10b) gives bit 4 = 1
            // and bit 5 = 0.
            bits.Set(4, aux[1]);
            bits.Set(5, aux[0]);
            //#define WheelSensorEdge               búfer0[6]          //0 - Subida, 1 - Descida
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bits.Set(6, false);
            else
                bits.Set(6, true);
            //#define CamSensor                     búfer0[7-9]        //110(b) sem ignição(injeção normal), 101(b) - sem injeção, 000(b) - sem injeção e sem ignição
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // Only the low three bits of the enum value are copied, and any higher bits are
            // silently dropped. Example: CamSensor = 6 (110b) gives bits 7, 8, 9 = 1, 1, 0, while
            // a value of 9 (1001b) would be written as 001. Convert.ToInt16 throws
            // OverflowException if the underlying value lies outside the Int16 range.
            bits.Set(7, aux[2]);
            bits.Set(8, aux[1]);
            bits.Set(9, aux[0]);
            //#define CamSensorEdge                 búfer0[10]         //0 - Subida, 1 - Descida
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                bits.Set(10, false);
            else
                bits.Set(10, true);
            //#define IgnOn                         búfer0[11]         //0 - Desativa, 1 - Ativa
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            //#define WastedSpark                   búfer0[12]         //0 - Configuração normal, 1 - Configuração centelha perdida
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                bits.Set(12, false);
            else
                bits.Set(12, true);
            //#define Coil                          búfer0[13]         //0 - Single, 1 - Compound
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                bits.Set(13, false);
            else
                bits.Set(13, true);
            //#define Distributor                   búfer0[14]         //0 - Desativa, 1 - Ativa
            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);
            //#define IgnOutputEdge                 búfer0[15-17]      //100(b)- Cil_1, 010(b)- Cil_1_2, 001(b) - Alterna cilindros
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, aux[2]);
            bits.Set(16, aux[1]);
            bits.Set(17, aux[0]);
            //#define RpmLoad                       búfer0[18]         //0 - Desativa, 1 - Ativa
            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            //banks ON
            bits.Set(19, true);
            //#define BankA                         búfer0[20-23]      //0 - Desativa, 1110(b) - 2 Saídas ,0110(b) - 2 Saídas Sequencial,1010(b) - 5 Saídas, 1 - Ativa
            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            // BankA_Mode fills three bits, 21–23, directly after the BankA_Enabled bit at 20. The
            // four-bit patterns in the comment above are therefore the enable bit followed by the
            // mode.
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, aux[2]);
            bits.Set(22, aux[1]);
            bits.Set(23, aux[0]);
            //#define BankB                         búfer0[24-27]      //0 - Desativa, 1110(b) - 2 Saídas , 0110(b) - 2 Saídas Sequencial,1010(b) - 5 Saídas, 1 - Ativa
            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, aux[2]);
            bits.Set(26, aux[1]);
            bits.Set(27, aux[0]);
            //#define AngleMode                     búfer0[28]         //00 - Desativado
            //01 - Entrada/Saída
            //10 - Personalizado
            aux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, aux[1]);
            bits.Set(29, aux[0]);
            //#define IgnDsc                        búfer0[30]         //0 - Ignição bobina única. 1 - Ignição DSC
            bits.Set(30, false);//até reinstalar
                                //#define BasicTest                     búfer0[31]         //Função incompleta
            bits.Set(31, false);//Função incompleta
            //#define StartUpA                      búfer0[32]         //0 - Desativado. 1 - Ativado
            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            //#define StartUpB                      búfer0[33]         //0 - Desativado. 1 - Ativado
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            //#define FirstPulseA                   búfer0[34]         //0 - Ignora Primeiro Pulso. 1 - Considera Primeiro Pulso
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            //#define FirstPulseB                   búfer0[35]         //0 - Ignora Primeiro Pulso. 1 - Considera Primeiro Pulso
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
            //#define WheelCamSensorCondMode        búfer0[36-37]      //00 - Ignição na subida da roda fônica e descida do sinal canote
            //01 - Ignição na subida da roda fônica e descida do sinal canote
            //10 - Ignição na subida do sinal de fase da injeção inf RPM
            //11 - Ignição na subida do sinal de fase da injeção sup RPM
            aux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, aux[1]);
            bits.Set(37, aux[0]);
            //#define InjCylTrim_HiMap              búfer0[38]         //Ativa/Desativa Trim de Cilindro TPS-MAP
            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            //#define WheelType                     búfer0[39-41]      //000 = 36-1 //001 = 3 Dentes sem referencia //010 = 4 Dentes sem referencia //011 = 12 Dentes 6+6 //100 = Tabela de Gaps
            aux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, aux[2]);
            bits.Set(40, aux[1]);
            bits.Set(41, aux[0]);
            //#define HardCut_Enabled               búfer0[42]         //Ativa/Desativa HardCut
            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            //#define HardCutMode                   búfer0[43-44]      //00 - Gradual
            //01 - Alterna (Anti Lag)
            //10 - Corte Total
            aux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, aux[1]);
            bits.Set(44, aux[0]);
            //#define CutOff_Enabled                búfer0[45]         //Ativa/Desativa CutOff
            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            //#define IgnitionMax_Avaliable         búfer0[46]         //Ativa/Desativa IgnitionMax
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            //#define IgnitionMin_Avaliable         búfer0[47]         //Ativa/Desativa IgnitionMin
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            //#define MSDCut_Enabled                búfer0[48]         //Ativa/Desativa MSDCut
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            //#define MSDCutType                    búfer0[49-50]      //00 = MSD Velocidade
            //01 = MSD Largura
            aux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, aux[1]);
            bits.Set(50, aux[0]);
            //#define BankACylinderTrim_EN          búfer0[51]         //Ativa/Desativa Cylinder Trim Banco A
            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            //#define BankBCylinderTrim_EN          búfer0[52]         //Ativa/Desativa Cylinder Trim Banco B
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            //#define OutputPins_EN                 búfer0[53]         //Ativa/Desativa Pinos de Saída->55
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
            //#define DwellMode                     búfer0[54-55]      //00 - Dwell Time Fixo
            //01 - Dwell Time Pelo Setup
            aux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(54, aux[1]);
            bits.Set(55, aux[0]);
            //#define BankAInjCylinderTrim_MAP_EN   búfer0[56]         //Ativa/Desativa Cylinder Trim Banco A Map - Intake
            bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            //#define BankBInjCylinderTrim_MAP_EN   búfer0[57]         //Ativa/Desativa Cylinder Trim Banco A Map - Intake
            bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            //#define VeldeNixBus                    búfer0[58]
            bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            //#define VeldeNix_EN                    búfer0[59]     //Use o VeldeNix1
            bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
            //#define HardCut_ValueMode             búfer0[60-61] //Define como será configurado o Hardcut RPMLimit. 00 - rpm normal, 01 - por cilindrada, 10 - Modo Turboshaft
            aux = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bits.Set(60, aux[1]);
            bits.Set(61, aux[0]);
            //#define CamSensor_SyncOnly            búfer0[62]  //Desativa/Ativa modo de distribuição - Somente sincronismo
            bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // Only bits 0–62 are assigned, so bit 63 of this 64-bit block always goes out as 0.
            // The 64 bits fill exactly 8 bytes. Any new field must take a free index and leave
            // existing positions alone, because each index is a fixed position in the device
            // block.
            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;

        }
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // lastItem stays null until the first entry is read. The padding loop below repeats
            // it, or writes zeros when the table is empty.
            InjectionAngleItem lastItem = null;

            // Entries go out in whatever order Table.Keys yields them. The key value itself is
            // never written, so the position in the buffer is the only index the device sees.
            foreach (int id in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                lastItem = Ajuste.Config.InjAngleTable.Table[id];

                buffer.Add(Convert.ToUInt16(lastItem.Saida));
                buffer.Add(Convert.ToUInt16(lastItem.Bancada));
                // The angle is sent as a UInt16 in tenths of a degree: 12.5 becomes 125 and 720.0
                // becomes 7200. Convert.ToUInt16 rounds the double to the nearest integer, with
                // halves going to the even neighbour, rather than truncating it. A negative angle,
                // or one of 6553.55 or more, throws OverflowException.
                buffer.Add(Convert.ToUInt16(lastItem.Angulo * 10));
            }

            // Pads the block to exactly INJANGLETABLECAPACITY records by repeating the last real
            // entry. This keeps the block length fixed. If Count already exceeds the capacity, the
            // loop does not run and the block comes out longer than the capacity.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                if (lastItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(lastItem.Saida));
                buffer.Add(Convert.ToUInt16(lastItem.Bancada));
                buffer.Add(Convert.ToUInt16(lastItem.Angulo * 10));
            }

            return buffer;
        }
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // As with the injection table, the padding loop repeats lastItem, or writes zeros when
            // the ignition table is empty.
            IgnitionAngleItem lastItem = null;

            foreach (int id in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                lastItem = Ajuste.Config.IgnAngleTable.Table[id];

                buffer.Add(Convert.ToUInt16(lastItem.Saida));
                // Tenths of a degree in a UInt16. Example: 15.3 gives 153. A negative angle throws
                // OverflowException.
                buffer.Add(Convert.ToUInt16(lastItem.Angulo * 10));
            }

            // Fills the remaining slots, up to IGNANGLETABLECAPACITY, with copies of the last
            // entry so that every write has the same length. Each ignition record is two words,
            // one fewer than an injection record, because it carries no Bancada.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                if (lastItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }

                buffer.Add(Convert.ToUInt16(lastItem.Saida));
                buffer.Add(Convert.ToUInt16(lastItem.Angulo * 10));
            }

            return buffer;
        }
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The padding loop repeats lastItem, or writes zeros when the gap table is empty.
            WheelGapSetupItem lastItem = null;

            foreach (int id in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                lastItem = Ajuste.Config.WheelGapTable.Table[id];

                buffer.Add(Convert.ToUInt16(lastItem.GapTeeth));
                buffer.Add(Convert.ToUInt16(lastItem.TeethNextGap));
                // Threshold is sent in thousandths: 0.75 gives 750 and 1.5 gives 1500. Values from
                // 65.5355 upward, or below zero, throw OverflowException in Convert.ToUInt16.
                buffer.Add(Convert.ToUInt16(lastItem.Threshold * 1000));
            }

            // Repeats the last gap record until the table reaches its fixed capacity.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                if (lastItem == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }

                buffer.Add(Convert.ToUInt16(lastItem.GapTeeth));
                buffer.Add(Convert.ToUInt16(lastItem.TeethNextGap));
                buffer.Add(Convert.ToUInt16(lastItem.Threshold * 1000));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the editor's simple/advanced choices into one 16-bit block, one bit per screen.
        /// The Simples value, or Auto for the pin modes, writes 0, and every other enum value
        /// writes 1.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            //#define InjTableMode                búfer0[0]           //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(0, false);
            else
                bits.Set(0, true);
            //#define IgnTableMode                búfer0[1]           //0 - Simples, 1 -  Avançado
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(1, false);
            else
                bits.Set(1, true);
            //#define InjFastInject               búfer0[2]           //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(2, false);
            else
                bits.Set(2, true);
            //#define InjAngleTableMode           búfer0[3]           //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(3, false);
            else
                bits.Set(3, true);
            //#define IgnAngleTableMode           búfer0[4]           //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(4, false);
            else
                bits.Set(4, true);
            //#define WheelTypeMode               búfer0[5]           //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(5, false);
            else
                bits.Set(5, true);
            //#define DataloggerMode              búfer0[6]           //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(6, false);
            else
                bits.Set(6, true);
            //#define InjPinMode                  búfer0[7]
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(7, false);
            else
                bits.Set(7, true);
            //#define IgnPinMode                  búfer0[8]
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(8, false);
            else
                bits.Set(8, true);
            //#define IdleTableMode               búfer0[9]           //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(9, false);
            else
                bits.Set(9, true);
            //#define LambdaClosedLoopMode        búfer0[10]           //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(10, false);
            else
                bits.Set(10, true);
            //#define RpmSettingsMode             búfer0[11]          //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(11, false);
            else
                bits.Set(11, true);
            //#define WestgateControlMode         búfer0[12]          //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(12, false);
            else
                bits.Set(12, true);
            //#define TractionControlMode+1       búfer0[13]          //0 - Simples, 1 - Avançado
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            // Only bits 0–13 are assigned, so bits 14 and 15 of this 16-bit block are always 0.
            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;

        }

        /// <summary>
        /// Packs the launch-control switches into one 16-bit block. All 16 positions are assigned.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);
            BitArray partBit;

            //#define TwoStepEnabled               buffer0[0]             //0 - disabled, 1 - enabled
            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            //#define TwoStepEnabledOnStop         buffer0[1]             //0 - disabled, 1 - enabled
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            //#define TwoStepUseTPS                buffer0[2]             //0 - disabled, 1 - enabled
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            //#define BurnoutEnabled               buffer0[3]             //0 - disabled, 1 - enabled
            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            //#define BurnoutRPMDisable            buffer0[4]             //0 - RPM disabled, 1 - RPM enabled
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            //#define ThreeStepEnabled             buffer0[5]             //0 - disabled, 1 - enabled
            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            //#define TwoStepRetardAdvancedMode    buffer0[6]             //0 - Normal/ 1 - Advanced
            bits.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            //#define TwoSensorRef                 buffer0[7]             //0 - Abaixo Cal., 1 - Acima Cal.
            bits.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            //#define TwoStepSpeedReference        buffer0[8]             //0 - Roda Dianteira, 1 - Roda Traseira
            bits.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            //#define ThreeStepRetardAdvancedMode  buffer0[9]             //0 - Normal/ 1 - Advanced
            bits.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            //#define ThreeStepInputMode           buffer0[10]            //0 - Manual/ 1 - Automatic
            bits.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            //#define ThreeStepUseTPS              buffer0[11]            //0 - Disabled / 1 - Enabled
            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            //#define BurnoutRetardAdvancedMode    buffer0[12]            //0 - Normal/ 1 - Advanced
            bits.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            //#define TwoStepInputMode             buffer0[13,14]         //00 - Manual/ 01 - Automatic/ 1x - Dimmmer Switch
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bits.Set(13, partBit[1]);
            bits.Set(14, partBit[0]);
            //#define TwoStepLockTimeEN            buffer0[15]            //0 - disabled, 1 - enabled
            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);


            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Packs the throttle and pedal settings into a 32-bit block. Only bits 0–19 are assigned,
        /// so bits 20–31 are sent as 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);
            BitArray aux;

            //#define TpsType                buffer0[0-1]           //00(b) - 0-5 V, 01(b) - 5-0 V, 10(b) - 4-1 V, 11(b) - 1-4 V
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(0, aux[1]);
            bits.Set(1, aux[0]);
            //#define ThrottleSpeed          buffer0[2-4]           //000 = desabilitado, 001 = Otimo, 010 = Muito Lento 011 = Lento, 100 = Normal, 101 = Rapido, 110 = Muito rapido
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bits.Set(2, aux[2]);
            bits.Set(3, aux[1]);
            bits.Set(4, aux[0]);
            //#define PedalMode              buffer0[5-6]           //00 - by TPS, 01 - by Pedal, 10 - Double Pedal
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(5, aux[1]);
            bits.Set(6, aux[0]);
            //#define PedalCalibrated        buffer0[7]             
            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            //#define PedalType              buffer0[8-9]           //00 - 8,3kHz, 01 - 24kHz, 10 - 0-5V, 11 - 5-0V;
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(8, aux[1]);
            bits.Set(9, aux[0]);
            //#define Throttle_1_Type        buffer0[10-12]           //000 - 0-5 V, 001 - 5-0 V, 010 - 4-1 V, 011 - 1-4 V, 100 - PWM, 101 - 3 Fios 0 a 5 V, 110 - 3 Fios 5 a 0 V, 111 - 3 Fios 0 a 5 V
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bits.Set(10, aux[2]);
            bits.Set(11, aux[1]);
            bits.Set(12, aux[0]);
            //#define Throttle_1_Calibrated  buffer0[13]           
            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            //#define Throttle_2_Calibrated  buffer0[14]
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            //#define Motor_1_WireInverted   buffer0[15]          
            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            //#define Motor_2_WireInverted   buffer0[16]          
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            //#define Throttle_2_Type        buffer0[17-19]         //000 - 0-5 V, 001 - 5-0 V, 010 - 4-1 V, 011 - 1-4 V, 100 - PWM, 101 - 3 Fios 0 a 5 V, 110 - 3 Fios 5 a 0 V, 111 - 3 Fios 0 a 5 V
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bits.Set(17, aux[2]);
            bits.Set(18, aux[1]);
            bits.Set(19, aux[0]);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Packs the idle-control switches into a 16-bit block. Bits 13–15 are never assigned and
        /// stay 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);
            BitArray aux;

            //#define    IdleEnabled                        buffer0[0]              //0 - Disabled, 1 - Enabled
            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            //#define    ActuatorType                       buffer0[1-3]            //000(b) - PWM 2 Wires, 010(b) - Step Motor // 100 - ON/OFF / 101 - PWM 3 wires
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bits.Set(1, aux[2]);
            bits.Set(2, aux[1]);
            bits.Set(3, aux[0]);
            //#define    ActuatorAutomatic                  buffer0[4]              //0 - Manual, 1 - Automático
            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);
            //#define    StepMotorType                      buffer0[5-7]            //000(b) - Válvula Nichirin, 001(b) - OMC, 010(b) - Kokusan, 011(b) - Mikuni, 100(b) - Válvula Denso
            aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(5, aux[2]);
            bits.Set(6, aux[1]);
            bits.Set(7, aux[0]);
            //#define    IdleOpenTPS_EN                     buffer0[8]              //0 - Disabled, 1 - Enabled
            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            //#define    Eletro1_Correction_EN              buffer0[9]              //0 - Disabled, 1 - Enabled
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            //#define    Eletro2_Correction_EN              buffer0[10]             //0 - Disabled, 1 - Enabled
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            //#define    ACCorrection_EN                    buffer0[11]             //0 - Disabled, 1 - Enabled
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            //#define    IgnitionExitRamp                   buffer0[12]             //0 - Disabled, 1 - Enabled
            bits.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Packs the auxiliary-output switches into a 64-bit block. All 64 positions are assigned.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(64, false);
            BitArray partBit;

            //#define EletroMode_1               buffer0[0,1]           //00(b) - Off; 01(b) - On; 1x(b) - PWM
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bits.Set(0, partBit[1]);
            bits.Set(1, partBit[0]);
            //#define EletroAcEN_1               buffer0[2]             //0 - Disabled, 1 - Enabled
            bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            //#define EletroTempEN_1             buffer0[3]             //0 - Disabled, 1 - Enabled
            bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            //#define EletroMode_2               buffer0[4,5]           //00(b) - Off; 01(b) - On; 1x(b) - PWM
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bits.Set(4, partBit[1]);
            bits.Set(5, partBit[0]);
            //#define EletroAcEN_2               buffer0[6]             //0 - Disabled, 1 - Enabled
            bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            //#define EletroTempEN_2             buffer0[7]             //0 - Disabled, 1 - Enabled
            bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            //#define FuelPumpMode               buffer0[8,9]           //00(b) - Off; 01(b) - On; 1x(b) - PWM
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bits.Set(8, partBit[1]);
            bits.Set(9, partBit[0]);
            //#define ShiftOutput_EN             buffer0[10]            //0 - Disabled, 1 - Enabled
            bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            //#define AC_Actuation               buffer0[11,12]         //00 - desativado, 01 - ativado, 10 - auto
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bits.Set(11, partBit[1]);
            bits.Set(12, partBit[0]);
            //#define AC_RPMCutLowSet            buffer0[13]            //0 - Disabled, 1 - Enabled
            bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            //#define AC_RPMCutHighSet           buffer0[14]            //0 - Disabled, 1 - Enabled
            bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            //#define AC_TPSCutSet               buffer0[15]            //0 - Disabled, 1 - Enabled
            bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            //#define VTEC_ActuationAbaixoDeset  buffer0[16]            //0 - Disabled, 1 - Enabled
            bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            //#define VTEC_ActuationAcimaDeset   buffer0[17]            //0 - Disabled, 1 - Enabled
            bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            //#define BOOST_Mode                 buffer0[18,19,20]          //000(b) - Boost Off; 001(b) - Modo Solenóide; 011(b) -  Modo Comutador; 100(b) - Modo Progressivo; 101(b) - Modo Progressivo Com Default; 110(b) - Modo Progressivo Rev
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bits.Set(18, partBit[2]);
            bits.Set(19, partBit[1]);
            bits.Set(20, partBit[0]);
            //#define BOOST_SaidaProgressiva     buffer0[21]           // Habilita a Saída Progressiva do Boost
            bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            //#define BOOST_SinalSaida           buffer0[22]           // Inverte o sinal de saida do Boost em Milivolts
            bits.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            //#define    LaunchRevLimiter_EN             buffer0[23]           //0 - Disabled, 1 - Enabled
            bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            //#define LaunchRevLimiter_Mode      buffer0[24]               //0 - Fixed, 1 - Speed
            bits.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            //#define NITRO_Mode                 buffer0[25,26,27]          //000(b) - Nitro Off; 001(b) - Modo Solenóide; 011(b) -  Modo Comutador; 100(b) - Modo Progressivo; 101(b) - Modo Progressivo Com Default; 110(b) - Modo Progressivo Rev
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bits.Set(25, partBit[2]);
            bits.Set(26, partBit[1]);
            bits.Set(27, partBit[0]);
            //#define NITRO_SaidaProgressiva     buffer0[28]           // Habilita a Saída Progressiva do Nitro
            bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            //#define NITRO_SinalSaida           buffer0[29]           // Inverte o sinal de saida do Nitro em Milivolts
            bits.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            //#define NITRO_TempEN               buffer0[30]            //0 - Disabled, 1 - Enabled
            bits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            //#define MapOut_EN                  buffer0[31]            //0 - Disabled, 1 - Enabled
            bits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            //#define AuxOutIdleStartUp_ON,    buffer0[32]
            bits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            //#define AuxOutIdleTemperature_ON,    buffer0[33]
            bits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            //#define AuxOutIdleRPM_ON,    buffer0[34]
            bits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            //#define BOOST_IncreaseButton_EN,    buffer0[35]
            bits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            //#define TimeBasedRetard_EN,  buffer0[36]
            bits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            //#define TimeBasedEnrich_EN,  buffer0[37]
            bits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            //#define GearBasedRetard_EN,  buffer0[38]
            bits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            //#define GearChangeRetard_EN,  buffer0[39]
            bits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            //#define GearDetectionMode,  buffer0[40-42]
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bits.Set(40, partBit[2]);
            bits.Set(41, partBit[1]);
            bits.Set(42, partBit[0]);
            //#define CrankShaftTimeBasedRetard_EN,  buffer0[43]
            bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            //#define DriveShaftTimeBasedRetard_EN,  buffer0[44]
            bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            //#define DriveShaftTimeBasedRevLimiter_EN,  buffer0[45]
            bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            //#define DriveShaftTimeBasedRetardMode,  buffer0[46-47]
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bits.Set(46, partBit[1]);
            bits.Set(47, partBit[0]);
            //#define DriveShaftTimeBasedRevLimiterMode,  buffer0[48-49]
            partBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bits.Set(48, partBit[1]);
            bits.Set(49, partBit[0]);
            //#define GearBasedEnrich_EN,  buffer0[50]
            bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            //#define GearDetection_EN,  buffer0[51]
            bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            //#define GeachangPorMarcha,  buffer0[52]
            bits.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            //#define GearChangeOutFirstChangeTime_EN,  buffer0[53]
            bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            //#define GearChangeRetardUseTPS_EN,  buffer0[54]
            bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            //#define LambdaClosedLoop_EN,  buffer0[55]
            bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            //#define LambdaClosedLoopRpmInf_EN,  buffer0[56]
            bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            //#define LambdaClosedLoopRpmSup_EN,  buffer0[57]
            bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            //#define ShiftAlert_EN,  buffer0[58]
            bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            //#define ShiftAlertMode,  buffer0[59]
            bits.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            //#define ShiftAlertDisp_EN,  buffer0[60]
            bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            //#define ShiftAlertOut_EN,  buffer0[61]
            bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            //#define LambdaClosedLoopOnCut_EN,  buffer0[62]
            bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            //#define GearDetectionPulseMode,  buffer0[63]
            bits.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }


        /// <summary>
        /// Builds the alert block in a fixed order: the two flag buffers, then twelve Int16 limits,
        /// then a reserved word. The order and count are the device layout, so inserting or
        /// reordering entries shifts every field after them.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());
            // Sent unscaled as an Int16, so values from 32767.5 upward throw OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // The percentage is sent in tenths: 85.5 gives 855. Dividing by 0.1 can leave a result
            // such as 854.9999…, and Convert.ToInt16 rounds this back to 855 instead of truncating
            // it.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures are sent in thousandths: 2.5 gives 2500. The largest value that fits in an
            // Int16 is 32.767, and anything from 32.7675 upward throws OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // The temperature is sent in tenths: 105.3 gives 1053.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // The reserved word keeps the block at its fixed length.
            buffer.Add(Convert.ToInt16(0)); //resrved for future use

            return buffer;
        }

    }
}
