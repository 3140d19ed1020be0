using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_146 : IConverter
    {

        /// <summary>
        /// Builds the 64-bit engine flag block. Bit positions and field widths form a fixed layout,
        /// so each assignment must keep its index.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(64, false);

            // Each comparison encodes the named enum member as 0 and every other member as 1, so
            // adding a third member to one of these enums silently maps it to the same bit as the
            // second.
            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao) flags.Set(0, false); else flags.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS) flags.Set(1, false); else flags.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled) flags.Set(2, false); else flags.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS) flags.Set(3, false); else flags.Set(3, true);

            // Multi-bit enum fields are written most significant bit first: bit 1 of the enum
            // value goes to flag 4 and bit 0 to flag 5, so a value of 2 sets flag 4 and clears
            // flag 5. Only the low two bits are taken, so enum values above 3 lose their upper
            // bits without any error.
            BitArray bufferBits_WheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            flags.Set(4, bufferBits_WheelSensor[1]);
            flags.Set(5, bufferBits_WheelSensor[0]);
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida) flags.Set(6, false); else flags.Set(6, true);

            BitArray bufferBits_CamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // The cam sensor field is three bits wide, again written most significant bit first: a
            // value of 5 sets flags 7 and 9 and clears flag 8. Only values 0 to 7 fit.
            flags.Set(7, bufferBits_CamSensor[2]);
            flags.Set(8, bufferBits_CamSensor[1]);
            flags.Set(9, bufferBits_CamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida) flags.Set(10, false); else flags.Set(10, true);
            flags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal) flags.Set(12, false); else flags.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single) flags.Set(13, false); else flags.Set(13, true);

            flags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            BitArray bufferBits_IgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            flags.Set(15, bufferBits_IgnOutputEdge[2]);
            flags.Set(16, bufferBits_IgnOutputEdge[1]);
            flags.Set(17, bufferBits_IgnOutputEdge[0]);

            flags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is always sent set, whatever the configuration holds.
            flags.Set(19, true); //Reservado para uso futuro
            flags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            BitArray bufferBits_BankA_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            flags.Set(21, bufferBits_BankA_Mode[2]);
            flags.Set(22, bufferBits_BankA_Mode[1]);
            flags.Set(23, bufferBits_BankA_Mode[0]);

            flags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bufferBits_BankB_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            flags.Set(25, bufferBits_BankB_Mode[2]);
            flags.Set(26, bufferBits_BankB_Mode[1]);
            flags.Set(27, bufferBits_BankB_Mode[0]);

            // From here the enum is converted with Convert.ToByte rather than Convert.ToInt16, so
            // an underlying value outside 0 to 255 throws OverflowException instead of being
            // truncated to its low bits.
            BitArray bufferBits_AngleMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            flags.Set(28, bufferBits_AngleMode[1]);
            flags.Set(29, bufferBits_AngleMode[0]);

            // Bits 30 and 31 are always sent cleared.
            flags.Set(30, false);
            flags.Set(31, false);
            flags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            flags.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            flags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            flags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            BitArray bufferBits_WheelCamSensorCondMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            flags.Set(36, bufferBits_WheelCamSensorCondMode[1]);
            flags.Set(37, bufferBits_WheelCamSensorCondMode[0]);

            flags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            BitArray bufferBits_WheelType = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            flags.Set(39, bufferBits_WheelType[2]);
            flags.Set(40, bufferBits_WheelType[1]);
            flags.Set(41, bufferBits_WheelType[0]);

            flags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            BitArray bufferBits_HardCutMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            flags.Set(43, bufferBits_HardCutMode[1]);
            flags.Set(44, bufferBits_HardCutMode[0]);

            flags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            flags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            flags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            flags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray bufferBits_MSDCutType = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            flags.Set(49, bufferBits_MSDCutType[1]);
            flags.Set(50, bufferBits_MSDCutType[0]);

            flags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            flags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            flags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray bufferBits_DwellMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            flags.Set(54, bufferBits_DwellMode[1]);
            flags.Set(55, bufferBits_DwellMode[0]);

            flags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            flags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            flags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            flags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            BitArray bufferBits_HardCutMode1 = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            flags.Set(60, bufferBits_HardCutMode1[1]);
            flags.Set(61, bufferBits_HardCutMode1[0]);
            // Bit 63 is never set and stays false from the constructor, so the 64 flags always
            // produce eight bytes.
            flags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // The bit order of the output bytes is decided by BitMisc.FromReverseBitArray. Every
            // flag index in this class relies on that mapping, so inserting or removing a bit
            // shifts every later field the device reads.
            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Writes each injection angle entry as three 16-bit values: output, bank, and angle in
        /// tenths of a degree, so 12.5 becomes 125. The table is then padded to
        /// INJANGLETABLECAPACITY by repeating the last real entry, which keeps the buffer size
        /// fixed.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            InjectionAngleItem itemAux = null;

            // Entries are written in the order the dictionary enumerates its keys. That order is
            // not guaranteed to be sorted by key.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                itemAux = Ajuste.Config.InjAngleTable.Table[key];

                //Adiciona item
                buffer.Add(Convert.ToUInt16(itemAux.Saida));
                buffer.Add(Convert.ToUInt16(itemAux.Bancada));
                // Convert.ToUInt16 rounds the scaled angle to the nearest even value and throws
                // OverflowException for negative angles or for angles above 6553.5 degrees.
                buffer.Add(Convert.ToUInt16((itemAux.Angulo * 10)));
            }

            //Completa a tabela até o tamanho máximo
            for (int x = 0; x < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; x++)
            {
                //Adiciona item
                buffer.Add(Convert.ToUInt16(itemAux != null ? (object)itemAux.Saida : 0));
                buffer.Add(Convert.ToUInt16(itemAux != null ? (object)itemAux.Bancada : 0));
                buffer.Add(Convert.ToUInt16(itemAux != null ? (object)(itemAux.Angulo * 10) : 0));
            }

            return buffer;
        }

        /// <summary>
        /// Writes each ignition angle entry as output plus angle in tenths of a degree, padded to
        /// IGNANGLETABLECAPACITY by repeating the last entry. An empty table throws in the same way
        /// as the injection table.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            IgnitionAngleItem itemAux = null;

            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                itemAux = Ajuste.Config.IgnAngleTable.Table[key];

                //Adiciona item
                buffer.Add(Convert.ToUInt16(itemAux.Saida));
                buffer.Add(Convert.ToUInt16((itemAux.Angulo * 10)));
            }

            //Completa a tabela até o tamanho máximo
            for (int x = 0; x < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; x++)
            {
                //Adiciona item
                buffer.Add(Convert.ToUInt16(itemAux != null ? (object)itemAux.Saida : 0));
                buffer.Add(Convert.ToUInt16(itemAux != null ? (object)(itemAux.Angulo * 10) : 0));
            }

            return buffer;
        }

        /// <summary>
        /// Writes each trigger-wheel gap entry as gap teeth, teeth to the next gap, and threshold
        /// scaled by 1000, so a threshold of 1.5 is sent as 1500. The table is padded to
        /// WHEELGAPSETUPTABLECAPACITY by repeating the last entry. A threshold above 65.535
        /// overflows UInt16 and throws.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            WheelGapSetupItem itemAux = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                itemAux = Ajuste.Config.WheelGapTable.Table[key];

                //Adiciona item
                buffer.Add(Convert.ToUInt16(itemAux.GapTeeth));
                buffer.Add(Convert.ToUInt16(itemAux.TeethNextGap));
                buffer.Add(Convert.ToUInt16((itemAux.Threshold * 1000)));
            }

            //Completa a tabela até o tamanho máximo
            for (int x = 0; x < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; x++)
            {
                //Adiciona item
                buffer.Add(Convert.ToUInt16(itemAux != null ? (object)itemAux.GapTeeth : 0));
                buffer.Add(Convert.ToUInt16(itemAux != null ? (object)itemAux.TeethNextGap : 0));
                buffer.Add(Convert.ToUInt16(itemAux != null ? (object)(itemAux.Threshold * 1000) : 0));
            }

            return buffer;
        }
        
        /// <summary>
        /// Builds a 16-bit block of editor display modes. Each bit is 0 for the simple or automatic
        /// member of its enum and 1 for any other member. Bits 13 to 15 stay cleared.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags_EditionFlags = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(0, false); else flags_EditionFlags.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(1, false); else flags_EditionFlags.Set(1, true);
            
            if (Ajuste.Config.EditionModeFlags.InjFastInject == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(2, false); else flags_EditionFlags.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(3, false); else flags_EditionFlags.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(4, false); else flags_EditionFlags.Set(4, true);
            
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(5, false); else flags_EditionFlags.Set(5, true);
            
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(6, false); else flags_EditionFlags.Set(6, true);
            
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto) flags_EditionFlags.Set(7, false); else flags_EditionFlags.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto) flags_EditionFlags.Set(8, false); else flags_EditionFlags.Set(8, true);
            
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(9, false); else flags_EditionFlags.Set(9, true);
            
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(10, false); else flags_EditionFlags.Set(10, true);
            
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(11, false); else flags_EditionFlags.Set(11, true);
            
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) flags_EditionFlags.Set(12, false); else flags_EditionFlags.Set(12, true);

            buffer.Add(BitMisc.FromReverseBitArray(flags_EditionFlags));

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit launch control block. Unlike the engine flags, these comparisons set
        /// the bit to 1 when the value matches the named member, so the polarity differs between
        /// blocks.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flg = new BitArray(16, false);

            flg.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled); //LaunchControl_Two_Step_Mode_EN: Controle de Largada de 2 Etapas Habilitado
            
            flg.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop); //LaunchControl_Two_Step_Mode_EN_FixedRpm: 2 Step habilitado somente em RPM fixo
            
            flg.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS); //LaunchControl_Use_TPS_Vs_MAP: Controle de Largada de 2 Etapas utiliza sinal de Map(0)/TPS(1)
            
            flg.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled); //LaunchControl_Burnout_Mode_EN: Burnout Habilitado
            
            flg.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable); //Burnout habilitado somente em rpm fixo
            
            flg.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled); //LaunchControl_Three_Step_Mode_EN: Controle de Largada de 3 Etapas Habilitado
                        
            if (Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) { flg.Set(6, true); } else { flg.Set(6, false); }; //LaunchControl_Two_Step_Retard_Advanced_Mode: Tabela de retardo de 2 Etapas - Modo avancado
            
            if (Ajuste.Config.LaunchControlFlags.TwoSensorRef == FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal) { flg.Set(7, true); } else { flg.Set(7, false); }; //LaunchControl_Two_Sensor_Ref:  Velocidade de referencia para sensores de RPM 1 e 2
			
			if (Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira) { flg.Set(8, true); } else { flg.Set(8, false); }; //LaunchControl_Two_Step_Mode_Speed_Reference:  seleciona modo de seleção da velocidade das rodas
			
			if (Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) { flg.Set(9, true); } else { flg.Set(9, false); }; //LaunchControl_Three_Step_Retard_Advanced_Mode: Tabela de retardo de 3 Etapas - Modo avancado
			
			if (Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico) { flg.Set(10, true); } else { flg.Set(10, false); }; //LaunchControl_Three_Step_Input_Mode: modo de entrada de controle de lançamento automático/manual

            flg.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS); //LaunchControl_Use_TPS_Vs_MAP: Controle de Largada de 3 Etapas utiliza sinal de Map(0)/TPS(1)
			
			if (Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) { flg.Set(12, true); } else { flg.Set(12, false); }; //LaunchControl_Burnout_Retard_Advanced_Mode: Tabela de retardo de Burnout - Modo avancado

            // The two-step input mode is two bits wide and written most significant bit first
            // across flags 13 and 14. A value of 1 therefore sets only flag 14.
            var bits_LaunchControl_Two_Step_Input_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
			flg.Set(13, bits_LaunchControl_Two_Step_Input_Mode[1]); //LaunchControl_Two_Step_Input_Mode: modo de entrada de controle de lançamento de 2 etapas
			flg.Set(14, bits_LaunchControl_Two_Step_Input_Mode[0]);

			flg.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN); //LaunchControl_Two_Step_StageLockTimer: Trava no segundo estagio do controle de lançamento 2 etapas

            buffer.Add(BitMisc.FromReverseBitArray(flg));

            return buffer;

        }

        /// <summary>
        /// Builds a 32-bit throttle block. Bits 20 to 31 are never set and are sent as zero.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bteFlags = new BitArray(32, false);

            ///////////////////////////
            ///THROTTLE (TPS) SENSOR///
            ///////////////////////////

            //
            //// Bit 0 e Bit 1
            //
            //Tipo de sensor de acelerador (TPS) --> Enum ThrottleType --> TpsType
            var bits_TpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            // Throughout this block, higher bits of each enum go to lower flag indices, matching
            // the layout used in the engine flags.
            bteFlags.Set(0, bits_TpsType[1]);
            bteFlags.Set(1, bits_TpsType[0]);

            //
            //// Bit 2 ao 4
            //
            //Velocidade de resposta do sensor de acelerador (TPS) --> Enum ThrottleSpeed --> ThrottleSpeed
            var bits_ThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bteFlags.Set(2, bits_ThrottleSpeed[2]);
            bteFlags.Set(3, bits_ThrottleSpeed[1]);
            bteFlags.Set(4, bits_ThrottleSpeed[0]);

            //////////////////////////////////////
            ///PEDAL DE ACELERADOR - EDTTA(ETC)///
            //////////////////////////////////////

            //
            //// Bit 5 e Bit 6
            //
            //AccPedalMode modo de operacao do pedal de aceleracao
            var bits_AccPedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bteFlags.Set(5, bits_AccPedalMode[1]);
            bteFlags.Set(6, bits_AccPedalMode[0]);

            //
            //// Bit 7
            //
            bteFlags.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            //
            //// Bit 8 e Bit 9
            //
            //Tipo do pedal de acelerador
            var bits_PedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bteFlags.Set(8, bits_PedalType[1]);
            bteFlags.Set(9, bits_PedalType[0]);

            //
            //// Bit 10 ao Bit 12
            //
            //Tipo de sensor de TPS do throttle
            var bits_Throttle_1_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bteFlags.Set(10, bits_Throttle_1_Type[2]);
            bteFlags.Set(11, bits_Throttle_1_Type[1]);
            bteFlags.Set(12, bits_Throttle_1_Type[0]);

            //
            //// Bit 13 
            //
            bteFlags.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            //
            //// Bit 14
            //
            bteFlags.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            //
            //// Bit 15
            //
            bteFlags.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            //
            //// Bit 16
            //
            bteFlags.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            //
            //// Bit 17 ao Bit 19
            //
            //Tipo de sensor de TPS do throttle 2
            var bits_Throttle_2_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bteFlags.Set(17, bits_Throttle_2_Type[2]);
            bteFlags.Set(18, bits_Throttle_2_Type[1]);
            bteFlags.Set(19, bits_Throttle_2_Type[0]);

            buffer.Add(BitMisc.FromReverseBitArray(bteFlags));

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit idle block. Bits 12 to 15 stay cleared.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray idleFlags = new BitArray(16, false);

            idleFlags.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            //
            //// Bit 1 ao Bit 3
            //
            //Tipo de Atuador de marcha lenta
            var bits_idle_ActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            idleFlags.Set(1, bits_idle_ActuatorType[2]);
            idleFlags.Set(2, bits_idle_ActuatorType[1]);
            idleFlags.Set(3, bits_idle_ActuatorType[0]);

            idleFlags.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            //
            //// Bit 5 ao Bit 7
            //
            //Tipo de Motor de marcha lenta
            var bits_idle_StepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            idleFlags.Set(5, bits_idle_StepMotorType[2]);
            idleFlags.Set(6, bits_idle_StepMotorType[1]);
            idleFlags.Set(7, bits_idle_StepMotorType[0]);

            idleFlags.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);

            idleFlags.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);

            idleFlags.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            idleFlags.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            buffer.Add(BitMisc.FromReverseBitArray(idleFlags));

            return buffer;
        }

        /// <summary>
        /// Builds the 64-bit auxiliary output block. Every bit from 0 to 63 is assigned, so there
        /// is no spare room here.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flgs = new BitArray(64, false);

            //
            //// Bit 0 e Bit 1
            //
            //ECUELET_Mode: Modo de operação da saída da eletro ECU
            var bits_EletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            flgs.Set(0, bits_EletroMode_1[1]);
            flgs.Set(1, bits_EletroMode_1[0]);

            flgs.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1); //ECUELET_AC_EN: Saída Eletro Ventoinha Habilitado por pressão do AC

            flgs.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1); //AuxOut1_Temp_EN: Saida (1 e 2) Eletro Ventoinha habilitadas por Temperatura de Arrefecimento

            //
            //// Bit 4 e Bit 5
            //
            //ECUELET_Mode: Modo de operação da saída da eletro ECU
            var bits_EletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            flgs.Set(4, bits_EletroMode_2[1]);
            flgs.Set(5, bits_EletroMode_2[0]);

            flgs.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2); //ECUELET_AC_EN: Saída Eletro Ventoinha Habilitado por pressão do AC

            flgs.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2); //AuxOut1_Temp_EN: Saida (1 e 2) Eletro Ventoinha habilitadas por Temperatura de Arrefecimento

            //
            //// Bit 8 e Bit 9
            //
            //FuelPMode: Modo de operacao da bomba/indicador de combustivel
            var bits_FuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            flgs.Set(8, bits_FuelPumpMode[1]);
            flgs.Set(9, bits_FuelPumpMode[0]);

            flgs.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN); //ECUSHIFT_EN: Saida de alerta de troca de marcha

            //
            //// Bit 11 e BIT 12
            //
            //AcFuncMode: Modo ativacao do Ar condicionado
            var bits_AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            flgs.Set(11, bits_AC_Actuation[1]);
            flgs.Set(12, bits_AC_Actuation[0]);

            flgs.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);

            flgs.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);

            flgs.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            flgs.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe); //HMRC_AcionarAbaixoDe: sensor de arrefecimento (otA) - Aciona a saida quando estiver abaixo da temperatura ajustada

            flgs.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe); //HMRC_AcionarAcimaDe: sensor de arrefecimento (otA) - Aciona a saida quando estiver acima da temperatura ajustada

            //
            //// Bit 18 ao Bit 20
            //
            //BoostMode: Metodo Utilizado para Controle de BOOST
            var bits_BOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            flgs.Set(18, bits_BOOST_Mode[2]);
            flgs.Set(19, bits_BOOST_Mode[1]);
            flgs.Set(20, bits_BOOST_Mode[0]);

            flgs.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva); //BoostOutput_Progressive: representação da saida de Boost, Flag do Bit que seleciona  entre Saída ON/OFF e Progressiva

            // The output polarity bit is 1 only for the inverted signal member; every other member
            // of the enum is sent as 0.
            flgs.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida); //BOOST_InvertOut_EN: Boost Out Signal is inverted

            flgs.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN); //LaunchRevLimiter_En: Limite de giro durante largada 

            flgs.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed); //LaunchRevLimiter_Mode: Tipo de limitador lento/rapido

            //
            //// Bit 25 ao Bit 27
            //
            //NitroMode: Metodo Utilizado para Controle de NITRO
            var bits_NITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            flgs.Set(25, bits_NITRO_Mode[2]);
            flgs.Set(26, bits_NITRO_Mode[1]);
            flgs.Set(27, bits_NITRO_Mode[0]);

            flgs.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            flgs.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            flgs.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN); //NOS_Temp_EN: Habilitar escolha por temperatura no Nitro

            flgs.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN); //MapOutput_EN: Ativar funcionalidade da Saida de Map

            flgs.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON); //Aux2Out_StartUp_ON: Selecionar a ultilidade da saida Aux 2 para aumento RPM durante a partida

            flgs.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON); //Aux2Out_Temp_ON: Selecionar da saída Aux 2 para estabilização da temperatura de arrefecimento

            flgs.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON); //Aux2Out_RPMConstant_ON: Selecionar da saída Aux 2 para estabilização da RPM    

            flgs.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN); //Boost_IncreaseButton_EN: Encrementar o Boost com a utilização de um botão de acionamento remoto

            flgs.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN); //TimeBasedRetard_EN: Atrasar tempo de Paestart em função do rpm e tempo 

            flgs.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN); //TimeBasedEnrich_EN: acionar tabela de enriquecimento em função do rpm e tempo 

            flgs.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN); //GearBasedRetard_EN: Habilitar atraso de avanço na marcha selecionada

            flgs.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN); //GearChangeRetard_EN: Habilitar atraso de avanço na troca de marcha

            //
            //// Bit 40 ao Bit 42
            //
            //GearDetectionMode: Deteccao de marcha
            var bits_GearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            flgs.Set(40, bits_GearDetectionMode[2]);
            flgs.Set(41, bits_GearDetectionMode[1]);
            flgs.Set(42, bits_GearDetectionMode[0]);

            flgs.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN); //CrankTimeBasedRetard_EN: Habilitar atraso de avanço em funcao do tempo e rotação

            flgs.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN); //DriveShaftTimeBasedRetard_EN: Habilitar atraso de avanço em funcao do tempo na eixo traseiro

            flgs.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN); //DriveShaftTimeBasedRevLimiter_EN: acionar corte de rotação emfunação do tempo e rotação

            //
            //// Bit 46 e Bit 47
            //
            //DriveShaftTimeBasedRetardMode: Seleciona atraso de avanço na saida do eixo traseiro
            var bits_DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            flgs.Set(46, bits_DriveShaftTimeBasedRetardMode[1]);
            flgs.Set(47, bits_DriveShaftTimeBasedRetardMode[0]);

            //
            //// Bit 48 e Bit 49
            //
            //DriveShaftTimeBasedRevLimiterMode: Seleciona corte de rotação na saida do eixo traseiro
            var bits_DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            flgs.Set(48, bits_DriveShaftTimeBasedRevLimiterMode[1]);
            flgs.Set(49, bits_DriveShaftTimeBasedRevLimiterMode[0]);

            flgs.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN); //GearBasedEnrich_EN: Habilitar enriquecimento na marcha selecionada
            flgs.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN); //GearDetection_EN: Habilitar Deteccao de marcha

            flgs.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha); //GearChangeOutMode: Alterar modo da saíde de troca de marcha

            flgs.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN); //GearChangeOutFirstChangeTime_EN: Habilitar saída para registrar primeira variação por rotação

            flgs.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN); //GearChangeRetardUseTPS_EN: Retardo de troca de marcha utiliza TPS

            flgs.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN); //LambdaClosedLoop_EN: Habilitar controle de malha fechada de lambda

            flgs.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN); //LambdaClosedLooprpminf_EN: Habilitar faixa de rotação minima de controle de fechamento

            flgs.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN); //LambdaClosedLooprpmsup_EN: Habilitar faixa de rotação maxima de controle de fechamento 

            flgs.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN); //ShiftAlert_EN: Habilitar Alerta de troca de marcha

            flgs.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha); //ShiftAlertMode: alterar modo da saíde de troca de marcha

            flgs.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN); //ShiftAlertDisp_EN: Habilitar Mostrar Alerta de troca de marcha no Display

            flgs.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN); //ShiftAlertOut_EN: Habilitar Saída de Alerta de troca de marcha

            flgs.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN); //LambdaClosedLoopOnCut_EN: Habilitar Controle de fechamento após o corte na ECU

            flgs.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida); //GearDetectionPulseMode: 1 = Subida

            buffer.Add(BitMisc.FromReverseBitArray(flgs));

            return buffer;
        }

        /// <summary>
        /// Packs alert settings in a fixed order: enabled flags, action flags, then twelve 16-bit
        /// values.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());
            // Scaled values use Convert.ToInt16, which rounds half to even and throws
            // OverflowException outside -32768 to 32767. Dividing by 0.001 multiplies by 1000, so
            // a pressure above about 32.767 cannot be sent. For example, 3.5 is sent as 3500.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is sent in tenths, so 105.3 becomes 1053.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // Trailing 16-bit zero kept so the block length matches the device layout.
            buffer.Add(Convert.ToInt16(0)); //RESERVA

            return buffer;
        }

    }
}
