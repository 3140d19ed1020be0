using System.Collections;
using System.Linq;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_136 : IConverter
    {

        #region Private

        /// <summary>
        /// Packs thirteen alert actions into 3-bit fields, each stored most-significant bit first.
        /// For example, an action value of 5 (binary 101) in ExcessRPM sets bit 0 = 1, bit 1 = 0
        /// and bit 2 = 1. Bits 30 and 31 are never set, so EGT_HI starts at bit 32 and the fields
        /// after it keep their positions.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //Convert Flag Value to Bit Array
            BitArray bitArray = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            //##########
            //# ExcessRPM - RPM Excessivo
            BitArray alertActionsFlagsExcessRPM = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // Index 2 goes to the lowest position of the field. Swapping this order would reverse
            // every action code the unit reads.
            bitArray.Set(0, alertActionsFlagsExcessRPM[2]);
            bitArray.Set(1, alertActionsFlagsExcessRPM[1]);
            bitArray.Set(2, alertActionsFlagsExcessRPM[0]);

            //##########
            //# InjectionOpen - MAP Baixa/Vácuo - Disparar se Bico Injetor ABERTO
            BitArray alertActionsFlagsInjectionOpen = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bitArray.Set(3, alertActionsFlagsInjectionOpen[2]);
            bitArray.Set(4, alertActionsFlagsInjectionOpen[1]);
            bitArray.Set(5, alertActionsFlagsInjectionOpen[0]);

            //##########
            //# MinOilPressRPM - Pressão de Óleo Mínima
            BitArray alertActionsFlagsMinOilPressRPM = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bitArray.Set(6, alertActionsFlagsMinOilPressRPM[2]);
            bitArray.Set(7, alertActionsFlagsMinOilPressRPM[1]);
            bitArray.Set(8, alertActionsFlagsMinOilPressRPM[0]);

            //##########
            //# ExcessMAP - MAP Excessiva
            BitArray alertActionsFlagsExcessMAP = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bitArray.Set(9, alertActionsFlagsExcessMAP[2]);
            bitArray.Set(10, alertActionsFlagsExcessMAP[1]);
            bitArray.Set(11, alertActionsFlagsExcessMAP[0]);

            //##########
            //# HighOilPress - Pressão de Óleo Alta
            BitArray alertActionsFlagsHighOilPress = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bitArray.Set(12, alertActionsFlagsHighOilPress[2]);
            bitArray.Set(13, alertActionsFlagsHighOilPress[1]);
            bitArray.Set(14, alertActionsFlagsHighOilPress[0]);

            //##########
            //# LowOilPress - Pressão de Óleo Baixa
            BitArray alertActionsFlagsLowOilPress = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bitArray.Set(15, alertActionsFlagsLowOilPress[2]);
            bitArray.Set(16, alertActionsFlagsLowOilPress[1]);
            bitArray.Set(17, alertActionsFlagsLowOilPress[0]);

            //##########
            //# LowFuelPress - Pressão de Combustível Baixa
            BitArray alertActionsFlagsLowFuelPress = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bitArray.Set(18, alertActionsFlagsLowFuelPress[2]);
            bitArray.Set(19, alertActionsFlagsLowFuelPress[1]);
            bitArray.Set(20, alertActionsFlagsLowFuelPress[0]);

            //##########
            //# HighEngineTemp - Temperatura do Líquido de Arrefecimento Alto
            BitArray alertActionsFlagsHighEngineTemp = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bitArray.Set(21, alertActionsFlagsHighEngineTemp[2]);
            bitArray.Set(22, alertActionsFlagsHighEngineTemp[1]);
            bitArray.Set(23, alertActionsFlagsHighEngineTemp[0]);

            //##########
            //# DiferentialFuelPress - Pressão Diferencial de Combustível
            BitArray alertActionsFlagsDiferentialFuelPress = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bitArray.Set(24, alertActionsFlagsDiferentialFuelPress[2]);
            bitArray.Set(25, alertActionsFlagsDiferentialFuelPress[1]);
            bitArray.Set(26, alertActionsFlagsDiferentialFuelPress[0]);

            //##########
            //# InjectorsFail - Falha dos Injetores
            BitArray alertActionsFlagsInjectorsFail = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bitArray.Set(27, alertActionsFlagsInjectorsFail[2]);
            bitArray.Set(28, alertActionsFlagsInjectorsFail[1]);
            bitArray.Set(29, alertActionsFlagsInjectorsFail[0]);

            //##########
            //# EGT_HI - Temp. Gases de Escape Alta 
            BitArray alertActionsFlagsEGT_HI = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Starts at 32, not 30. Moving it down would shift EGT_LO and MF_Limit as well.
            bitArray.Set(32, alertActionsFlagsEGT_HI[2]);
            bitArray.Set(33, alertActionsFlagsEGT_HI[1]);
            bitArray.Set(34, alertActionsFlagsEGT_HI[0]);

            //##########
            //# EGT_LO - Temp. Gases de Escape Baixa
            BitArray alertActionsFlagsEGT_LO = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bitArray.Set(35, alertActionsFlagsEGT_LO[2]);
            bitArray.Set(36, alertActionsFlagsEGT_LO[1]);
            bitArray.Set(37, alertActionsFlagsEGT_LO[0]);

            //##########
            //# MF_Limit - Limite Mapa de Combustível Atingido (Usando Combustível = 0%)
            BitArray alertActionsFlagsMF_Limit = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bitArray.Set(38, alertActionsFlagsMF_Limit[2]);
            bitArray.Set(39, alertActionsFlagsMF_Limit[1]);
            bitArray.Set(40, alertActionsFlagsMF_Limit[0]);

            // The whole bit array, including the unset tail bits above 40, becomes the byte
            // payload. The field offsets above are the protocol positions, so the bit array size
            // must stay AlertActionsFlagsType.SIZE_BITS.
            byte[] actionsBytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(actionsBytes);
            return ret;
        }

        /// <summary>
        /// Builds a 16-bit wheel word. Only bits 0 to 7 are used and the upper byte stays zero.
        /// Each tyre-type bit is 1 only for Slick, and each data-source bit is 1 only for CAN;
        /// every other enum value encodes as 0.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //Convert Flag Value to Bit Array
            BitArray bitArray = new BitArray(16, false);

            //##########
            // FrontWheelType - Tipo de Pneu Dianteiro
            bitArray.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelTireTypeEnum.Slick);

            //##########
            // RearWheelType - Tipo de Pneu Traseiro
            bitArray.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelTireTypeEnum.Slick);

            //##########
            // TractionType - Tipo Tração
            BitArray tractionType = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            bitArray.Set(2, tractionType[1]);
            bitArray.Set(3, tractionType[0]);

            //##########
            // DriveshaftCalcSpeed_EN - Cálculo de Velocidade do Driveshaft
            bitArray.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);

            //##########
            // DriveshaftWheelType - Tipo de Pneu para Cálculo de Velocidade
            bitArray.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelTireTypeEnum.Slick);

            //##########
            // FrontDataSource - Fonte de Sensor Dianteiro
            bitArray.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == SpeedSourceTypeEnum.CAN);

            //##########
            // RearDataSource - Fonte de Sensor Traseiro
            bitArray.Set(7, Ajuste.Config.WheelFlags.RearDataSource == SpeedSourceTypeEnum.CAN);

            byte[] wheelBytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(wheelBytes);
            return ret;
        }

        /// <summary>
        /// Writes two Int16 values per ramp entry, Atraso then Tempo, in the order the Table keys
        /// enumerate. This code does not sort them.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem rampItem = null;
            foreach (int i in Ajuste.Config.GearRamps.Table.Keys)
            {
                rampItem = Ajuste.Config.GearRamps.Table[i];
                // Atraso is scaled by 10 and Tempo by 100. Convert.ToInt16(double) rounds to the
                // nearest value, with ties going to the even value: Atraso 1.25 gives 12.5 and is
                // stored as 12; Tempo 0.37 is stored as 37. A scaled result outside -32768..32767
                // throws an OverflowException.
                ret.Add(System.Convert.ToInt16(rampItem.Atraso * 10)); //Time
                ret.Add(System.Convert.ToInt16(rampItem.Tempo * 100)); //Activation
            }

            // Pads the buffer up to GEARRAMPTABLECAPACITY entries using the values of a default
            // GearRampItem, so the buffer length stays the same whatever the table count. If the
            // table holds more than the capacity, this loop runs zero times and the extra entries
            // are still written.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++) //Preenche o buffer removido
            {
                rampItem = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                ret.Add(System.Convert.ToInt16(rampItem.Atraso * 10)); //Time
                ret.Add(System.Convert.ToInt16(rampItem.Tempo * 100)); //Activation
            }

            return ret;
        }

        /// <summary>
        /// Builds a 16-bit ProNitro word: bit 0 is enabled, bits 1 and 2 hold the start mode
        /// (most-significant bit first), and bit 3 is set only when the output mode is Invertida.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //Convert Flag Value to Bit Array
            BitArray bitArray = new BitArray(16, false);

            //##########
            // PRO_NITRO_ENABLED - (Habilitado / Desabilitado)
            bitArray.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            //##########
            // PRO_NITRO_AUTO_MODE - ProNitro no Modo Automático
            BitArray ProNitroMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bitArray.Set(1, ProNitroMode[1]);
            bitArray.Set(2, ProNitroMode[0]);


            //##########
            // PRO_NITRO_OUTPUT_MODE - Modo de Saída do ProNitro
            bitArray.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        /// <summary>
        /// Builds a 64-bit auxiliary flag block. Every one of the 64 positions is assigned, so any
        /// new flag needs a larger array and a matching change on the unit.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //Convert Flag Value to Bit Array
            BitArray bitArray = new BitArray(64, false);

            //##########
            // AuxLambdaEnabled - Habilita Saída Auxiliar para Sonda Lambda ou Wideband UEGO
            bitArray.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            //##########
            // AuxLambdaType - Seleciona Malha Lambda Aberta ou Malha Lambda Fechada
            BitArray auxLambdaType = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bitArray.Set(1, auxLambdaType[2]);
            bitArray.Set(2, auxLambdaType[1]);
            bitArray.Set(3, auxLambdaType[0]);


            //##########
            // GearRPMDropTimeOut_EN - RPM Drop/Timeout - Habilita uso de RPM Drop/Nitro para ClutchMode DropTimer
            bitArray.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            //##########
            // TimeBasedOutput_EN - Habilita Saída Baseada em Tempo
            bitArray.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            //##########
            // TimeBasedOutputActivationMode - Modo de Ativação da Saída Baseada em Tempo
            BitArray auxTimeBasedOutputActivationMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bitArray.Set(6, auxTimeBasedOutputActivationMode[1]);
            bitArray.Set(7, auxTimeBasedOutputActivationMode[0]);

            //##########
            // TimeBasedOutput_RPM_EN - Saída de Sinal Baseado em Tempo: Habilita Uso do Nitro (Nitro Inibe o uso do RPM)
            bitArray.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);

            //##########
            // TimeBasedOutput_TPS_EN - Saída de Sinal Baseado em Tempo: Habilita Uso do TPS
            bitArray.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);

            //##########
            // TimeBasedOutput_DriveShaft_EN - Saída de Sinal Baseado em Tempo: Habilita Uso do Driveshaft
            bitArray.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);

            //##########
            // TimeBasedOutput_Speed_EN - Saída de Sinal Baseado em Tempo: Habilita Uso da Velocidade
            bitArray.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            //##########
            // MapOutputMode - Periodo de acionamento da Saída de Sinal Baseado em Pressão
            BitArray MapOutputMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bitArray.Set(12, MapOutputMode[1]);
            bitArray.Set(13, MapOutputMode[0]);

            //##########
            // MapOutput_RPM_EN - Saída de Sinal Baseado em Pressão: Habilita Uso RPM
            bitArray.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);

            //##########
            // MapOutput_TPS_EN - Saída de Sinal Baseado em Pressão: Habilita Uso TPS
            bitArray.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            //##########
            // GearChangeEnrich_EN - Habilita enriquecimento na troca da marcha
            bitArray.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);

            //##########
            // GearChangeEnrich_UseTPS - Usa TPS como parâmetro de acionamento do enriquecimento na troca da marcha
            bitArray.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            //##########
            // NitroSwitchMode - Modo de Ativação do Nitro
            BitArray NitroSwitchMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bitArray.Set(18, NitroSwitchMode[1]);
            bitArray.Set(19, NitroSwitchMode[0]);

            //##########
            // GearChangeMinTime_EN - Limite Tempo Mínimo para Troca
            bitArray.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);


            //##########
            // MapOutputInverted - Inverte Saída de Sinal Baseado em Pressão
            bitArray.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            //##########
            // Wheelie_RetardStage_EN - Habilita Estágio de Wheelie por Retardo de Ignição
            bitArray.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);

            //##########
            // Wheelie_RetardStage_InvertOutputs - Inverte Saídas para o Estágio de Wheelie por Retardo de Ignição
            bitArray.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);

            //##########
            // Wheelie_RetardStage_Height_EN - Habilita Restrições por Altura para Wheelie por Retardo de Ignição
            bitArray.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);

            //##########
            // Wheelie_RetardStage_YawRate_EN - Habilita Restrições por YawRate para Wheelie por Retardo de Ignição
            bitArray.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            //##########
            // Wheelie_CutStage_EN - Habilita Estágio de Wheelie por Corte de Ignição
            bitArray.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);

            //##########
            // Wheelie_CutStage_InvertOutputs - Inverte Saídas para o Estágio de Wheelie por Corte de Ignição
            bitArray.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);

            //##########
            // Wheelie_CutStage_Height_EN - Habilita Restrições por Altura para Wheelie por Corte de Ignição
            bitArray.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);

            //##########
            // Wheelie_CutStage_YawRate_EN - Habilita Restrições por YawRate para Wheelie por Corte de Ignição
            bitArray.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            //##########
            // Wheelie_Stages_Mode - Habilita Estágios de Wheelie
            BitArray Wheelie_Stages_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bitArray.Set(30, Wheelie_Stages_Mode[1]);
            bitArray.Set(31, Wheelie_Stages_Mode[0]);

            //##########
            // LambdaClosedLoopOnCutMode - (74 - 2 bits) Malha Lambda Fechada: Adaptação NO/OFF durante Corte (Wheelie Cut, Cut Limit, Launch Cut, Flat Shift Cut)
            BitArray LambdaClosedLoopOnCutMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bitArray.Set(32, LambdaClosedLoopOnCutMode[1]);
            bitArray.Set(33, LambdaClosedLoopOnCutMode[0]);

            //##########
            // LambdaClosedLoopAvrProtec_EN - (74) Habilita Proteção de Média Baixa Malha Fechada Lambda
            bitArray.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            //##########
            // BurnoutSwitchMode - (66 - 2 bits) Modo de Ativação do Burnout
            BitArray BurnoutSwitchMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bitArray.Set(35, BurnoutSwitchMode[1]);
            bitArray.Set(36, BurnoutSwitchMode[0]);

            //##########
            // Inj_BankA_FuelFlow_DecQtty - (74 - 2bits) Injetores Banco A - Fluxo de Combustível - Decaimento
            BitArray Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bitArray.Set(37, Inj_BankA_FuelFlow_DecQtty[1]);
            bitArray.Set(38, Inj_BankA_FuelFlow_DecQtty[0]);

            //##########
            // Inj_BankB_FuelFlow_DecQtty - (74 - 2bits) Injetores Banco B - Fluxo de Combustível - Decaimento
            BitArray Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bitArray.Set(39, Inj_BankB_FuelFlow_DecQtty[1]);
            bitArray.Set(40, Inj_BankB_FuelFlow_DecQtty[0]);

            //##########
            // GearChangeOut_Mode - Modo de Saída para Troca de Marcha
            BitArray GearChangeOut_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bitArray.Set(41, GearChangeOut_Mode[1]);
            bitArray.Set(42, GearChangeOut_Mode[0]);

            //##########
            // GearChangeOut_PwrRed_En - Habilitar Retardo de Ignição para Troca de Marcha
            bitArray.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            //##########
            // GearChangeOut_ResetSource - Fonte de Reset da Saída para Troca de Marcha
            BitArray GearChangeOut_ResetSource = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bitArray.Set(44, GearChangeOut_ResetSource[1]);
            bitArray.Set(45, GearChangeOut_ResetSource[0]);



            //##########
            // GearChangeOut_ResetBtnAct_12V - Modo de Ativação Reset Saída para Troca de Marcha: 1 = Nível Alto, 0 = Nível Baixo
            bitArray.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);

            //##########
            // GearChangeOut_UpShiftBtnAct_12V - Modo de Ativação Troca Marcha Positiva para Saída para Troca de Marcha: 1 = Nível Alto, 0 = Nível Baixo
            bitArray.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);



            //##########
            // GearChangeOut_MultiOutMode - Modo de Saída Multiplo para Saída para Troca de Marcha
            BitArray GearChangeOut_MultiOutMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bitArray.Set(48, GearChangeOut_MultiOutMode[1]);
            bitArray.Set(49, GearChangeOut_MultiOutMode[0]);




            //##########
            // GearChangeOut_DurationMode - Duração Saída para Troca de Marcha: 1 = Manter Ativo, 0 = Duração Fixa
            bitArray.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == GearChangeOutDurationModeEnum.KeepActive);

            //##########
            // GearChangeOut_OutSignal_12V - Modo
            bitArray.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            //##########
            // GearController_EN - Habilita o Uso do Controlador de Marcha
            bitArray.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);

            //##########
            // GearController_MinTPS_EN - (76) Modo de Operação do Controlador de Marcha: 0 - Modo Pressão Dinâmica, 1 - Modo TPS Mínimo
            bitArray.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);


            //##########
            // GearController_StGage_Shifter_Type - Tipo de Quick Shift Pneumático (Start Gage Style)
            BitArray GearController_StGage_Shifter_Type = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bitArray.Set(54, GearController_StGage_Shifter_Type[2]);
            bitArray.Set(55, GearController_StGage_Shifter_Type[1]);
            bitArray.Set(56, GearController_StGage_Shifter_Type[0]);

            //##########
            // GearController_StGage_Shifter_Inv - (76) Modo de Inversão do Quick Shift Start Gage Style
            bitArray.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            //##########
            // TwoStep_Button_InvertInput - Inverte Entrada da Botoeira TwoStep
            bitArray.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);

            //##########
            // TwoStep_ClutchBtn_InvertInput - Inverte Entrada do Botão de Clutch do TwoStep (Não Afeta Uso do Clutch Fire).
            bitArray.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);

            //##########
            // TwoStep_LineLock_InvertOutput - Inverte Saída TwoStep de Line Lock
            bitArray.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);

            //##########
            // TwoStep_Launch_Delay_EN - (74) Atraso no Acionamento do Launch da Transmissão
            bitArray.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);


            //##########
            // TransbreakPulse_En - (80) Habilita Pulso no Launch Transbreak para Stand and Hold - Sinal Pulsado Para Rev Up de Motores Elétricos
            bitArray.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);

            //##########
            // TransbreakPulse_InvertInput - (80) Inverte Entrada Transbreak Pulse - Sinal Pulsado Para Rev Up de Motores Elétricos
            bitArray.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // All 64 bits are packed, so this block always produces 8 bytes regardless of how many
            // flags are true.
            byte[] wheelBytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(wheelBytes);
            return ret;
        }

        /// <summary>
        /// Per-cylinder lambda conditioning: bit n-1 is cylinder n, then the left bank, right bank
        /// and exhaust flags in bits 16 to 18. Bits 19 to 31 stay zero.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //Convert Flag Value to Bit Array
            BitArray bitArray = new BitArray(32, false);

            //##########
            // Inj_Lambda_O2_Cil1 - Ativa Condicionamento de Sensor Lambda para Cilindro 1
            bitArray.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);

            //##########
            // Inj_Lambda_O2_Cil2 - Ativa Condicionamento de Sensor Lambda para Cilindro 2
            bitArray.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);

            //##########
            // Inj_Lambda_O2_Cil3 - Ativa Condicionamento de Sensor Lambda para Cilindro 3
            bitArray.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);

            //##########
            // Inj_Lambda_O2_Cil4 - Ativa Condicionamento de Sensor Lambda para Cilindro 4
            bitArray.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);

            //##########
            // Inj_Lambda_O2_Cil5 - Ativa Condicionamento de Sensor Lambda para Cilindro 5
            bitArray.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);

            //##########
            // Inj_Lambda_O2_Cil6 - Ativa Condicionamento de Sensor Lambda para Cilindro 6
            bitArray.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);

            //##########
            // Inj_Lambda_O2_Cil7 - Ativa Condicionamento de Sensor Lambda para Cilindro 7
            bitArray.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);

            //##########
            // Inj_Lambda_O2_Cil8 - Ativa Condicionamento de Sensor Lambda para Cilindro 8
            bitArray.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);

            //##########
            // Inj_Lambda_O2_Cil9 - Ativa Condicionamento de Sensor Lambda para Cilindro 9
            bitArray.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);

            //##########
            // Inj_Lambda_O2_Cil10 - Ativa Condicionamento de Sensor Lambda para Cilindro 10
            bitArray.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);

            //##########
            // Inj_Lambda_O2_Cil11 - Ativa Condicionamento de Sensor Lambda para Cilindro 11
            bitArray.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);

            //##########
            // Inj_Lambda_O2_Cil12 - Ativa Condicionamento de Sensor Lambda para Cilindro 12
            bitArray.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);

            //##########
            // Inj_Lambda_O2_Cil13 - Ativa Condicionamento de Sensor Lambda para Cilindro 13
            bitArray.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);

            //##########
            // Inj_Lambda_O2_Cil14 - Ativa Condicionamento de Sensor Lambda para Cilindro 14
            bitArray.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);

            //##########
            // Inj_Lambda_O2_Cil15 - Ativa Condicionamento de Sensor Lambda para Cilindro 15
            bitArray.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);

            //##########
            // Inj_Lambda_O2_Cil16 - Ativa Condicionamento de Sensor Lambda para Cilindro 16
            bitArray.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);

            //##########
            // Inj_Lambda_O2_Left_Bank - Ativa Condicionamento de Sensor Lambda para Banco Esquerdo
            bitArray.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);

            //##########
            // Inj_Lambda_O2_Right_Bank - Ativa Condicionamento de Sensor Lambda para Banco Direito
            bitArray.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);

            //##########
            // Inj_Lambda_O2_Exhaust - (72) Ativa Condicionamento de Sensor Lambda para Escape (Não Usa Pulso de Injeção)
            bitArray.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike the other flag blocks, this one uses BitArray.CopyTo, which places bit 0 in
            // the least-significant bit of byte 0. For example, enabling only cylinder 1 gives the
            // bytes 01 00 00 00. The count of 32 divides evenly by 8, so all four bytes are
            // filled.
            byte[] wheelBytes = new byte[bitArray.Count / 8];
            bitArray.CopyTo(wheelBytes, 0);

            ret.Add(wheelBytes);
            return ret;
        }

        /// <summary>
        /// Builds a 32-bit wastegate word. Bits 23 to 31 are never set.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //Convert Flag Value to Bit Array
            BitArray bitArray = new BitArray(32, false);

            //##########
            // Enabled - Saída De Controle de Válvula Wastegate: (Habilitada / Desabilitada)
            bitArray.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            //##########
            // Mode - Seletor de Modo: Boost Control Mode, Fixed - MAP Mode, Flex - Fuel Mode, Fixed - Lambda Closeloop Mode, Fixed - TPS Mode, Rev - MAP Control Mode, Rev - Lambda Control Mode, Temp Control Mode
            BitArray Mode= new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bitArray.Set(1, Mode[2]);
            bitArray.Set(2, Mode[1]);
            bitArray.Set(3, Mode[0]);

            //##########
            // MinTPS_En - Habilita Uso do TPS Mínimo para Controle de Válvula
            bitArray.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);

            //##########
            // MinMAP_En - Habilita Uso da MAP Mínima para Controle de Válvula Atua unicamente no modo Wastegate
            bitArray.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);

            //##########
            // BoostPlus_En - Boost Plus Habilitado
            bitArray.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);

            //##########
            // BoostPlus_BtnAct_12V - Acionamento de Boost Plus com Botão ActiveHI=0, ActiveLO=1
            bitArray.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);

            //##########
            // InvertOutputs - Inversão de Saídas WGV
            bitArray.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);

            //##########
            // ProgressiveOut_En - Habilitar Saída Progressiva de WGV
            bitArray.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            //##########
            // SystemPressure - Pressão do Sistema
            BitArray SystemPressure = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bitArray.Set(10, SystemPressure[1]);
            bitArray.Set(11, SystemPressure[0]);

            //##########
            // ValveType - Tipo da Válvula para Controle
            BitArray ValveType = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bitArray.Set(12, ValveType[1]);
            bitArray.Set(13, ValveType[0]);

            //##########
            // ValveSpeed - Velocidade da Válvula para Controle
            BitArray ValveSpeed = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bitArray.Set(14, ValveSpeed[1]);
            bitArray.Set(15, ValveSpeed[0]);

            //##########
            // ControlReaction - Controle de Response
            BitArray ControlReaction = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bitArray.Set(16, ControlReaction[3]);
            bitArray.Set(17, ControlReaction[2]);
            bitArray.Set(18, ControlReaction[1]);
            bitArray.Set(19, ControlReaction[0]);

            //##########
            // ControlType - Tipo de Controle: 1 = PID; 0 = PI
            bitArray.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);

            //##########
            // Max_MapPressure_En - A pressão máxima configurada nos mapas 3D será o PISO do controle quando esta flag for ativada (SomenteMODE_BOOST)
            bitArray.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);

            //##########
            // Max_MapPressure_TwoStep_En - A pressão Max_Map_Pressure quando ativa tem leitura de TwoStep ativo para Ativar o piso nos mapas
            bitArray.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        /// <summary>
        /// Builds a 64-bit block in which only bits 0 to 6 carry values. The rest are sent as zero
        /// so the block keeps its fixed size.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            
            //Convert Flag Value to Bit Array
            BitArray bitArray = new BitArray(64, false);

            //##########
            // TransbreakPulse_InvertOutput - (80) Inverte Saída Auxiliar para Launch Transbreak Pulse - Sinal Pulsado Para Rev Up de Motores Elétricos
            bitArray.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);

            //##########
            // Burnout_InvertOutput - (88) Inverte Saída Massa de Burnout
            bitArray.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);

            //##########
            // Burnout_InvertInput - (88) Inverte Entrada Massa de Burnout
            bitArray.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);

            //##########
            // GearController_Ignition_En - (88) Habilita Controlador de Marcha para Marcha e Proa: Ignição Pneumática, Magrão, etc...
            bitArray.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            //##########
            // GearController_SensorType - (88) Habilita Controlador de Marcha e Proa: Sensor de Pressão Pneumático, Magrão, etc...
            BitArray GearController_SensorType = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bitArray.Set(4, GearController_SensorType[2]);
            bitArray.Set(5, GearController_SensorType[1]);
            bitArray.Set(6, GearController_SensorType[0]);

            byte[] wheelBytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(wheelBytes);
            return ret;
        }

        /// <summary>
        /// Output sensor record: function and mode as UInt16, then PWMTimeBase in whatever width
        /// its own type gives. A negative function or mode value makes Convert throw an
        /// OverflowException. The name parameter is not read here.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(System.Convert.ToUInt16(outSensor.OutputFunction));
                ret.Add(System.Convert.ToUInt16(outSensor.OutputMode));
                ret.Add(outSensor.PWMTimeBase);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Input sensor record in fixed field order. The unit reads it by position, so inserting,
        /// removing or resizing a field shifts every field after it.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray ret = new ByteArray();

            try
            {
                // A table size of 0 is written back to the sensor as 1 before packing. This
                // changes the caller's object, not just the bytes sent.
                if (inSensor.LineaTableSize == 0)
                    inSensor.LineaTableSize = 1; /* Fully requirement! */

                ret.Add(System.Convert.ToUInt16(inSensor.SensorType));
                ret.Add(System.Convert.ToUInt16(inSensor.MeasureType));
                ret.Add(System.Convert.ToInt16(inSensor.OffSet));
                // The channel configuration flags and the linearisation table are written inline
                // at these positions, between OffSet and Maximum and between Minimum and
                // LineaTableSize.
                ret.Add(ChConfig_GetBuffer(inSensor));
                ret.Add(System.Convert.ToInt16(inSensor.Maximum));
                ret.Add(System.Convert.ToInt16(inSensor.Minimum));
                ret.Add(LineaTable_GetBuffer(inSensor));
                ret.Add(System.Convert.ToUInt16(inSensor.LineaTableSize));

                // AvrgPoints and DeltaPercentSamples take one byte each. Values outside 0..255
                // throw an OverflowException.
                ret.Add(System.Convert.ToByte(inSensor.AvrgPoints));
                ret.Add(System.Convert.ToByte(inSensor.DeltaPercentSamples));
                ret.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerHi));
                ret.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerLo));
                ret.Add(System.Convert.ToUInt32(inSensor.DigitalFrequency));
                ret.Add(System.Convert.ToUInt16(inSensor.DigitalConfig));
                // The text fields take fixed widths of 3, 21 and 8 bytes, passed as the length
                // argument. Keeping these widths keeps the later fields at their offsets.
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));

                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                ret.Add(System.Convert.ToUInt16(inSensor.SensorDivider));
                ret.Add(System.Convert.ToInt16(inSensor.DigFilterFc));
                // Q is sent in hundredths: 0.71 / 0.01 is about 71 and is stored as 71. The result
                // is rounded to the nearest Int16, so a Q above 327.67 overflows.
                ret.Add(System.Convert.ToInt16(inSensor.DigFilterQ / 0.01d));
                ret.Add(System.Convert.ToInt16(inSensor.CalibrationConstant));

                ret.Add(inSensor.Vago_01);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Builds the 16-bit channel configuration word. Bits 11 to 15 stay zero.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            //Convert Flag Value to Bit Array
            BitArray bitArray = new BitArray(16, false);

            //##########
            // ChMode
            BitArray chMode = new BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitArray.Set(0, chMode[1]);
            bitArray.Set(1, chMode[0]);

            //##########
            // Linea Table Enabled - Flag que indica se a Table Linear é Utilizada
            bitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);

            //##########
            // ChOffSet
            BitArray chOffSet = new BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitArray.Set(3, chOffSet[1]);
            bitArray.Set(4, chOffSet[0]);

            //##########
            // MaxMin Enabled - Flag que indica se o o máximo e mínimo serão mantidos até ser zerado manualmente
            bitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);

            //##########
            // PercentMode - Habilitar a Exibição em Porcentagem
            bitArray.Set(6, inSensor.ChConfig.PercentMode);

            //##########
            // PuSel - Seleciona se a unidade é PSI ou BAR
            bitArray.Set(7, inSensor.ChConfig.PuSel);

            //##########
            // DigitalInverted
            bitArray.Set(8, inSensor.ChConfig.DigitalInverted);

            //##########
            // DigitalFilter_EN
            bitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);

            //##########
            // Calibrated
            bitArray.Set(10, inSensor.ChConfig.Calibrated);


            byte[] chConfigBytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(chConfigBytes);

            return ret;
        }

        /// <summary>
        /// Writes all the table voltages first, then all the values, rather than pairs. Both arrays
        /// are cut or zero-padded to IN_SENSOR_SIZE, so the block length is fixed whatever the
        /// table holds, and entries beyond that size are dropped.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            // Tension must be 0..65535 and Value must fit Int16, otherwise Convert throws an
            // OverflowException.
            ushort[] linearTables_Tensions = (from v in inSensor.LineaTable.Tabela
                                              select System.Convert.ToUInt16(v.Tension)).ToArray();
            short[] linearTables_Values = (from v in inSensor.LineaTable.Tabela
                                           select System.Convert.ToInt16(v.Value)).ToArray();

            System.Array.Resize(ref linearTables_Tensions, InSensorLineaTable.IN_SENSOR_SIZE);
            System.Array.Resize(ref linearTables_Values, InSensorLineaTable.IN_SENSOR_SIZE);

            ret.Add(linearTables_Tensions);
            ret.Add(linearTables_Values);

            return ret;
        }

        /// <summary>
        /// Dashboard preferences block: the flags word, ten Int16 settings, every dash item in
        /// array order, the demo time, and a 4-byte fuel-flow unit. The number of dash items sets
        /// the block length, so it must match what the unit expects.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(InterfaceFlags_GetBuffer());

                ret.Add(System.Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
                ret.Add(System.Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
                ret.Add(System.Convert.ToInt16(Ajuste.Interface.BackLight_Day));
                ret.Add(System.Convert.ToInt16(Ajuste.Interface.BackLight_Night));
                ret.Add(System.Convert.ToInt16(Ajuste.Interface.UnitPress));
                ret.Add(System.Convert.ToInt16(Ajuste.Interface.UnitTemp));
                ret.Add(System.Convert.ToInt16(Ajuste.Interface.UnitLambda));
                ret.Add(System.Convert.ToInt16(Ajuste.Interface.UnitSpeed));
                ret.Add(System.Convert.ToInt16(Ajuste.Interface.StartScreen));
                ret.Add(System.Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

                ret.Add(System.Convert.ToInt16(Ajuste.Interface.DemoTime));
                ret.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Builds a 32-bit interface flags word. Bits 2 and 3 are left reserved at zero, and bits
        /// 13 to 31 are unused.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //Convert Flag Value to Bit Array
            BitArray bitArray = new BitArray(32, false);

            //##########
            // BuzzerMode
            BitArray buzzerMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArray.Set(0, buzzerMode[1]);
            bitArray.Set(1, buzzerMode[0]);

            /*##########
			 * Reservado
			 */
            // WizardExec - Execução do Wizard
            bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);

            // TpsCalExec - Execução da Calibração do TPS
            bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);

            // Desde novos fluxos do Wizard - Flag modo Demo
            bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);

            // Desde novos fluxos do Wizard - Flag combustível definido pelo Usuario
            bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);

            // Desde novos fluxos do Wizard - Flag Injetor definido pelo Usuario
            bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            //##########
            // BackLightMode
            BitArray backLightMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bitArray.Set(9, backLightMode[2]);
            bitArray.Set(10, backLightMode[1]);
            bitArray.Set(11, backLightMode[0]);
            
            //##########
            // DayNight_Switch_Inv
            bitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);

            ret.Add(BitMisc.FromReverseBitArray(bitArray));

            return ret;
        }

        #endregion
    }
}
