using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Este objeto faz a conversão da versão 185 do protocolo para um objeto do tipo Ajuste igual a encontrado no configurador USB
    /// </summary>
    /// <remarks></remarks>
    public partial class Converter_185 : IConverter
    {

        /// <summary>
        /// Gera o buffer de WheelFlags
        /// </summary>
        /// <returns>Buffer de WheelFlags</returns>
        /// <remarks></remarks>
        private ByteArray WheelFlags_GetBuffer()
        {
            // Each section gets its own ByteArray, and the caller places it in the outgoing
            // layout. The bit positions below are fixed by protocol version 185, so moving a Set
            // call changes what the unit reads.
            ByteArray buffer = new ByteArray();
            #region WheelFlags

            // 16 flag bits. Bits 6, 7, 14 and 15 are never set and stay false.
            BitArray WheelFlags = new BitArray(16, false);

            // Tipo de roda da frente
            WheelFlags.Set(0, (Ajuste.Config.WheelFlags.FrontWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick));

            // Tipo de roda de trás
            WheelFlags.Set(1, (Ajuste.Config.WheelFlags.RearWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick));

            // Tipo de tração
            BitArray TractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            // BitArray built from an int holds bit i of the value at index i, least significant
            // first. Taking index 1 before index 0 writes this two-bit field most significant bit
            // first, so value 2 (binary 10) sets slot 2 and clears slot 3.
            WheelFlags.Set(2, TractionType[1]);
            // Only the two low bits of the traction value reach the buffer. A value of 4 or more
            // loses its upper bits with no error.
            WheelFlags.Set(3, TractionType[0]);

            // Modo de cálculo de velocidade do cardã
            WheelFlags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);

            // Tipo de roda do cardã
            WheelFlags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // Fonte de dados das rodas da frente
            BitArray FrontWheelSensorSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // A three-bit field, most significant bit first. Value 5 (binary 101) sets slots 8 and
            // 10 and clears slot 9. Values above 7 are cut down to their low three bits.
            WheelFlags.Set(8, FrontWheelSensorSource[2]);
            WheelFlags.Set(9, FrontWheelSensorSource[1]);
            WheelFlags.Set(10, FrontWheelSensorSource[0]);

            // Fonte de dados das rodas de trás
            BitArray RearWheelSensorSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            WheelFlags.Set(11, RearWheelSensorSource[2]);
            WheelFlags.Set(12, RearWheelSensorSource[1]);
            WheelFlags.Set(13, RearWheelSensorSource[0]);

            // The bit array goes through the same BitMisc call as the other sections except
            // InjLambdaSensorsFlags. Keep that call here so byte and bit order match what the unit
            // expects for this block.
            byte[] WheelFlags_Bytes = BitMisc.FromReverseBitArray(WheelFlags);
            buffer.Add(WheelFlags_Bytes);

            #endregion
            return buffer;
        }

        /// <summary>
        /// Gera o buffer de GearRamps
        /// </summary>
        /// <returns>Buffer de GearRamps</returns>
        /// <remarks></remarks>
        private ByteArray GearRamps_GetBuffer()
        {
            // Each ramp item becomes two Int16 values: delay times 10, then time times 100. The
            // buffer always covers at least GEARRAMPTABLECAPACITY items.
            ByteArray buffer = new ByteArray();
            #region GearRamps

            // Variável para armazenar os ítens da tabela de rampa
            GearRampItem item = null;

            // Gera o buffer dos ítens existentes na tabela de rampa de troca de marchas
            foreach (int i in Ajuste.Config.GearRamps.Table.Keys)
            {
                // Items are written in the order the Keys collection yields them, and that order
                // becomes their order in the buffer.
                item = Ajuste.Config.GearRamps.Table[i];
                // Convert.ToInt16 rounds a fractional product to the nearest integer, with ties
                // going to the even value. It throws OverflowException if the result falls outside
                // -32768 to 32767. Example: Atraso 1.5 gives 15.
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                // Scaled by 100, so Tempo 0.25 gives 25. Tempo 327.68 or higher overflows Int16
                // and throws.
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }

            // Completa o buffer quando o mesmo não possui itens suficientes com ítens zerados
            for (int i = 0; i < (GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                // Padding entries use the values of a newly constructed GearRampItem, scaled the
                // same way as real items. The unit always reads a full-size table. If the table
                // holds more items than the capacity, this loop runs zero times and the buffer
                // grows past the fixed size.
                item = new GearRampItem();
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }

            #endregion
            return buffer;
        }

        /// <summary>
        /// Gera o buffer de ProNitroFlags
        /// </summary>
        /// <returns>Buffer de ProNitroFlags</returns>
        /// <remarks></remarks>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            // 16 flag bits. Only slots 0 to 3 carry data, and the rest stay false.
            ByteArray buffer = new ByteArray();
            #region ProNitroFlags

            BitArray ProNitroFlags = new BitArray(16, false);

            // Habilita/desabilita pré inflamação do nitro
            ProNitroFlags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // Modo de funcionamento
            BitArray StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            // Two-bit start mode, most significant bit first. Value 1 sets slot 2 only. Values of
            // 4 or more lose their upper bits.
            ProNitroFlags.Set(1, StartMode[1]);
            ProNitroFlags.Set(2, StartMode[0]);

            // Modo de saída
            ProNitroFlags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            // Same byte conversion as the other reversed-bit sections, so slot numbering here
            // follows that helper's order.
            byte[] ProNitroFlags_Bytes = BitMisc.FromReverseBitArray(ProNitroFlags);
            buffer.Add(ProNitroFlags_Bytes);

            #endregion
            return buffer;
        }

        /// <summary>
        /// Gerar o buffer de AuxOutFlags2
        /// </summary>
        /// <returns>Buffer de AuxOutFlags2</returns>
        /// <remarks></remarks>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            // 64 flag bits. Every slot from 0 to 63 is assigned, so adding a flag needs a larger
            // array and a matching protocol change.
            ByteArray buffer = new ByteArray();
            #region AuxOutFlags2

            BitArray AuxOutFlags2 = new BitArray(64, false);

            // Habilita/desabilita a saída de lambda auxiliar
            AuxOutFlags2.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // Modo da saída auxiliar de lambda
            BitArray AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // Three-bit lambda type, most significant bit first. Value 3 (binary 011) clears slot
            // 1 and sets slots 2 and 3.
            AuxOutFlags2.Set(1, AuxLambdaType[2]);
            AuxOutFlags2.Set(2, AuxLambdaType[1]);
            AuxOutFlags2.Set(3, AuxLambdaType[0]);

            // Habilita/desabilita a função que evita falha de óleo nas trocas
            AuxOutFlags2.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            // Habilita/desabilita a saída por tempo
            AuxOutFlags2.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Uso do sinal de nitro como sinal de ativação da saída por tempo
            BitArray TimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            // Two-bit activation mode, most significant bit first. Only values 0 to 3 fit.
            AuxOutFlags2.Set(6, TimeBasedOutputActivationMode[1]);
            AuxOutFlags2.Set(7, TimeBasedOutputActivationMode[0]);

            // Habilita/desabilita RPM como referência para a saída por tempo
            AuxOutFlags2.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);

            // Habilita/desabilita TPS como referência para a saída por tempo
            AuxOutFlags2.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);

            // Habilita/desabilita carpã como referência para a saída por tempo
            AuxOutFlags2.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);

            // Habilita/desabilita velocidade como referência para a saída por tempo
            AuxOutFlags2.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            // Modo de saída de um mapa auxliar
            BitArray MapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            // Two-bit map output mode in slots 12 and 13, most significant bit first.
            AuxOutFlags2.Set(12, MapOutputMode[1]);
            AuxOutFlags2.Set(13, MapOutputMode[0]);

            // Habilita/desabilita RPM e Timing como referências para a saída de mapa
            AuxOutFlags2.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);

            // Habilita/desabilita TPS e Fuel como referências para a saída de mapa
            AuxOutFlags2.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            // Habilita/desabilita enriquecimento adicional por troca de marchas
            AuxOutFlags2.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);

            // Habilita/Desabilita o uso da diferença de TPS na função de enriquecimento de troca de marchas
            AuxOutFlags2.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            // Modo de uso do nitro
            BitArray NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            // Two-bit nitro switch mode, most significant bit first. Upper bits of larger values
            // are dropped.
            AuxOutFlags2.Set(18, NitroSwitchMode[1]);
            AuxOutFlags2.Set(19, NitroSwitchMode[0]);

            // Habilita/desabilita o tempo mínimo de troca
            AuxOutFlags2.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);

            // Inverte a saída de mapa
            AuxOutFlags2.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            // Habilita/desabilita o estágio de wheelie de retard
            AuxOutFlags2.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);

            // Invertendo a saída
            AuxOutFlags2.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);

            // Habilita/desabilita a referência de altura do veículo no estágio de retard
            AuxOutFlags2.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);

            // Habilita/desabilita o estágio de wheelie de retard por arfagem
            AuxOutFlags2.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            // Habilita/desabilita o estágio de wheelie de corte de ignição e injeção
            AuxOutFlags2.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);

            // Inverte a ativação da saída de corte
            AuxOutFlags2.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);

            // Habilita/desabilita a referência de altura do veículo no estágio de corte
            AuxOutFlags2.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);

            // Habilita/desabilita  a arfagem no estágio de corte
            AuxOutFlags2.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Modo de estagio de wheelie
            BitArray Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            // Two-bit wheelie stage mode, filling slots 30 and 31 just before the 32-bit boundary.
            AuxOutFlags2.Set(30, Wheelie_Stages_Mode[1]);
            AuxOutFlags2.Set(31, Wheelie_Stages_Mode[0]);

            // Modo do lambda e sond rica no Cut
            BitArray LambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            // Two-bit mode, most significant bit first, starting the upper 32 bits of this block.
            AuxOutFlags2.Set(32, LambdaClosedLoopOnCutMode[1]);
            AuxOutFlags2.Set(33, LambdaClosedLoopOnCutMode[0]);

            // Habilita a função de proteção a quebra Avançada
            AuxOutFlags2.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            // Modo de trabalho do hotfuel com target speed
            BitArray BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            // Two-bit burnout switch mode in slots 35 and 36.
            AuxOutFlags2.Set(35, BurnoutSwitchMode[1]);
            AuxOutFlags2.Set(36, BurnoutSwitchMode[0]);

            // Quantidade de corte por banco de injeão A
            BitArray Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            // Two-bit cut quantity for bank A. Values 0 to 3 fit, and 4 or more wrap to their low
            // two bits.
            AuxOutFlags2.Set(37, Inj_BankA_FuelFlow_DecQtty[1]);
            AuxOutFlags2.Set(38, Inj_BankA_FuelFlow_DecQtty[0]);


            // Quantidade de corte por banco de injeão B
            BitArray Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            // Same two-bit layout for bank B, placed right after bank A.
            AuxOutFlags2.Set(39, Inj_BankB_FuelFlow_DecQtty[1]);
            AuxOutFlags2.Set(40, Inj_BankB_FuelFlow_DecQtty[0]);

            // Habilita a saída de troca de marcha
            BitArray GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            // Two-bit output mode, most significant bit first, in slots 41 and 42.
            AuxOutFlags2.Set(41, GearChangeOut_Mode[1]);
            AuxOutFlags2.Set(42, GearChangeOut_Mode[0]);

            // Habilita a redução de potência na troca de marchas
            AuxOutFlags2.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            // Habilita/desabilita o uso do botão de reset para a saida de troca de marcha
            BitArray GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            // Two-bit reset source in slots 44 and 45.
            AuxOutFlags2.Set(44, GearChangeOut_ResetSource[1]);
            AuxOutFlags2.Set(45, GearChangeOut_ResetSource[0]);

            // Botão de reset ligado em 12V
            AuxOutFlags2.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);

            // Botão de upshift ligado em 12V
            AuxOutFlags2.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            // Modo de uso do sinal de saida TOUT na função de troca de marchas
            BitArray GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            // Two-bit multi-output mode in slots 48 and 49.
            AuxOutFlags2.Set(48, GearChangeOut_MultiOutMode[1]);
            AuxOutFlags2.Set(49, GearChangeOut_MultiOutMode[0]);

            // Selecciona o modo de duração da saída
            AuxOutFlags2.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);

            // Saída ligada em 12V
            AuxOutFlags2.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            // Habilita a função de controlador de marchas
            AuxOutFlags2.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);

            // Habilita o TPS mínimo no controlador de marchas
            AuxOutFlags2.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // Sensor do gearstep
            BitArray GearController_StGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            // Three-bit shifter type, most significant bit first. Value 4 (binary 100) sets slot
            // 54 only. Values above 7 are cut down.
            AuxOutFlags2.Set(54, GearController_StGage_Shifter_Type[2]);
            AuxOutFlags2.Set(55, GearController_StGage_Shifter_Type[1]);
            AuxOutFlags2.Set(56, GearController_StGage_Shifter_Type[0]);

            // Inverte a entrada do gearstep
            AuxOutFlags2.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            // Invertendo a entrada do botão do two step
            AuxOutFlags2.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);

            // Invertendo a entrada do botão de embreagem do two step
            AuxOutFlags2.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);

            // Invertendo a saída do line lock do two step
            AuxOutFlags2.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);

            // Habilita/desabilita o atraso de largada do two step
            AuxOutFlags2.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);

            // Habilita o pulso no transbreak
            AuxOutFlags2.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);

            // Inverte a entrada de pulso do transbreak
            AuxOutFlags2.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // All 64 bits pass through the reversed-bit conversion together, so this block fills
            // eight bytes.
            byte[] AuxOutFlags2_Bytes = BitMisc.FromReverseBitArray(AuxOutFlags2);
            buffer.Add(AuxOutFlags2_Bytes);

            #endregion
            return buffer;
        }

        /// <summary>
        /// Gerar o buffer de InjLambdaSensorsFlags
        /// </summary>
        /// <returns>Buffer de InjLambdaSensorsFlags</returns>
        /// <remarks></remarks>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            // Unlike the other sections, this block is packed with BitArray.CopyTo and not with
            // BitMisc.
            ByteArray buffer = new ByteArray();
            #region InjLambdaSensorsFlags

            // 32 bits. Slots 0 to 18 carry sensor flags, and slots 19 to 31 stay false.
            BitArray InjLambdaSensorsFlags = new BitArray(32, false);

            // Habilita/desabilita o uso do lambda do cilindro 1
            InjLambdaSensorsFlags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);

            // Habilita/desabilita o uso do lambda do cilindro 2
            InjLambdaSensorsFlags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);

            // Habilita/desabilita o uso do lambda do cilindro 3
            InjLambdaSensorsFlags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);

            // Habilita/desabilita o uso do lambda do cilindro 4
            InjLambdaSensorsFlags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);

            // Habilita/desabilita o uso do lambda do cilindro 5
            InjLambdaSensorsFlags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);

            // Habilita/desabilita o uso do lambda do cilindro 6
            InjLambdaSensorsFlags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);

            // Habilita/desabilita o uso do lambda do cilindro 7
            InjLambdaSensorsFlags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);

            // Habilita/desabilita o uso do lambda do cilindro 8
            InjLambdaSensorsFlags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);

            // Habilita/desabilita o uso do lambda do cilindro 9
            InjLambdaSensorsFlags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);

            // Habilita/desabilita o uso do lambda do cilindro 10
            InjLambdaSensorsFlags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);

            // Habilita/desabilita o uso do lambda do cilindro 11
            InjLambdaSensorsFlags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);

            // Habilita/desabilita o uso do lambda do cilindro 12
            InjLambdaSensorsFlags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);

            // Habilita/desabilita o uso do lambda do cilindro 13
            InjLambdaSensorsFlags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);

            // Habilita/desabilita o uso do lambda do cilindro 14
            InjLambdaSensorsFlags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);

            // Habilita/desabilita o uso do lambda do cilindro 15
            InjLambdaSensorsFlags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);

            // Habilita/desabilita o uso do lambda do cilindro 16
            InjLambdaSensorsFlags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);

            // Habilita/desabilita do uso do lambda do banco esquerdo
            InjLambdaSensorsFlags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);

            // Habilita/desabilita do uso do lambda do banco direito
            InjLambdaSensorsFlags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);

            // Habilita/desabilita do uso do lambda de escapamento
            InjLambdaSensorsFlags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // 32 / 8 gives a 4-byte array. The division is exact only because the bit count is a
            // multiple of 8.
            byte[] InjLambdaSensorsFlags_Bytes = new byte[(InjLambdaSensorsFlags.Count / 8)];
            // BitArray.CopyTo puts slot 0 in the least significant bit of byte 0 and slot 8 in the
            // least significant bit of byte 1. Because this skips the BitMisc call, the bit order
            // may differ from the other sections. Swapping one path for the other changes the
            // bytes sent.
            InjLambdaSensorsFlags.CopyTo(InjLambdaSensorsFlags_Bytes, 0);

            // Exactly four bytes are appended, whatever the values of the flags.
            buffer.Add(InjLambdaSensorsFlags_Bytes);

            #endregion
            return buffer;
        }

        /// <summary>
        /// Gerar o buffer de Seção de WSTGT
        /// </summary>
        /// <returns>Buffer de WstgtFlags
        /// </returns>
        /// <remarks></remarks>
        private ByteArray WstgtFlags_GetBuffer()
        {
            // 32 flag bits. Slots 16 to 19, 30 and 31 are never set and stay false.
            ByteArray buffer = new ByteArray();
            #region WstgtFlags

            BitArray WstgtFlags = new BitArray(32, false);

            // Habilita/desabilita o sistema de controle de wastgate
            // Comentários de referência: ("Se '0' Desabilita o controle de Wastegates
            // Se '<> 0' Habilita o controle de Wastegates
            // Se '2' Apenas 2nd Wastegate")
            WstgtFlags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Modo de funcionamento
            // Comentários de referência: ("Se '0' Modo 'Pressure Based freqXXX;'
            // Se '1' Modo 'Throttle Based PID'
            // Se '2' Modo 'Closed Loop Boost Control'
            // Se '3' Modo 'Open Loop (TPS)'
            // Se '4' Modo 'Open Loop (Manifold state variable);'")
            BitArray Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            // Three-bit mode, most significant bit first. Value 4 (binary 100) sets slot 1 only.
            // Values above 7 lose their upper bits.
            WstgtFlags.Set(1, Mode[2]);
            WstgtFlags.Set(2, Mode[1]);
            WstgtFlags.Set(3, Mode[0]);


            // Habilita/desabilita o uso do valor mínimo de TPS para o controle
            // Comentários de referência: ("Se '0' Desabilita a Referência mínima de TPS
            // Se '<> 0' Habilita a Referência mínima de TPS")
            WstgtFlags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);

            // Habilita/desabilita o uso do valor mínimo de MAP para o controle
            // Comentários de referência: ("Se '0' Desabilita a Referência mínima de MAP
            // Se '<> 0' Habilita a Referência mínima de MAP")
            WstgtFlags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);

            // Habilita/desabilita o uso do BoostPlus para o controle
            // Comentários de referência: ("Se '0' Desabilita a Referencia de BoostPlus
            // Se '<> 0' Habilita a Referencia BoostPlus")
            WstgtFlags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);

            // Indica se a referência do botão do Boost+ está ativa em 12V ou 0V
            // Comentários de referência: ("Se '0' O sinal é ativo em 0V
            // Se '1' O sinal é ativo em 12V")
            WstgtFlags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);

            // Inverte as saídas do controle de Wastegate, (PWM0 e PWM1)
            // Comentários de referência: ("Se '0' Desabilita a inversão das saídas de controle
            // Se '<> 0' Inverte as saídas de controle")
            WstgtFlags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);

            // Habilita/desabilita o uso da saída Prog2 para as saídas de controle
            // Comentários de referência: ("Se '0' Controle normal em saídas de grupo de controle padrão
            // Se '<> 0' Saídas de controle passam a utilizar as saídas do grupo Prog2")
            WstgtFlags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // Pressão do Sistema
            // Comentários de referência: ("Se '0' Desabilita o uso do sinal de system pressure sensor
            // Se '1' Habilita o sinal de System Pressure em 0.0Vdc
            // Se '2' Habilita o sinal de System Pressure em 0.5Vdc
            // Se '3' Habilita o sinal de System Pressure em 5Vdc")
            BitArray SystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            // Two-bit field, most significant bit first. Value 2 sets slot 10 and clears slot 11.
            WstgtFlags.Set(10, SystemPressure[1]);
            WstgtFlags.Set(11, SystemPressure[0]);


            // Modo da válvula
            // Comentários de referência: ("Se '0' Modo '2 Way Valve'
            // Se '1' Modo '3 Way Valve Nom'
            // Se '2' Modo '3 Way Valve Inv'
            // Se '3' Modo '4 Way Valve'")
            BitArray ValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            // Two-bit valve type. All four listed modes fit in values 0 to 3.
            WstgtFlags.Set(12, ValveType[1]);
            WstgtFlags.Set(13, ValveType[0]);


            // Velocidade de resposta da válvula
            // Comentários de referência: ("Se '0' Valor refenciado ao modelo '4BAR TMap Valve'
            // Se '1' Valor refenciado ao modelo '01Bar Larini Valve'
            // Se '2' Valor refenciado a customizações do cliente")
            BitArray ValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            // Two-bit valve speed, most significant bit first, in slots 14 and 15.
            WstgtFlags.Set(14, ValveSpeed[1]);
            WstgtFlags.Set(15, ValveSpeed[0]);


            // Tipo de controle do boost
            // Comentários de referência: ("Se '0' Modo de controle 'PECC'
            // Se '1' Modo de controle 'PID'")
            WstgtFlags.Set(20, Ajuste.Config.WstgtFlags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            // Habilita/desabilita o uso do controle de máximo de MAP
            // Comentários de referência: ("Se '0' Desabilita o controle de max MAP
            // Se '<> 0' Habilita o controle de Max MAP")
            WstgtFlags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);

            // Habilita/desabilita o two step ao chegar no limite de controle de Max MAP
            // Comentários de referência: ("Se '0' Desabilita o Two Step em caso de atingir max MAP
            // Se '<> 0' Habilita o Two Step quando o limite de Max MAP for atingido")
            WstgtFlags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // Reação do controlador de wastegate ao limite
            // Comentários de referência: ("Se '0' Limite instantaneo, controlador de saída irá cortar prontamente
            // Se '%X' Representa a quantidade de segundos do atraso utilizado para que a saída seja cortada até zero
            // Se '10' 100s Atraso máximo")
            BitArray ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            // Six-bit reaction value, most significant bit first, in slots 23 to 28. Value 10
            // (binary 001010) sets slots 25 and 27. Values 0 to 63 fit, and larger ones keep only
            // their low six bits.
            WstgtFlags.Set(23, ControlReaction[5]);
            WstgtFlags.Set(24, ControlReaction[4]);
            WstgtFlags.Set(25, ControlReaction[3]);
            WstgtFlags.Set(26, ControlReaction[2]);
            WstgtFlags.Set(27, ControlReaction[1]);
            WstgtFlags.Set(28, ControlReaction[0]);

            // Habilita/Desabilita o ALS
            // Comentários de referência: ("Se '0' Desabilita o ALS WSTGT max xx%
            // Se '<> 0' Habilita o ALS")
            WstgtFlags.Set(29, Ajuste.Config.WstgtFlags.ALS_En);


            // Converted with the same reversed-bit helper as the other flag blocks, giving four
            // bytes from 32 bits.
            byte[] WstgtFlags_Bytes = BitMisc.FromReverseBitArray(WstgtFlags);
            buffer.Add(WstgtFlags_Bytes);

            #endregion
            return buffer;
        }

        /// <summary>
        /// Gerar o buffer de Seção de WSTGT2
        /// </summary>
        /// <returns>Buffer de Wstgt2Flags
        /// </returns>
        /// <remarks></remarks>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            // Same layout as WstgtFlags, read from Wstgt2Flags. Slot positions must stay identical
            // between the two blocks.
            ByteArray buffer = new ByteArray();
            #region Wstgt2Flags 

            BitArray Wstgt2Flags = new BitArray(32, false);

            // Habilita/desabilita o sistema de controle de wastegate
            // Comentários de referência: ("Se '0' Desabilita o controle de Wastegates
            // Se '<> 0' Habilita o controle de Wastegates
            // Se '2' Apenas 2nd Wastegate")
            Wstgt2Flags.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            // Modo de funcionamento
            // Comentários de referência: ("Se '0' Modo 'Pressure Based freqXXX;'
            // Se '1' Modo 'Throttle Based PID'
            // Se '2' Modo 'Closed Loop Boost Control'
            // Se '3' Modo 'Open Loop (TPS)'
            // Se '4' Modo 'Open Loop (Manifold state variable);'")
            BitArray Mode2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            // Three-bit mode, most significant bit first, identical to the first block.
            Wstgt2Flags.Set(1, Mode2[2]);
            Wstgt2Flags.Set(2, Mode2[1]);
            Wstgt2Flags.Set(3, Mode2[0]);


            // Habilita/desabilita o uso do valor mínimo de TPS para o controle
            // Comentários de referência: ("Se '0' Desabilita a Referência mínima de TPS
            // Se '<> 0' Habilita a Referência mínima de TPS")
            Wstgt2Flags.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);

            // Habilita/desabilita o uso do valor mínimo de MAP para o controle
            // Comentários de referência: ("Se '0' Desabilita a Referência mínima de MAP
            // Se '<> 0' Habilita a Referência mínima de MAP")
            Wstgt2Flags.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);

            // Habilita/desabilita o uso do BoostPlus para o controle
            // Comentários de referência: ("Se '0' Desabilita a Referencia de BoostPlus
            // Se '<> 0' Habilita a Referencia BoostPlus")
            Wstgt2Flags.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);

            // Indica se a referência do botão do Boost+ está ativa em 12V ou 0V
            // Comentários de referência: ("Se '0' O sinal é ativo em 0V
            // Se '1' O sinal é ativo em 12V")
            Wstgt2Flags.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);

            // Inverte as saídas do controle de Wastegate, (PWM0 e PWM1)
            // Comentários de referência: ("Se '0' Desabilita a inversão das saídas de controle
            // Se '<> 0' Inverte as saídas de controle")
            Wstgt2Flags.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);

            // Habilita/desabilita o uso da saída Prog2 para as saídas de controle
            // Comentários de referência: ("Se '0' Controle normal em saídas de grupo de controle padrão
            // Se '<> 0' Saídas de controle passam a utilizar as saídas do grupo Prog2")
            Wstgt2Flags.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            // Pressão do Sistema
            // Comentários de referência: ("Se '0' Desabilita o uso do sinal de system pressure sensor
            // Se '1' Habilita o sinal de System Pressure em 0.0Vdc
            // Se '2' Habilita o sinal de System Pressure em 0.5Vdc
            // Se '3' Habilita o sinal de System Pressure em 5Vdc")
            BitArray SystemPressure2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            // Two-bit system pressure field in slots 10 and 11.
            Wstgt2Flags.Set(10, SystemPressure2[1]);
            Wstgt2Flags.Set(11, SystemPressure2[0]);


            // Modo da válvula
            // Comentários de referência: ("Se '0' Modo '2 Way Valve'
            // Se '1' Modo '3 Way Valve Nom'
            // Se '2' Modo '3 Way Valve Inv'
            // Se '3' Modo '4 Way Valve'")
            BitArray ValveType2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            // Two-bit valve type in slots 12 and 13.
            Wstgt2Flags.Set(12, ValveType2[1]);
            Wstgt2Flags.Set(13, ValveType2[0]);


            // Velocidade de resposta da válvula
            // Comentários de referência: ("Se '0' Valor refenciado ao modelo '4BAR TMap Valve'
            // Se '1' Valor refenciado ao modelo '01Bar Larini Valve'
            // Se '2' Valor refenciado a customizações do cliente")
            BitArray ValveSpeed2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            // Two-bit valve speed in slots 14 and 15.
            Wstgt2Flags.Set(14, ValveSpeed2[1]);
            Wstgt2Flags.Set(15, ValveSpeed2[0]);


            // Tipo de controle do boost
            // Comentários de referência: ("Se '0' Modo de controle 'PECC'
            // Se '1' Modo de controle 'PID'")
            Wstgt2Flags.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            // Habilita/desabilita o uso do controle de máximo de MAP
            // Comentários de referência: ("Se '0' Desabilita o controle de max MAP
            // Se '<> 0' Habilita o controle de Max MAP")
            Wstgt2Flags.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);

            // Habilita/desabilita o two step ao chegar no limite de controle de Max MAP
            // Comentários de referência: ("Se '0' Desabilita o Two Step em caso de atingir max MAP
            // Se '<> 0' Habilita o Two Step quando o limite de Max MAP for atingido")
            Wstgt2Flags.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // Reação do controlador de wastegate ao limite
            // Comentários de referência: ("Se '0' Limite instantaneo, controlador de saída irá cortar prontamente
            // Se '%X' Representa a quantidade de segundos do atraso utilizado para que a saída seja cortada até zero
            // Se '10' 100s Atraso máximo")
            BitArray ControlReaction2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            // Six-bit reaction value in slots 23 to 28. Value 10 sets slots 25 and 27.
            Wstgt2Flags.Set(23, ControlReaction2[5]);
            Wstgt2Flags.Set(24, ControlReaction2[4]);
            Wstgt2Flags.Set(25, ControlReaction2[3]);
            Wstgt2Flags.Set(26, ControlReaction2[2]);
            Wstgt2Flags.Set(27, ControlReaction2[1]);
            Wstgt2Flags.Set(28, ControlReaction2[0]);

            // Habilita/Desabilita o ALS
            // Comentários de referência: ("Se '0' Desabilita o ALS WSTGT max xx%
            // Se '<> 0' Habilita o ALS")
            Wstgt2Flags.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            // Four bytes, converted the same way as WstgtFlags.
            byte[] Wstgt2Flags_Bytes = BitMisc.FromReverseBitArray(Wstgt2Flags);
            buffer.Add(Wstgt2Flags_Bytes);

            #endregion
            return buffer;
        }

        /// <summary>
        /// Packs the third auxiliary-output flag block into 64 bits. Every slot from 0 to 63 is
        /// assigned.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            #region AuxOutFlags3

            BitArray AuxOutFlags3 = new BitArray(64, false);

            // Habilita/desabilita a inversão de saída do gerador de pulso de launch gear
            AuxOutFlags3.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);

            // Habilita/desabilita a inversão da saída do modulo de burnout
            AuxOutFlags3.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);

            // Habilita/desabilita  a inversão da entrada do burnout module
            AuxOutFlags3.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);

            // Habilita/desabilita o controle de ignição na função do controle de marchas
            AuxOutFlags3.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // Tipo de sensor do controle de marchas
            BitArray GearController_SensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            // Three-bit sensor type, most significant bit first. Value 6 (binary 110) sets slots 4
            // and 5.
            AuxOutFlags3.Set(4, GearController_SensorType[2]);
            AuxOutFlags3.Set(5, GearController_SensorType[1]);
            AuxOutFlags3.Set(6, GearController_SensorType[0]);

            // Habilita/desabilita a função de startup switch
            AuxOutFlags3.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);

            // Utiliza o botão externo
            AuxOutFlags3.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);

            // Utiliza o botão do dash
            AuxOutFlags3.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);

            // Inverte o sinal do botão externo
            AuxOutFlags3.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);

            // Inverte a saída startup switch
            AuxOutFlags3.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);

            // Habilita/desabilita a referência da temperatura para estabilidade do lambda dentro da faixa definida
            AuxOutFlags3.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);

            // Habilita/desabilita a referência do MAPmin para a saída gPWM (Fan controle)
            AuxOutFlags3.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);

            // Inverte a saída da variable speed com freqüência fixa
            AuxOutFlags3.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Modo do estágio do Wheelie
            BitArray Wheelie_CutStages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            // Two-bit mode that crosses the first byte boundary, sitting in slots 15 and 16.
            AuxOutFlags3.Set(15, Wheelie_CutStages_Mode[1]);
            AuxOutFlags3.Set(16, Wheelie_CutStages_Mode[0]);

            // Habilita/desabilita a saída da bomba de combustível
            AuxOutFlags3.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);

            // Inverte a saída da bombo de combustível
            AuxOutFlags3.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);

            // Habilita/desabilita a saída da bomba auxiliar
            AuxOutFlags3.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);

            // Inverte a saída da bomba auxiliar
            AuxOutFlags3.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);

            // Habilita/desabilita a saída baseada em rpm
            AuxOutFlags3.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);

            // Inverte a saída baseada em rpm
            AuxOutFlags3.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);

            // Habilita/desabilita as saídas do Eletro1
            AuxOutFlags3.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);

            // Habilita/desabilita as saídas do Eletro2
            AuxOutFlags3.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);

            // Habilita/desabilita as saídas do diferencial controlável
            AuxOutFlags3.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // Modo de trabalho dos botões do diferencial controlável
            BitArray DiffCtrl_BtnMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            // Two-bit button mode in slots 26 and 27.
            AuxOutFlags3.Set(26, DiffCtrl_BtnMode[1]);
            AuxOutFlags3.Set(27, DiffCtrl_BtnMode[0]);

            // Modo do Diff Ctrl do tipo H-Bridge
            BitArray DiffCtrl_HBridgeMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            // Two-bit H-bridge mode in slots 28 and 29.
            AuxOutFlags3.Set(28, DiffCtrl_HBridgeMode[1]);
            AuxOutFlags3.Set(29, DiffCtrl_HBridgeMode[0]);

            // Habilita/desabilita o uso da função line lock
            AuxOutFlags3.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);

            // Habilita/desabilita o uso do line lock durante o burnout
            AuxOutFlags3.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);

            // Habilita/desabilita o uso do line lock no nível de partida (2nd step)
            AuxOutFlags3.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);

            // Habilita/desabilita o uso do line lock no terceiro estágio de partida
            AuxOutFlags3.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);

            // Habilita/desabilita o uso de controle de pressão para line lock
            AuxOutFlags3.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // Seleciona o canal CAN que irá apagar o two step
            BitArray TwoStep_CANSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            // Two-bit CAN channel selector in slots 35 and 36. Only values 0 to 3 fit.
            AuxOutFlags3.Set(35, TwoStep_CANSource[1]);
            AuxOutFlags3.Set(36, TwoStep_CANSource[0]);

            // Habilita/desabilita o AC Control
            AuxOutFlags3.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);

            // Inverte a saída do AC control
            AuxOutFlags3.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);

            // Inverte a entrada dp three step
            AuxOutFlags3.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);

            // Inverte a entrada do pro nitro
            AuxOutFlags3.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);

            // Inverte a entrada dp nitro
            AuxOutFlags3.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);

            // Inverte a entrada da saída progressiva
            AuxOutFlags3.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);

            // Inverte a entrada do AC control
            AuxOutFlags3.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);

            // Habilita/desabilita a referência de throttle para iniciar o three step
            AuxOutFlags3.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);

            // Habilita/desabilita a função de throttle position para o limitador
            AuxOutFlags3.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Seleciona o modo de controle do three step changer
            BitArray ThreeStep_Changer_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            // The value is read from Adjust_Changer_Mode and written as two bits, most significant
            // bit first, in slots 46 and 47.
            AuxOutFlags3.Set(46, ThreeStep_Changer_Mode[1]);
            AuxOutFlags3.Set(47, ThreeStep_Changer_Mode[0]);

            // Inverte a entrada do Btn A (Selecionador de ajuste ativo com strips de três estágios)
            AuxOutFlags3.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);

            // Inverte a entrada do Btn 1 (Selecionador de ajuste ativo com strips de três estágios)
            AuxOutFlags3.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);

            // Inverte a entrada do Btn 2 (Selecionador de ajuste ativo com strips de três estágios)
            AuxOutFlags3.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);

            // Inverte a entrada do Btn 3 (Selecionador de ajuste ativo com strips de três estágios)
            AuxOutFlags3.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);

            // Inverte a entrada do Btn 4 (Selecionador de ajuste ativo com strips de três estágios)
            AuxOutFlags3.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);

            // Inverte a entrada do Btn 5 (Selecionador de ajuste ativo com strips de três estágios)
            AuxOutFlags3.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);

            // Habilita/desabilita o uso do Selecionador de ajuste ativo com strips de três estágios
            AuxOutFlags3.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            // Habilita/desabilita o uso do Pit Limiter
            AuxOutFlags3.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            // Seleciona o modo de controle do Pit Limiter
            BitArray PitLimit_SwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            // Two-bit pit limiter mode in slots 56 and 57.
            AuxOutFlags3.Set(56, PitLimit_SwitchMode[1]);
            AuxOutFlags3.Set(57, PitLimit_SwitchMode[0]);

            // Inverte o sinal da entrada do botão do pit
            AuxOutFlags3.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);

            // Habilita/desabilita o filtro digital do MAP
            AuxOutFlags3.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);

            // Inverte o sinal de saída da função time based
            AuxOutFlags3.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);

            // Habilita ou desabilita o timeout de durabilidadefunção launch gear
            AuxOutFlags3.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);

            // Habilita ou desabilita o staging adicional do transbreak
            AuxOutFlags3.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);

            // Inverte o sinal de saída do Eletro1
            AuxOutFlags3.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // Eight bytes, produced through the reversed-bit helper like AuxOutFlags2.
            byte[] AuxOutFlags3_Bytes = BitMisc.FromReverseBitArray(AuxOutFlags3);
            buffer.Add(AuxOutFlags3_Bytes);

            #endregion
            return buffer;
        }
    }
}
