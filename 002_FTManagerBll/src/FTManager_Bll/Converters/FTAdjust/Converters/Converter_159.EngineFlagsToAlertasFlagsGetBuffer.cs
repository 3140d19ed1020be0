using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor para a versão 1.59 do firmware.
    /// </summary>
    public partial class Converter_159 : IConverter
    {
        #region EngineFlags
        /// <summary>
        /// Obtém o buffer das flags do motor.
        /// </summary>
        /// <returns>Array de bytes com o buffer.</returns>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // 64 flags make 8 bytes. The bit index is the position named in the section headers
            // below, before the reversal at the end.
            BitArray bits = new BitArray(64, false);

            //-------------------------------------------------   
            // Borboleta / MAP
            // bit 0 Tipo do Motor  [0,1] = [Pistão, Rotativo]
            //-------------------------------------------------   
            if ( Ajuste.Config.EngineFlags.EngineType == Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao )
                bits.Set(0, false);
            else
                bits.Set(0, true);

            // The remaining two-choice flags follow the same pattern: the first enum option writes
            // 0 and any other option writes 1. An enum value added later will therefore also write
            // 1.
            if ( Ajuste.Config.EngineFlags.MainMap == Configuration.Engine.EngineFlagsType.MainMapEnum.TPS )
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if ( Ajuste.Config.EngineFlags.TpsIdleMap == Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled )
                bits.Set(2, false);
            else
                bits.Set(2, true);


            if ( Ajuste.Config.EngineFlags.FastMap == Configuration.Engine.EngineFlagsType.FastMapEnum.TPS )
                bits.Set(3, false);
            else
                bits.Set(3, true);


            //-------------------------------------------------
            // Roda / Cam
            // bit 4-5 Sensor de Roda [00,01,11]=[DISABLED, 4 TEETH, 128 TEETHS]
            // bit 6 Borda  [0,1] = [Subida, Descida]
            // bit 7-9 Cam [000,001,011] = [DISABLED, SINGLE BOSH, SINGLE BOSCH]
            // bit 10 Borda [0,1] = [Subida, Descida]
            //------------------------------------------------- 
            BitArray wheel = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // Multi-bit fields are written with the value's most significant bit at the lowest
            // index. For example, WheelSensor = 1 (binary 01) gives bit 4 = 0 and bit 5 = 1. Only
            // the low two bits of the value are read, so higher bits are dropped without error.
            bits.Set(4, wheel[1]);
            bits.Set(5, wheel[0]);

            if ( Ajuste.Config.EngineFlags.WheelSensorEdge == Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida )
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // Three-bit field with the MSB first: CamSensor = 3 (011) gives bits 7, 8, 9 = 0, 1,
            // 1. A value of 8 or more loses its upper bits. For example, 9 (1001) is stored as
            // 001.
            BitArray cam = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bits.Set(7, cam[2]);
            bits.Set(8, cam[1]);
            bits.Set(9, cam[0]);


            if ( Ajuste.Config.EngineFlags.CamSensorEdge == Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida )
                bits.Set(10, false);
            else
                bits.Set(10, true);

            //-------------------------------------------------
            // Sistema de Ignição
            // bit 11 Ignição  [0,1] = [Off, On]
            // bit 12 Ponta de Prova [0,1] = [Normal, Wasted Spark]
            // bit 13 Modo da bobina [0,1] = [Simples, Duas Bobinas]
            // bit 14 Distribuidor [0,1] = [Off, On]
            // bit 15-17 Borda de Saída de Ignição [000,001,011] = [Descida, Subida, Outra]
            // bit 18 Controle pelo MAP/RPM  [0,1] = [OFF, ON]
            // bit 19 Sempre ligado
            //-------------------------------------------------                              
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if ( Ajuste.Config.EngineFlags.WastedSpark == Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal )
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if ( Ajuste.Config.EngineFlags.Coil == Configuration.Engine.EngineFlagsType.CoilEnum.Single )
                bits.Set(13, false);
            else
                bits.Set(13, true);

            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // Same three-bit MSB-first layout as the cam field. Convert.ToInt16 on the enum throws
            // OverflowException if the underlying value is above 32767.
            BitArray ign = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, ign[2]);
            bits.Set(16, ign[1]);
            bits.Set(17, ign[0]);

            // Bit 19 directly below is forced to 1 regardless of configuration.
            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            
            //Sempre habilitado.
            bits.Set(19, true);

            //-------------------------------------------------
            // Injeção
            // bit 20 Bancada A  [0,1] = [Off, On]
            // bit 21-23 Saída do Bancada A [000,001,011] = [Descida, Subida, Outra] 
            // bit 24 Bancada B  [0,1] = [Off, On]
            // bit 25-27 Saída do Bancada B [000,001,011] = [Descida, Subida, Outra] 
            // bit 28-29 Tipo do ângulo de início [00,01,11] = [Simples, Distribuidor, Multipla]
            // bit 30 Reservado
            // bit 31 Reservado
            //------------------------------------------------- 
            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // Bank A output mode takes bits 21 to 23, MSB first. Bank B uses the identical layout
            // at bits 25 to 27.
            BitArray injA = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, injA[2]);
            bits.Set(22, injA[1]);
            bits.Set(23, injA[0]);


            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            
            BitArray injB = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, injB[2]);
            bits.Set(26, injB[1]);
            bits.Set(27, injB[0]);

            // A byte-backed BitArray is used here, so Convert.ToByte throws OverflowException for
            // an AngleMode value above 255. Only bits 1 and 0 of the value are kept.
            BitArray inj = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, inj[1]);
            bits.Set(29, inj[0]);
            // Bits 30 and 31 are always written as 0.
            bits.Set(30, false);
            bits.Set(31, false);


            //-------------------------------------------------
            // Start-Up / Ciclo
            // bit 32 Start-Up do Bancada A [0,1] = [Off, On]
            // bit 33 Start-Up do Bancada B [0,1] = [Off, On]
            // bit 34 Ciclo da Bancada A [0,1] = [Off, On]
            // bit 35 Ciclo da  Bancada B [0,1] = [Off, On]
            //------------------------------------------------- 
            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit field, MSB first: a value of 2 (10) gives bit 36 = 1 and bit 37 = 0.
            BitArray wcCondition = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, wcCondition[1]);
            bits.Set(37, wcCondition[0]);

            //-------------------------------------------------
            // Trims Bancada Hi-Map
            // bit 38 Trim de Injeção Hi-Map para Tps Transitório  [0,1] = [Off, On]
            //------------------------------------------------- 
            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            //-------------------------------------------------
            // Tipo da Roda
            // bit 39-41 Tipo da Roda
            //------------- ------------------------------------
            BitArray WheelType = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            // Wheel type takes three bits, MSB first. For example, WheelType = 5 (101) gives bits
            // 39, 40, 41 = 1, 0, 1.
            bits.Set(39, WheelType[2]);
            bits.Set(40, WheelType[1]);
            bits.Set(41, WheelType[0]);

            //-------------------------------------------------
            // Retenção de Marcha / Controle do Corte
            // bit 42 Retenção de Marcha  [0,1] = [Off, On]
            // bit 43-44 Modo da Retenção de Marcha
            // bit 45 Corte [0,1] = [Off, On]
            // bit 46 Ignição Máxima [0,1] = [Off, On]
            // bit 47 Ignição Minima  [0,1] = [Off, On]
            //------------------------------------------------- 
            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // Two-bit mode in bits 43 and 44. Values above 3 keep only their low two bits.
            BitArray hardCutMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, hardCutMode[1]);
            bits.Set(44, hardCutMode[0]);
            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);


            //-------------------------------------------------
            // Corte Para MSD
            // bit 48 Corte Para MSD  [0,1] = [Off, On]
            // bit 49-50 Modo do Corte MSD  [0,1] = [Normal, Baixo Torque]
            //------------------------------------------------- 
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // Two-bit MSD cut type, MSB first, in bits 49 and 50.
            BitArray msdCut = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, msdCut[1]);
            bits.Set(50, msdCut[0]);


            //-------------------------------------------------
            // Trim Injeção Cil. Bancada A/B
            // bit 51 Habilitar o Trim por Cilindro da Bancada A [0,1] = [Off, On]
            // bit 52 Habilitar o Trim por Cilindro da Bancada B [0,1] = [Off, On]
            //------------------------------------------------- 													   
            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            //-------------------------------------------------
            // Habilita as Sarídas Fixas
            // bit 53 Habilita as Saídas Pinos [0,1] = [Off, On]
            //------------------------------------------------- 								
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            //-------------------------------------------------
            // Modo do Dwell do Sistema de Ignição
            // bit 54-55 Modo do Dwell do Sistema de Ignição  [00,01,11] = [Auto, Arqui, Secun]
            //------------------------------------------------- 
            BitArray dwellMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            // Two-bit dwell mode in bits 54 and 55, MSB first.
            bits.Set(54, dwellMode[1]);
            bits.Set(55, dwellMode[0]);


            //-------------------------------------------------
            // Trims Cilindros Bancada A/B
            // bit 56 Habilite o TPS para Trim do Mapa na Bancada A [0,1] = [ Off, On ]
            // bit 57 Habilite o TPS para Trim do Mapa na Bancada B  [0,1] = [ Off, On ]
            //------------------------------------------------- 
            bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);


            //-------------------------------------------------
            // Definição do barramento
            // bit 58 Barramento-01 / 02 [0,1] = [BUS-01, BUS-02]
            //------------------------------------------------- 
            bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);

            //-------------------------------------------------
            // FT-Spark Ligado/Desligado
            // bit 59 FT-Spark [0,1] = [ Desligado, Ligado ]
            //------------------------------------------------- 
            bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            //-------------------------------------------------
            // Definição do tipo de dado para o mapa de hard-cut e targeting speed
            // bit 60-61 Tipo de dado [0,1] = [MPH,KPH]
            //------------------------------------------------- 
            BitArray hardCutvalueMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            // Two-bit unit selector in bits 60 and 61, MSB first.
            bits.Set(60, hardCutvalueMode[1]);
            bits.Set(61, hardCutvalueMode[0]);

            //-------------------------------------------------
            // Modo de leitura do sensor de cam (somente valores trabalhando ou gera sincronismo também)
            // bit 62 Somente sincronismo [0,1] = [Off, On]
            // bit 63 Modo do Decodificador do sensor de cam [0,1] = [UNICO,MULTIPLOS]
            //------------------------------------------------- 
            bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Bit 63 is 1 only for the Multiplos decoder mode. Every other mode writes 0.
            bits.Set(63, (Ajuste.Config.EngineFlags.CamSensor_DecoderMode == Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos));

            //Inverte os bits para gravar na placa.
            Byte[] result = BitMisc.FromReverseBitArray(bits);
            // Reversal happens once, after all 64 bits are placed, so the indices above are
            // pre-reversal positions. Moving this call or adding bits after it would shift their
            // meaning on the board.
            buffer.Add(result);

            return buffer;
        }
        #endregion

        #region InjAngleTable
        /// <summary>
        /// Obtém o buffer com a tabela de ângulo de injeção.
        /// </summary>
        /// <returns>Array de bytes com o buffer.</returns>
        private ByteArray InjAngleTable_GetBuffer()
        {
            // Writes three 16-bit words per entry and always emits INJANGLETABLECAPACITY entries
            // in total. This gives the block a fixed length whatever the table count.
            ByteArray buffer = new ByteArray();

            // Keeps the last entry after the loop so it can be reused as padding. With an empty
            // table, item stays null and the padding loop writes zeros.
            Configuration.Injection.InjectionAngleItem item = null;

            //Salva os itens.
            foreach (int index in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[index];

                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is stored in tenths of a degree, rounded to nearest by
                // Convert.ToUInt16. For example, 12.5 gives 125 and 0.04 gives 0. A negative angle
                // below -0.5, or a scaled value above 65535, throws OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            //Completa os itens restantes.
            for (int i = 0; i < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // Padding slots repeat the last stored entry rather than zeros.
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Bancada));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10.0));
            }

            return buffer;
        }
        #endregion

        #region IgnAngleTable
        /// <summary>
        /// Obtém o buffer com a tabela de ângulo da ignição.
        /// </summary>
        /// <returns>Array de bytes com o buffer.</returns>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            // Two 16-bit words per entry, padded to IGNANGLETABLECAPACITY entries. This follows
            // the same rules as the injection table: the last entry is repeated and at least one
            // entry is needed.
            ByteArray buffer = new ByteArray();

            Configuration.Ignition.IgnitionAngleItem item = null;

            //Salva os itens.
            foreach (int index in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[index];

                buffer.Add(Convert.ToUInt16(item.Saida));
                // Tenths of a degree, rounded: 18.75 gives 188 (187.5 rounds to even). Values
                // below -0.5 throw, so negative timing cannot be stored in this word.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10.0));
            }

            //Completa os itens restantes.
            for (int i = 0; i < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10.0));
            }

            return buffer;
        }
        #endregion

        #region WheelGapTable
        /// <summary>
        /// Obtém o buffer com a tabela da configuração do falha de roda.
        /// </summary>
        /// <returns>Array de bytes com o buffer.</returns>
        private ByteArray WheelGapTable_GetBuffer()
        {
            // Three 16-bit words per gap entry, padded to WHEELGAPSETUPTABLECAPACITY entries by
            // repeating the last entry.
            ByteArray buffer = new ByteArray();

            // The padding loop repeats the last entry, or writes zeros when the table is empty.
            Configuration.WheelGapSetupItem item = null;

            //Salva os itens.
            foreach (int index in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[index];

                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is stored in thousandths: 0.35 gives 350 and 1.5 gives 1500.
                // Values above 65.535 overflow the unsigned word and throw.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000.0));
            }

            //Completa os itens restantes.
            for (int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // Padding repeats the final entry's gap teeth, next-gap teeth and threshold.
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.GapTeeth));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Threshold * 1000.0));
            }

            return buffer;
        }
        #endregion
        #region EditionModeFlags
        /// <summary>
        /// Obtém o buffer com a configuração do modo de edição.
        /// </summary>
        /// <returns>Array de bytes com o buffer.</returns>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // 16 edition-mode flags, of which only bits 0 to 13 are set. Bits 14 and 15 stay 0.
            BitArray bits = new BitArray(16, false);

            // For the edition modes, Simples writes 0 and any other value writes 1.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(4, false);
            else
                bits.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(5, false);
            else
                bits.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(6, false);
            else
                bits.Set(6, true);
            
            // Pin modes use a different enum. Here Auto writes 0 and any other value writes 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(7, false);
            else
                bits.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(8, false);
            else
                bits.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(9, false);
            else
                bits.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(11, false);
            else
                bits.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            //Inverte os bits para gravar na placa.
            Byte[] result = BitMisc.FromReverseBitArray(bits);
            // Reversed once after all flags are set, so the indices above are pre-reversal
            // positions.
            buffer.Add(result);

            return buffer;
        }
        #endregion
        #region LaunchControlFlags
        /// <summary>
        /// Obtém o buffer com a Configuração do Launch Control
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Launch control fills all 16 bits. Bits 0 to 12 are single flags, 13 and 14 hold a
            // two-bit input mode, and 15 is the lock-time flag.
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Comparison flags write 1 only for the named option, so every other enum value maps
            // to 0.
            bits.Set(6, (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            bits.Set(7, (Ajuste.Config.LaunchControlFlags.TwoSensorRef == Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal));
            bits.Set(8, (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira));
            bits.Set(9, (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            bits.Set(10, (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico));
            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            bits.Set(12, (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));


            // Two-bit input mode, MSB first: a value of 1 (01) gives bit 13 = 0 and bit 14 = 1.
            // Only the low two bits are kept.
            BitArray input = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bits.Set(13, input[1]);
            bits.Set(14, input[0]);

            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            //Inverte os bits para gravar na placa.
            Byte[] result = BitMisc.FromReverseBitArray(bits);
            buffer.Add(result);

            return buffer;
        }
        #endregion
        #region ThrottleEtcFlags
        /// <summary>
        /// Obtém o buffer com a Configuração do Throttle.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // 32-bit throttle block. Bits 0 to 19 are used and bits 20 to 31 stay 0.
            BitArray bits = new BitArray(32, false);

            // TPS type takes two bits, MSB first, in bits 0 and 1.
            BitArray tpsType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(0, tpsType[1]);
            bits.Set(1, tpsType[0]);

            // Throttle speed takes three bits, MSB first: a value of 4 (100) gives bits 2, 3, 4 =
            // 1, 0, 0.
            BitArray speed = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bits.Set(2, speed[2]);
            bits.Set(3, speed[1]);
            bits.Set(4, speed[0]);

            BitArray pedalMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(5, pedalMode[1]);
            bits.Set(6, pedalMode[0]);

            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray pedalType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(8, pedalType[1]);
            bits.Set(9, pedalType[0]);

            // The first throttle type is a three-bit field in bits 10 to 12. The second throttle
            // type reuses the same layout at bits 17 to 19.
            BitArray throttleType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bits.Set(10, throttleType[2]);
            bits.Set(11, throttleType[1]);
            bits.Set(12, throttleType[0]);

            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            //Armazena o tipo da segunda Borboleta
            BitArray throttleType2 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bits.Set(17, throttleType2[2]);
            bits.Set(18, throttleType2[1]);
            bits.Set(19, throttleType2[0]);


            //Inverte os bits para gravar na placa.
            Byte[] result = BitMisc.FromReverseBitArray(bits);

            buffer.Add(result);

            return buffer;
        }
        #endregion
        #region IdleFlags
        /// <summary>
        /// Obtém o buffer com a Configuração do IDLE.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // 16 idle flags, with bits 0 to 13 used. Actuator type and step motor type are each
            // three bits, MSB first.
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            BitArray actuatorType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });

            // ActuatorType = 6 (110) gives bits 1, 2, 3 = 1, 1, 0.
            bits.Set(1, actuatorType[2]);
            bits.Set(2, actuatorType[1]);
            bits.Set(3, actuatorType[0]);

            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            BitArray stepMotor = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(5, stepMotor[2]);
            bits.Set(6, stepMotor[1]);
            bits.Set(7, stepMotor[0]);

            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            bits.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            bits.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);

            //Inverte os bits para gravar na placa.
            Byte[] result = BitMisc.FromReverseBitArray(bits);

            buffer.Add(result);

            return buffer;
        }
        #endregion
        #region AuxOutFlags
        /// <summary>
        /// Obtém o buffer com as flags de saídas auxiliares.
        /// </summary>
        /// <returns>Array de bytes com o buffer.</returns>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // 64 auxiliary-output flags filling every bit. Two-bit and three-bit modes are written
            // MSB first, like the engine flags.
            BitArray bits = new BitArray(64, false);

            //-------------------------------------------------   
            // Eletroventilador
            // bit 0[0,1] Modo Do eletro1  [0,1,2] = [Temperatura, Pressao Turbo, Temperatura Ar] 
            // bit 1    
            // bit 2  Habilita a Temperatura do Ar do eletro1  [0,1] = [Off, On]
            // bit 3  Habilita para temperatura do motor do eletro1 [0,1] = [Off, On]

            // bit 4[0,1] Modo Do eletro2  [0,1,2] = [Temperatura, Pressao Turbo, Temperatura Ar] 
            // bit 5    
            // bit 6  Habilita a Temperatura do Ar do eletro2  [0,1] = [Off, On]
            // bit 7  Habilita para temperatura do motor do eletro2 [0,1] = [Off, On]
            //-------------------------------------------------   

            BitArray Eletro1Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            // Fan mode uses two bits, so the three listed modes (0, 1, 2) fit. Mode 2 (10) gives
            // bit 0 = 1 and bit 1 = 0.
            bits.Set(0, Eletro1Mode[1]);
            bits.Set(1, Eletro1Mode[0]);
            bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray Eletro2Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bits.Set(4, Eletro2Mode[1]);
            bits.Set(5, Eletro2Mode[0]);
            bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);


            //-------------------------------------------------   
            // Modo da Bomba de Combustível
            // bit 8-9 Modo da Bomba de Combustível [00,01,10,11] = [Auto, On, Off, Progresive]
            //-------------------------------------------------         

            BitArray BombaCombustivel = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            // Fuel pump mode uses two bits, giving the four modes 0 to 3. Progressive (3) sets
            // both bits 8 and 9.
            bits.Set(8, BombaCombustivel[1]);
            bits.Set(9, BombaCombustivel[0]);
            bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);


            //-------------------------------------------------   
            // Acionamento do Ar Condiconado
            // bit 11-12 Acionamento do Ar Condiconado [00,01,10] = [DESLIGADO, SINAL DE INPUT, SINAL DE OUTPUT]
            // bit 13 Parada AC por baixo rotação [0,1] [OFF, ON]
            // bit 14 Parada AC por alta rotação [0,1] [OFF, ON]
            // bit 15 Parada AC por TPS alto [0,1] [OFF, ON]
            //-------------------------------------------------

            BitArray climatizador = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            // A/C actuation is two bits, MSB first, in bits 11 and 12.
            bits.Set(11, climatizador[1]);
            bits.Set(12, climatizador[0]);
            bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            //-------------------------------------------------   
            // Acionamento VTEC
            // bit 16 Acionar o VTEC abaixo de [0,1] [OFF,ON]
            // bit 17 Acionar o VTEC acima de [0,1] [OFF,ON]
            //-------------------------------------------------

            bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            //-------------------------------------------------   
            // Acionamento Boost/Nitro
            // bit 18-20 Modo de acionamento da Boost/Nitro [000,001,010,011] = [NORMAL,EXPONENCIAL,ELETRICO,PROGRESSIVO]
            // bit 21 Boost/Nitro saída progressiva [0,1] [OFF,ON]
            // bit 22 Sinal de saída Invertido[0,1] = [Invertido,Normal]
            // bit 23 Rev-Limiter de Launch  [0,1] = [ OFF, ON]
            // bit 24 Modo do Rev-Limiter de Launch  [0,1] = [ RPM, SPEED]

            //-------------------------------------------------   
            // Acionamento Nitro
            // bit 25-27 Modo de acionamento da Nitro [000,001,010,011] = [NORMAL,EXPONENCIAL,ELETRICO,PROGRESSIVO]
            // bit 28 Nitro saída progressiva [0,1] [OFF,ON]
            // bit 29 Sinal de saída Invertido[0,1] = [Invertido,Normal]
            //------------------------------------------------- 
            BitArray boostMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            // Boost mode is three bits, MSB first, in bits 18 to 20: PROGRESSIVO (3, 011) gives 0,
            // 1, 1.
            bits.Set(18, boostMode[2]);
            bits.Set(19, boostMode[1]);
            bits.Set(20, boostMode[0]);

            bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The bit is 1 when the output is Invertida, so the header's [Invertido, Normal] order
            // does not describe what this code writes.
            bits.Set(22, (Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida));
            bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // 1 only for the Speed limiter mode. Any other mode writes 0.
            bits.Set(24, (Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed));


            // The nitro mode uses the same three-bit layout as boost, at bits 25 to 27.
            BitArray nitroMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bits.Set(25, nitroMode[2]);
            bits.Set(26, nitroMode[1]);
            bits.Set(27, nitroMode[0]);

            bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bits.Set(29, (Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida));

            //-------------------------------------------------   
            // Outras configurações boost/nitro
            // bit 30 Tempo de NITRO [0,1] = [Field, 200ms]
            //-------------------------------------------------          
            bits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);



            bits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            //-------------------------------------------------   
            // Saídas auxiliares na página de IDLE.
            // bit 32 Startup [0,1] = [Off, On]
            // bit 33 Temperatura [0,1] = [Off, On]
            // bit 34 RPM [0,1] = [Off, On]
            //------------------------------------------------- 
            bits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            bits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            bits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            bits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            bits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            // Gear detection mode is three bits, MSB first, in bits 40 to 42.
            BitArray gearDetectionMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bits.Set(40, gearDetectionMode[2]);
            bits.Set(41, gearDetectionMode[1]);
            bits.Set(42, gearDetectionMode[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);

            bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);
            // Drive-shaft retard and rev-limiter modes are each two bits, MSB first, in bits 46–47
            // and 48–49.
            BitArray DriveShafttimeBasedRetardMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bits.Set(46, DriveShafttimeBasedRetardMode[1]);
            bits.Set(47, DriveShafttimeBasedRetardMode[0]);
            BitArray DriveShafttimeBasedRevLimiterMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bits.Set(48, DriveShafttimeBasedRevLimiterMode[1]);
            bits.Set(49, DriveShafttimeBasedRevLimiterMode[0]);

            bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // Bits 52 and 59 both test against ShiftAlertModeEnum.PorMarcha. Each is 1 only for
            // that option.
            bits.Set(52, (Ajuste.Config.AuxOutFlags.GearChangeOutMode == Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha));
            bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bits.Set(59, (Ajuste.Config.AuxOutFlags.ShiftAlertMode == Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha));
            bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Bit 63 is 1 only for the Subida pulse edge.
            bits.Set(63, (Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida));


            //Inverte os bits para gravar na placa.
            Byte[] result = BitMisc.FromReverseBitArray(bits);
            // A single reversal after all 64 bits are set, as in the engine flags.
            buffer.Add(result);

            return buffer;
        }

        #endregion
        #region AlertasFlags
        /// <summary>
        /// Obtém o buffer com a Configuração das Alertas do Sistema.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            // The block order is enabled flags, then action flags, then eleven signed 16-bit
            // values, then a zero word. The receiver reads by position, so the order must not
            // change.
            ByteArray buffer = new ByteArray();

            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());

            //Rpm excessivo.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));

            // Injector percentage in tenths: 85.5 gives 855. Division by 0.1 can leave a tiny
            // float error, such as 854.9999, which the round-to-nearest conversion absorbs.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));

            // Pressures are stored in thousandths as signed 16-bit values. For example, 3.2 gives
            // 3200. Any pressure above 32.767 exceeds Int16 and throws OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // RPM is written unscaled and must stay within -32768 to 32767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature in tenths: 105.3 gives 1053. The limit is 3276.7 before overflow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // The final word is always written as zero.
            buffer.Add(Convert.ToInt16(0));

            return buffer;
        }
        #endregion

    }
}
