using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_149
        : IConverter
    {

        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // 64 bits give an 8-byte block. Bits not set stay false, and the device reads the
            // block at a fixed length, so the array size must not change.
            BitArray bits = new BitArray(64, false);

            // -bit0 - Tipo Motor 0-Pistão / 1-Rotativo  EngineType
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            // bit1 - Mapa Principal    0-TPS / 1-MAP                               
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            // bit2 - Mapa Idle 0-habilitado / 1-desabilitado
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            // bit3 - Mapa de Injeção Rápida 0-TPS / 1-MAP                      
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            //bit4:bit5 - Sensor de Rotação
            BitArray bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // BitArray built from an int puts the value's least significant bit at index 0, so the
            // two low bits are written swapped: bit 1 of the value lands in field bit 4 and bit 0
            // in field bit 5. Example: WheelSensor 1 sets bit 5 only, 2 sets bit 4 only. Values
            // above 3 lose their higher bits without error.
            bits.Set(4, bitsTemp[1]);
            bits.Set(5, bitsTemp[0]);

            //-bit6 - Borda Sensor RPM 0-SUBIDA / 1-DESCIDA
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // bit7, bit8, bit9 - Sensor de Fase - Tipo Sensor
            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // Three-bit field stored most significant first: CamSensor 4 sets bit 7, 1 sets bit 9.
            // Only the low three bits of the value are kept, so 8 or more wraps silently.
            bits.Set(7, bitsTemp[2]);
            bits.Set(8, bitsTemp[1]);
            bits.Set(9, bitsTemp[0]);

            // bit10 - Borda Sensor 0-subida / 1-descida
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            // bit11 - Ignição habilitada
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            // bit12 - Wasted Spark    0-NORMAL / 1-WASTED                           
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            // bit13 - Bobina unitária 0-unitária / 1-dupla                 
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            // bit14 - Ignição à distribuidor 0-DESLIGADO / 1-LIGADO                       
            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // bit15, bit16, bit17 - Borda Sinal saída Ignição              
            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, bitsTemp[2]);
            bits.Set(16, bitsTemp[1]);
            bits.Set(17, bitsTemp[0]);

            // bit18 - Mapa de Ignição/Injeção por: 0-RPMxCarga x 1-RPM
            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            // bit19 - Primeiro pulso de injeção:(0-BANCO 1, 1-BANCOS 1 e 2) 
            bits.Set(19, true);

            // bit20 - Banco A - Injeção           
            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            //bit21:bit22:bit23 - Banco A- Modo                       
            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, bitsTemp[2]);
            bits.Set(22, bitsTemp[1]);
            bits.Set(23, bitsTemp[0]);

            // bit24 - Banco B - Injeção
            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            //bit25:bit26:bit27 - Banco B- Modo                       
            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, bitsTemp[2]);
            bits.Set(26, bitsTemp[1]);
            bits.Set(27, bitsTemp[0]);

            //bit28:bit29 - Unidade Angular:(0-GRAUS EXT. INT, 1-GRAUS BORDA INICIAL, 2-GRAUS BORDA FINAL)
            bitsTemp = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, bitsTemp[1]);
            bits.Set(29, bitsTemp[0]);

            // Bits 30 and 31 are always written as 0.
            bits.Set(30, false);

            bits.Set(31, false);

            // bit32 - Injeta Inicial Banco 1             
            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            // bit33 - Injeta Inicial Banco 2     
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            // bit34 - Primeiro pulso de injeção, Banco A        
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            // bit35 - Primeiro pulso de injeção, Banco B    
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            //bit36:bit37 - Sensor no Virabrequim e/ou Comando Virabrequim: (0-ESPERA SINC. CAMINHO CORRETO, 1-ESPERA SINC., 2-FORÇA ALTO, 3-FORÇA BAIXO)
            bitsTemp = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, bitsTemp[1]);
            bits.Set(37, bitsTemp[0]);

            // bit38 - Injeção por Cilindro - MAP
            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            //bit39:bit40:bit41 - Wheel Type:(0-24-1, 1-12-1, 2-36-1, 3-60-01, 4-60-02, 5-GM24X, 6-BMWSN2XN)
            bitsTemp = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, bitsTemp[2]);
            bits.Set(40, bitsTemp[1]);
            bits.Set(41, bitsTemp[0]);

            // bit42 - HardCut:(0-MAP, 1-RPM) 
            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            //bit43:bit44 - HardCutMode:(0-RPM SIMPLES, 1-VELOCIDADE, 2-POW REDUÇÃO DIRETA, 3-POW REDUÇÃO INVERTIDA)
            bitsTemp = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, bitsTemp[1]);
            bits.Set(44, bitsTemp[0]);

            // bit45 - Cut Off
            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            // bit46 - Ponto máximo de ignição
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            // bit47 - Ponto mínimo de ignição
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            // bit48 - MSD por cortes
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            //bit49:bit50 - Tipo do MSD por cortes:(0-1:8, 1-2:4, 2-1:16)
            bitsTemp = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, bitsTemp[1]);
            bits.Set(50, bitsTemp[0]);

            // bit51 - Trim individual para Banco A
            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

            // bit52 - Trim individual para Banco B
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            // bit53 - Enable pinos de saída
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            //bit54:bit55 - Dwell Mode: (0-Dwell Fixo, 1-Load Base, 2-RPM Base)
            bitsTemp = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(54, bitsTemp[1]);
            bits.Set(55, bitsTemp[0]);

            // bit56 - Injeção por Cilindro - Banco A - MAP
            bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);

            // bit57 - Injeção por Cilindro - Banco B - MAP
            bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            // bit58 - VeldeNix Bus
            bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);

            // bit59 - Seleciona Saída VeldeNix
            bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // bit60:bit61 - Unidade do Ponto por Velocidade
            bitsTemp = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bits.Set(60, bitsTemp[1]);
            bits.Set(61, bitsTemp[0]);

            // bit62 - Índice sincronização após reestart ECU
            bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // The bit order of the final bytes is decided by BitMisc.FromReverseBitArray; every
            // field above assumes that mapping, so a different helper would shift every flag on
            // the device.
            byte[] value = BitMisc.FromReverseBitArray(bits);

            buffer.Add(value);

            return buffer;
        }

        /// <summary>
        /// Each entry is three unsigned 16-bit words: output, bank and angle in tenths of a degree,
        /// so 12.5 degrees is sent as 125. The table is then padded to INJANGLETABLECAPACITY
        /// entries by repeating the last entry, so the block length is always the same.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            InjectionAngleItem items = null;
            foreach (int injAngleIndex in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                items = Ajuste.Config.InjAngleTable.Table[injAngleIndex];

                buffer.Add(Convert.ToUInt16(items.Saida));
                buffer.Add(Convert.ToUInt16(items.Bancada));
                // Convert.ToUInt16 rounds to the nearest even integer on a tie, and throws
                // OverflowException for a negative angle or one above 6553.5 degrees.
                buffer.Add(Convert.ToUInt16(items.Angulo * 10d));
            }

            // Padding reuses the last entry read in the loop. With an empty table there is no
            // entry, so each padded entry is written as three zero words. If Count exceeds the
            // capacity the loop does not run and the block grows beyond the fixed size.
            for (int cont = 0; cont < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; cont++)
            {
                if (items == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(items.Saida));
                buffer.Add(Convert.ToUInt16(items.Bancada));
                buffer.Add(Convert.ToUInt16(items.Angulo * 10d));
            }

            return buffer;
        }

        /// <summary>
        /// Each entry is two unsigned 16-bit words, output and angle in tenths of a degree, for
        /// example 10.0 degrees becomes 100. Padding up to IGNANGLETABLECAPACITY repeats the last
        /// entry, or zeros for an empty table as well.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            IgnitionAngleItem items = null;
            foreach (int ignAngleIndex in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                items = Ajuste.Config.IgnAngleTable.Table[ignAngleIndex];

                buffer.Add(Convert.ToUInt16(items.Saida));
                // A negative ignition angle makes Convert.ToUInt16 throw OverflowException.
                buffer.Add(Convert.ToUInt16(items.Angulo * 10d));
            }

            for (int cont = 0; cont < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; cont++)
            {
                if (items == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(items.Saida));
                buffer.Add(Convert.ToUInt16(items.Angulo * 10d));
            }

            return buffer;
        }

        /// <summary>
        /// Each entry is three unsigned 16-bit words: gap teeth, teeth to the next gap, and
        /// threshold in thousandths, so 0.5 is sent as 500. Padding up to
        /// WHEELGAPSETUPTABLECAPACITY repeats the last entry, or zeros for an empty table.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            WheelGapSetupItem items = null;
            foreach (int wheelGapIndex in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                items = Ajuste.Config.WheelGapTable.Table[wheelGapIndex];

                buffer.Add(Convert.ToUInt16(items.GapTeeth));
                buffer.Add(Convert.ToUInt16(items.TeethNextGap));
                // A threshold above 65.535 overflows an unsigned 16-bit word and throws.
                buffer.Add(Convert.ToUInt16(items.Threshold * 1000d));
            }

            for (int cont = 0; cont < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; cont++)
            {
                if (items == null) { buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); buffer.Add(Convert.ToUInt16(0)); continue; }
                buffer.Add(Convert.ToUInt16(items.GapTeeth));
                buffer.Add(Convert.ToUInt16(items.TeethNextGap));
                buffer.Add(Convert.ToUInt16(items.Threshold * 1000d));
            }

            return buffer;
        }

        private ByteArray EditionModeFlags_GetBuffer()
        {
            // bit0 - Modo de Edição de Injeção
            // bit1 - Modo de Edição de Ignição
            // bit2 - Injeção Rápida
            // bit3 - Tabela de Ângulos de Injeção
            // bit4 - Tabela de Ângulos de Ignição
            // bit5 - Tipo Roda
            // bit6 - Modo de Edição do Datalogger
            // bit7 - Modo do pino de Injeção  0-AUTO / 1-FT-400
            // bit8 - Modo do pino de Ignição  0-AUTO / 1-FT-400.
            // bit9 - Edição outputs RPM      
            // bit10 - Edição Malha Fechada de Lambda
            // bit11 - Edição Configuração de RPM
            // bit12 - Edição Controle de Westgate
            // bit13 - Edição Controle de Tração
            ByteArray buffer = new ByteArray();
            // A 16-bit block. Bits 14 and 15 are never set and are always sent as 0.
            BitArray bits = new BitArray(16, false);

            // Any value other than Simples, including enum values added later, sets the bit.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(4, false);
            else
                bits.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(5, false);
            else
                bits.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // Only Auto clears the bit; every other pin mode sets it.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(7, false);
            else
                bits.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(8, false);
            else
                bits.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(9, false);
            else
                bits.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(11, false);
            else
                bits.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(13, false);
            else
                bits.Set(13, true);


            byte[] value = BitMisc.FromReverseBitArray(bits);

            buffer.Add(value);

            return buffer;
        }

        private ByteArray LaunchControlFlags_GetBuffer()
        {
            // bit0 - Lunch Control 2 Step - Inicial enable
            // bit1 - Lunch Control 2 Step - Reset ao parar
            // bit2 - Lunch Control 2 Step - TPS
            // bit3 - Rev Limiter for antilag
            // bit4 - Rev Limiter desativar
            // bit5 - Lunch Control 3 Step - Inicial enable
            // bit6 - Lunch Control 2 Step - Modo Avançado Retardo
            // bit7 - Lunch Control 2 Step - Modo do Sensor de Velocidade
            // bit8 - Lunch Control 2 Step - Referencia Velocidade
            // bit9 - Lunch Control 3 Step - Modo Avançado Retardo
            // bit10 - Lunch Control 3 Step - Modo de Entrada
            // bit11 - Lunch Control 3 Step - TPS
            // bit12 - Rev Limiter for antilag - Modo Avançado Retardo
            // bit13:14 - Lunch Control 2 Step - Modo de Entrada
            // bit15 - Tempo de Lock - T do Motorhome
            ByteArray buffer = new ByteArray();
            // All 16 bits are in use. Bits behind an if are set only when the named enum value
            // matches; every other value leaves the bit at 0 from the constructor.
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            //bit6 - Lunch Control 2 Step - Modo Avançado Retardo
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(6, true);

            //bit7 - Lunch Control 2 Step - Modo do Sensor de Velocidade
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                bits.Set(7, true);

            //bit8 - Lunch Control 2 Step - Referencia Velocidade
            if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                bits.Set(8, true);

            //bit9 - Lunch Control 3 Step - Modo Avançado Retardo
            if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(9, true);

            //bit10 - Lunch Control 3 Step - Modo de Entrada
            if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                bits.Set(10, true);

            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            //bit12 - Rev Limiter for antilag - Modo Avançado Retardo
            if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(12, true);

            //bit13:14 - Lunch Control 2 Step - Modo de Entrada
            BitArray bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // Two-bit field, high bit first: input mode 1 sets bit 14, 2 sets bit 13.
            bits.Set(13, bitsTemp[1]);
            bits.Set(14, bitsTemp[0]);

            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] value = BitMisc.FromReverseBitArray(bits);

            buffer.Add(value);

            return buffer;
        }

        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            // bit0:bit1 - TPS Type:(0-API 2_2, 1-API 2_3, 2-API 2_4, 3-API 2_5)
            // bit2:bit3:bit4 - ThrottleSpeed:(0-SLOW (1s), 1-NORMAL (0.35s), 2-FAST (0.2s), 3-VERYFAST (0.1s))
            // bit5:bit6 - PedalMode:(0-TPSxPedal < 30, 1-TPSxPedal > 30, 2-TPSxPedal LIMIT)           
            // bit7 - Pedal são calibrados?        
            // bit8:bit9 - Tipo Pedal (0-PWM 0-7KHZ, 1-PWM 0-3.5KHZ, 2-PWM 0-2.2KHZ, 3-ANALÓGICO)
            // bit10:bit11:bit12 - Throttle 1 Type
            // bit13 - Throttle 1 são calibrados?      
            // bit14 - Throttle 2 são calibrados?                               
            // bit15 - Motor 1 0-Normal / 1-Inverted    
            // bit16 - Motor 2 0-Normal / 1-Inverted    
            // bit17:bit18:bit19 - Throttle 2 Type
            ByteArray buffer = new ByteArray();
            // A 32-bit block; only bits 0 to 19 are used and bits 20 to 31 are always 0.
            BitArray bits = new BitArray(32, false);

            //Tipo do TPS: (0-API 2_2, 1-API 2_3, 2-API 2_4, 3-API 2_5)
            BitArray bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(0, bitsTemp[1]);
            bits.Set(1, bitsTemp[0]);

            // Three-bit speed field, high bit first: value 3 sets bits 3 and 4.
            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bits.Set(2, bitsTemp[2]);
            bits.Set(3, bitsTemp[1]);
            bits.Set(4, bitsTemp[0]);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(5, bitsTemp[1]);
            bits.Set(6, bitsTemp[0]);

            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(8, bitsTemp[1]);
            bits.Set(9, bitsTemp[0]);

            //Tipo do TPS1: (0-API 2_2, 1-API 2_3, 2-API 2_4, 3-API 2_5)
            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bits.Set(10, bitsTemp[2]);
            bits.Set(11, bitsTemp[1]);
            bits.Set(12, bitsTemp[0]);

            //bit13 - Throttle 1 são calibrados?      
            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            //bit14 - Throttle 2 são calibrados?      
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            //bit15 - Motor 1 0-Normal / 1-Inverted  
            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            //bit16 - Motor 2 0-Normal / 1-Inverted    
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            //Tipo do TPS2: (0-API 2_2, 1-API 2_3, 2-API 2_4, 3-API 2_5)
            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bits.Set(17, bitsTemp[2]);
            bits.Set(18, bitsTemp[1]);
            bits.Set(19, bitsTemp[0]);

            byte[] value = BitMisc.FromReverseBitArray(bits);

            buffer.Add(value);

            return buffer;
        }

        private ByteArray IdleFlags_GetBuffer()
        {
            // bit0 - Controle de Idle - 0-não habilitado / 1-habilitado
            // bit1:bit2:bit3 - Tipo de Atuador - 0-eletrônico 1 / 1-step motor / 2-eletrônico 2
            // bit4 - Automatico Idle - 0-Desligado / 1-Ligado
            // bit5:bit6:bit7 - Step Motor - Tipo de Atuador - 0-Gênuino 70mm / 1-Modificado 70mm / 2-Gênuino 50mm
            // bit8 - Idle em malha aberta de TPS de 10%
            // bit9 - Correção de Eletro Ventilador 1
            // bit10 - Correção de Eletro Ventilador 2
            // bit11 - Correção de AC - Ar Condicionado
            ByteArray buffer = new ByteArray();
            // A 16-bit block; bits 12 to 15 are always 0.
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // Actuator type fills three bits, high bit first, and step motor type does the same at
            // bits 5 to 7, so values above 7 are cut to their low three bits.
            BitArray bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bits.Set(1, bitsTemp[2]);
            bits.Set(2, bitsTemp[1]);
            bits.Set(3, bitsTemp[0]);
            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(5, bitsTemp[2]);
            bits.Set(6, bitsTemp[1]);
            bits.Set(7, bitsTemp[0]);

            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            byte[] value = BitMisc.FromReverseBitArray(bits);

            buffer.Add(value);

            return buffer;
        }

        private ByteArray AuxOutFlags_GetBuffer()
        {
            // bit0:1   - Ventilador1 - Modo:(0-OFF, 1-TEMPERATURA, 2-PRESSÃO COMB, 3-SLAVEN)   
            // bit2     - Ventilador1 - Inibir com ar condicionado
            // bit3     - Hist. 1    
            // bit4:bit5- Ventilador2 - Modo:(0-OFF, 1-TEMPERATURA, 2-PRESSÃO COMB, 3-SLAVEN)  
            // bit6     - Ventilador2 - Inibir com ar condicionado
            // bit7     - Hist. 2
            // bit8:bit9- Bomba de Comb. - Modo:(0-OFF / 1-ON AO DAR IGN / 2-ON COM MOTOR LIGADO / 3-PWM)   
            // bit10    - Saída Stepper
            // bit11:bit12 - Saída A/C - Atuação:(0-Banco 1 / 1-Banco 2 / 2-Iterativa)
            // bit13    - Desarmar A/C se Temp. < setado
            // bit14    - Desarmar A/C se Temp. > setado
            // bit15    - Desarmar A/C se Pos. Borb.
            // bit16    - VTEC - Acionar se veloc. menor que
            // bit17    - VTEC - Acionar se veloc. maior que
            // bit18:bit19:bit20   - BOOST - Modo
            // bit21    - Saída de 50% menor sobreboost de tolerância
            // bit22    - Saída de BOOST - sinal invertido
            // bit23    - Rev Limiter for Antilag - EN
            // bit24    - Rev Limiter for Antilag - Modo
            // bit25:bit26:bit27    - NITRO - Modo
            // bit28    - Saída de 50% pós Ativação por tempo determinado
            // bit29    - Saída de NITRO - sinal invertido
            // bit30    - Alerta de Temperatura de Combustível   
            // bit31    - Saída de Fim de Curso de TPS
            // bit32    - AUX_OUT ON / OFF durante Start Up
            // bit33    - AUX_OUT ON / OFF durante Aquecimento
            // bit34    - AUX_OUT ON / OFF com acima de RPM
            // bit35    - Botão para Aumentar Boost
            // bit36 - Time-Based Retard
            // bit37 - Time-Based Enrich
            // bit38 - Gear-Based Retard
            // bit39 - Gear Change Retard
            // bit40:bit41:bit42 - Gear Detection Mode
            // bit43 - Crankshaft Time-Based Retard
            // bit44 - Drive Shaft Time-Based Retard
            // bit45 - Drive Shaft Time-Based Revlimiter
            // bit46:bit47 - Drive Shaft Time-Based Retard Mode
            // bit48:bit49 - Drive Shaft Time-Based Revlimiter Mode
            // bit50 - Gear-Based Enrich
            // bit51 - Gear Detection
            // bit52 - Gear Change Output Mode
            // bit53 - Gear Change Output First Change Time
            // bit54 - Gear Change Retard Use TPS
            // bit55 - Lambda Closed-loop
            // bit56 - Lambda Closed-loop for RPM Inferior
            // bit57 - Lambda Closed-loop for RPM Superior
            // bit58 - Shift Alert
            // bit59 - Shift Alert Mode
            // bit60 - Shift Alert Display
            // bit61 - Shift Indicator Out
            // bit62 - Lambda Closed-loop On Cut
            // bit63 - Gear Detection Pulse Mode
            ByteArray buffer = new ByteArray();
            // A 64-bit block. Single-value enum checks below set the bit only on an exact match;
            // all other values write 0.
            BitArray bits = new BitArray(64, false);

            // Fan mode uses two bits, high bit first: mode 2 sets bit 0, mode 1 sets bit 1.
            BitArray bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bits.Set(0, bitsTemp[1]);
            bits.Set(1, bitsTemp[0]);
            bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bits.Set(4, bitsTemp[1]);
            bits.Set(5, bitsTemp[0]);
            bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bits.Set(8, bitsTemp[1]);
            bits.Set(9, bitsTemp[0]);

            bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bits.Set(11, bitsTemp[1]);
            bits.Set(12, bitsTemp[0]);

            bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bits.Set(18, bitsTemp[2]);
            bits.Set(19, bitsTemp[1]);
            bits.Set(20, bitsTemp[0]);

            bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            if (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                bits.Set(22, true);

            bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            if (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed)
                bits.Set(24, true);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bits.Set(25, bitsTemp[2]);
            bits.Set(26, bitsTemp[1]);
            bits.Set(27, bitsTemp[0]);

            bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            if (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                bits.Set(29, true);

            bits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            bits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            bits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bits.Set(40, bitsTemp[2]);
            bits.Set(41, bitsTemp[1]);
            bits.Set(42, bitsTemp[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bits.Set(46, bitsTemp[1]);
            bits.Set(47, bitsTemp[0]);

            bitsTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bits.Set(48, bitsTemp[1]);
            bits.Set(49, bitsTemp[0]);

            bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // Gear change output mode uses the ShiftAlertModeEnum type, and only PorMarcha sets
            // bit 52.
            if (Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                bits.Set(52, true);

            bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            if (Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                bits.Set(59, true);

            bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // The Subida edge sets bit 63; every other pulse mode leaves it at 0.
            if (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida)
                bits.Set(63, true);

            byte[] value = BitMisc.FromReverseBitArray(bits);

            buffer.Add(value);

            return buffer;
        }

        /// <summary>
        /// Layout in order: enabled flags, action flags, then twelve signed 16-bit words. Each
        /// value is divided by its unit step, so a pressure of 2.5 with step 0.001 is sent as 2500,
        /// and a temperature of 105.3 with step 0.1 is sent as 1053. The order must match what the
        /// device reads.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 is not exact in floating point, so results such as 12.3 / 0.1 can
            // land just below the whole number. Convert.ToInt16 rounds to the nearest value, which
            // brings them back.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / .1));
            // Pressures are sent in thousandths; values above 32.767 overflow Int16 and throw
            // OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / .1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // The last word is always 0, which keeps the block at its fixed length.
            buffer.Add(Convert.ToInt16(0));

            return buffer;
        }
    }
}
