using System;
using System.Collections;
using System.Linq;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Functions = FTManager_Bll.FTAdjust.Functions;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {

        private void Config_V3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                // ToShort gives a signed value from -32768 to 32767. A stored word above 32767
                // comes out negative. A raw word that is 40000 unsigned reads as -25536 here.
                Ajuste.Config.TCU_Torque_Max = Convert.ToDouble(buffer.ToShort(ref idx));// Torque Máximo do motor na saída da caixa Faixa: -32768-32767 Unidade: N*m Fator: 1 Offset: 0
                // The whole block is read through one cursor, idx, and every read moves it
                // forward. The order of the reads below is the byte layout of the block. Moving,
                // adding or dropping a single read shifts every field after it. The fixed
                // sub-block sizes passed to SubArrayFromRefIdx must match what the matching parser
                // consumes, or the fields that follow are read from the wrong bytes.
                AuxOutFlags8_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.ThreStep_RollStart_RPMRange = Convert.ToDouble(buffer.ToShort(ref idx));// RPM inicial para entrar no modo de partida rolando Faixa: 0-65535 Unidade: RPM Fator: 1 Offset: 0
                // Stored in milliseconds and scaled by 0.001 into seconds. A raw 350 becomes 0.35.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;  // Tempo mínimo entre trocas consecutivas de marcha de 1 para 2 Faixa: 0-65535 Unidade: ms Fator: 0.001 Offset: 0
                Ajuste.Config.AutoGearbox_Transbrake_GearSelect = Convert.ToDouble(buffer.ToShort(ref idx));// Marcha de saída quando entrar no estado de transbrake Faixa: 0-65535 Unidade:  Fator: 1 Offset: 0

                // This 248-byte slice is parsed by AutoGearBox_Timers_SetData with its own cursor
                // starting at zero. Each table row takes four 16-bit words, which is 8 bytes, so
                // the timer table's capacity times 8 must fit within 248 bytes.
                AutoGearBox_Timers_SetData(buffer.SubArrayFromRefIdx(ref idx, 248));

                // A raw 25 becomes 2.5 %. The negative and positive deltas are read in that order
                // from consecutive words.
                Ajuste.Config.ElecBlowOff_DeltaTPS_Neg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;  // Delta de TPS usado para atuar o blow off Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.ElecBlowOff_DeltaTPS_Pos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Delta de TPS usado para atuar o blow off Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0
                // A raw 1500 becomes 1.5 bar. The value is read signed, so stored words above
                // 32767 become negative bar values.
                Ajuste.Config.ElecBlowOff_MAP_ToAct = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;  // Delta de MAP usado para atuar o blow off Faixa: 0-65535 Unidade: Bar Fator: 0.001 Offset: 0
                Ajuste.Config.ElecBlowOff_Tmr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Tempo que o blow off vai ficar aberto Faixa: 0-65535 Unidade: s Fator: 0.001 Offset: 0

                Ajuste.Config.DialBoard_Blue = Convert.ToDouble(buffer.ToShort(ref idx));// Luz azul da led strip do dial board Faixa: 0-65535 Unidade: bit Fator: 1 Offset: 0
                Ajuste.Config.DialBoard_Red = Convert.ToDouble(buffer.ToShort(ref idx));// Luz vermelha da led strip do dial board Faixa: 0-65535 Unidade: bit Fator: 1 Offset: 0
                Ajuste.Config.DialBoard_Green = Convert.ToDouble(buffer.ToShort(ref idx));// Luz verde da led strip do dial board Faixa: 0-65535 Unidade: bit Fator: 1 Offset: 0
                Ajuste.Config.DialBoard_BackColor_Blue = Convert.ToDouble(buffer.ToShort(ref idx));// Luz azul do backlight do dial board Faixa: 0-65535 Unidade: bit Fator: 1 Offset: 0
                Ajuste.Config.DialBoard_BackColor_Red = Convert.ToDouble(buffer.ToShort(ref idx));// Luz vermelha do backlight do dial board Faixa: 0-65535 Unidade: bit Fator: 1 Offset: 0
                Ajuste.Config.DialBoard_BackColor_Green = Convert.ToDouble(buffer.ToShort(ref idx));// Luz verde do backlight do dial board Faixa: 0-65535 Unidade: bit Fator: 1 Offset: 0
                Ajuste.Config.GCM_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Força de histerese na embreagem para frente Faixa: 0-65535 Unidade: cola Fator: 0.001 Offset: 0
                Ajuste.Config.GCM_Stgage_Force_backward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Força de histerese na embreagem pra trás Faixa: 0-65535 Unidade: cola Fator: 0.001 Offset: 0
                Ajuste.Config.GCM_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));// Fator de conversão para transformar o sinal do medidor de força da embreagem em um valor de força em cola Faixa: 0-65535 Unidade: cola / volts Fator: 1 Offset: 0

                // A raw 250 becomes 2.5 s after the 0.01 factor.
                Ajuste.Config.MainRelay_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Tempo em que o sinal de controle do main relay fica ativo após desligar a ignição Faixa: 0-65535 Unidade: s Fator: 0.01 Offset: 0
                Ajuste.Config.WMI_Tps_Out_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor do tps para desativar o WMI Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.WMI_Tps_Out_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor do tps para desativar o WMI Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.WMI_Tps_Min_Out = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de tps mínimo para desativar o sinal de controle da bomba de injeção de água Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.WMI_Pump_Freq_PWM = Convert.ToDouble(buffer.ToShort(ref idx));// Sinal PWM da saída de controle da pump de injeção de água Faixa: 0-65535 Unidade: % Fator: 1 Offset: 0
                Ajuste.Config.WMI_2Step_PWM = Convert.ToDouble(buffer.ToShort(ref idx));// Sinal PWM de controle do solenoide de 2 step Faixa: 0-65535 Unidade: % Fator: 1 Offset: 0
                Ajuste.Config.WMI_2Step_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de enriquecimento da mistura do motor quando o segundo estágio do 2 step está ativo Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.WMI_2Step_Retard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de atraso da ignição do motor quando o segundo estágio do 2 step está ativo Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.WMI_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));// Valor de rpm mínimo para ativar o wmi Faixa: 0-65535 Unidade: RPM Fator: 1 Offset: 0
                Ajuste.Config.WMI_RPM_Max = Convert.ToDouble(buffer.ToShort(ref idx));// Valor de rpm máxima para ativar o wmi Faixa: 0-65535 Unidade: RPM Fator: 1 Offset: 0
                // Ramp and delay times from here to WMI_Ign_OFF_Delay all use a factor of 0.01 s.
                // A raw 150 becomes 1.5 s.
                Ajuste.Config.WMI_Return_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Tempo da rampa de retorno da bomba de injeção de água Faixa: 0-65535 Unidade: s Fator: 0.01 Offset: 0
                Ajuste.Config.WMI_Return_Ramp_Pwm = Convert.ToDouble(buffer.ToShort(ref idx));// Valor de PWM da rampa de retorno da bomba de injeção de água Faixa: 0-65535 Unidade: % Fator: 1 Offset: 0
                Ajuste.Config.WMI_Inj_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Tempo de retardo no desligamento da injeção no segundo estágio do 2 step Faixa: 0-65535 Unidade: s Fator: 0.01 Offset: 0
                Ajuste.Config.WMI_Inj_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Tempo da rampa de desligamento da injeção no segundo estágio do 2 step Faixa: 0-65535 Unidade: s Fator: 0.01 Offset: 0
                Ajuste.Config.WMI_Inj_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Tempo de retardo da atuação do segundo estágio do 2 step da injeção Faixa: 0-65535 Unidade: s Fator: 0.01 Offset: 0
                Ajuste.Config.WMI_Ign_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Tempo da rampa de desligamento da segunda est o 2 step Faixa: 0-65535 Unidade: s Fator: 0.01 Offset: 0
                Ajuste.Config.WMI_Ign_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Tempo de retardo da atuação do segundo estágio do 2 step Faixa: 0-65535 Unidade: s Fator: 0.01 Offset: 0
                Ajuste.Config.WMI_Ign_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Tempo de retardo do desligamento do segunda estágio do 2 step Faixa: 0-65535 Unidade: s Fator: 0.01 Offset: 0
                // The temperature limits use a factor of 0.1 with no offset. A raw 600 becomes
                // 60.0 °C, and signed reads allow values below zero.
                Ajuste.Config.WMI_EngineTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de temperatura minima do motor para permitir acionar do WMI Faixa: 0-65535 Unidade: °C Fator: 0.1 Offset: 0
                Ajuste.Config.WMI_AirTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de temperatura minima do ar para permitir acionar do WMI Faixa: 0-65535 Unidade: °C Fator: 0.1 Offset: 0
                Ajuste.Config.WMI_EgtTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de temperatura minima da egt para permitir acionar do WMI Faixa: 0-65535 Unidade: °C Fator: 0.1 Offset: 0
                Ajuste.Config.GCM_TPS_Min_AtmUpshift = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de TPS mínimo para forçar uma subida de marcha caso o AFR esteja no limite de seguranca Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de TPS mínimo para forçar uma subida de marcha caso o AFR esteja no limite de seguranca Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref idx));// Valor de RPM mínimo para forçar uma subida de marcha caso o AFR esteja no limite de seguranca Faixa: 0-65535 Unidade: RPM Fator: 1 Offset: 0
                Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift = Convert.ToDouble(buffer.ToShort(ref idx));// Valor de RPM mínimo para forçar uma descida de marcha caso o AFR esteja no limite de seguranca Faixa: 0-65535 Unidade: RPM Fator: 1 Offset: 0

                // The close-ramp table and its header are stored back to back. The table takes 144
                // bytes, and its header words follow straight after on the main cursor. The
                // header's length comes from the Blip_EtcCloseHeader array, so resizing that array
                // changes how many bytes are read here and moves every later field.
                Blip_EtcClose_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 144));

                for (int i = 0; i < Ajuste.Config.Blip_EtcCloseHeader.Length; i++)
                {
                    // Header words are read unsigned, so they give 0 to 65535 before scaling. A
                    // raw 1000 becomes 100.0 % here.
                    Ajuste.Config.Blip_EtcCloseHeader[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.1; // Valor de TPS para fechar a borboleta de aceleração.
                }

                Blip_EtcOpen_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 144));

                // The open-ramp header uses factor 1, unlike the close-ramp header's factor of
                // 0.1. A raw 100 is stored here as 100, not as 10.0.
                for (int i = 0; i < Ajuste.Config.Blip_EtcOpenHeader.Length; i++)
                {
                    // The count of words read comes from the length of Blip_EtcOpenHeader, not
                    // from a fixed size.
                    Ajuste.Config.Blip_EtcOpenHeader[i] = Convert.ToDouble(buffer.ToUShort(ref idx));// Valor de TPS de controle de aceleração Faixa: 0-65535 Unidade: % Fator: 1 Offset: 0
                }
                // This is the first field after the two blip headers. Its position depends on both
                // header array lengths.
                Ajuste.Config.FuelDiffPressureReference = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Pressão de combustível recomendada pelo fabricante Faixa: -32768-32767 Unidade: Bar Fator: 0.001 Offset: 0
                Ajuste.Config.TCU_GCM_Cut_Trg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Delta RPM por tempo na troca de marcha Faixa: -32768-32767 Unidade: RPM/S Fator: 0.1 Offset: 0
                Ajuste.Config.EGate_Overload_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// PWM de controle do E-Gate quando for detectado sobrecarga Faixa: -32768-32767 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.EGate_Overload_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Tempo que o E-Gate permanece abrindo quando for detectado sobrecarga Faixa: -32768-32767 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.EGate_Max_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// PWM máximo para abertura do E-Gate Faixa: -32768-32767 Unidade: % Fator: 0.1 Offset: 0

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds the gearbox timer table from its own slice, one row per index from 0 to
        /// TABLECAPACITY minus 1. Row 0 is scaled differently from every other row. A raw 500
        /// becomes 50.0 in row 0 but 0.5 in rows 1 and up.
        /// </summary>
        private void AutoGearBox_Timers_SetData(ByteArray buffer)
        {
            int idx = 0;

            // The table is emptied first so each load starts with no rows and the keys restart at
            // 0. The Add calls below then give exactly TABLECAPACITY entries, with no rows left
            // over from an earlier load.
            Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Clear();

            for (int i = 0; i < Functions.AutoGearBox_Timer_Table.TABLECAPACITY; i++)
            {
                Functions.AutoGearBox_Timer_TableItem item = new Functions.AutoGearBox_Timer_TableItem();

                // Row 0 uses a factor of 0.1. The code reads it as the TPS breakpoint row, while
                // the rows below it use a factor of 0.001. Changing which row gets which factor
                // changes every value read from the table.
                if (i == 0)
                {
                    // The reads are unsigned, so the row 0 values range from 0 to 6553.5 after
                    // scaling.
                    item.TPS_1 = buffer.ToUShort(ref idx) * 0.1;
                    item.TPS_2 = buffer.ToUShort(ref idx) * 0.1;
                    item.TPS_3 = buffer.ToUShort(ref idx) * 0.1;
                    item.TPS_4 = buffer.ToUShort(ref idx) * 0.1;
                }
                else
                {
                    // Rows after the first range from 0 to 65.535 after the 0.001 factor.
                    item.TPS_1 = buffer.ToUShort(ref idx) * 0.001;
                    item.TPS_2 = buffer.ToUShort(ref idx) * 0.001;
                    item.TPS_3 = buffer.ToUShort(ref idx) * 0.001;
                    item.TPS_4 = buffer.ToUShort(ref idx) * 0.001;
                }
                

                // The row index is the key, so the keys run from 0 to TABLECAPACITY minus 1 in
                // order.
                Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Add(i, item);

            }
        }


        /// <summary>
        /// Each row holds four time/TPS pairs, which is eight 16-bit words or 16 bytes. The
        /// 144-byte slice therefore holds 9 rows, and TABLECAPACITY times 16 must not exceed 144.
        /// Times use a factor of 0.001 and TPS values use 0.1, so raw 250 and 800 give 0.25 s and
        /// 80.0 %.
        /// </summary>
        private void Blip_EtcClose_Table_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.Config.Blip_EtcClose_Table.Tbl.Clear();

            for (int i = 0; i < Functions.Blip_EtcClose_Table.TABLECAPACITY; i++)
            {
                Functions.Blip_EtcClose_TableItem item = new Functions.Blip_EtcClose_TableItem();

                item.TIME_1 = buffer.ToUShort(ref idx) * 0.001;// Primeiro ponto com o tempo necessário para fazer a rampa de fechamento da borboleta Faixa: 0-65535 Unidade: s Fator: 0.001 Offset: 0
                item.TPS_1 = buffer.ToUShort(ref idx) * 0.1; // Primeiro ponto com o valor de tps para fazer a rampa de fechamento da borboleta Faixa: 0-65535 Unidade: % Fator: 0.1 Offset:                 
                item.TIME_2 = buffer.ToUShort(ref idx) * 0.001;// Segundo ponto com o tempo necessário para fazer a rampa de fechamento da borboleta Faixa: 0-65535 Unidade: s Fator: 0.001 Offset: 0
                item.TPS_2 = buffer.ToUShort(ref idx) * 0.1;// Segundo ponto com o valor de tps para fazer a rampa de fechamento da borboleta Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 
                item.TIME_3 = buffer.ToUShort(ref idx) * 0.001;// Terceiro ponto com o tempo necessário para fazer a rampa de fechamento da borboleta Faixa: 0-65535 Unidade: s Fator: 0.001 Offset: 0
                item.TPS_3 = buffer.ToUShort(ref idx) * 0.1;// Terceiro ponto com o valor de tps para fazer a rampa de fechamento da borboleta Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 
                item.TIME_4 = buffer.ToUShort(ref idx) * 0.001;// Quarto ponto com o tempo necessário para fazer a rampa de fechamento da borboleta Faixa: 0-65535 Unidade: s Fator: 0.001 Offset: 0
                item.TPS_4 = buffer.ToUShort(ref idx) * 0.1;// Quarto ponto com o valor de tps para fazer a rampa de fechamento da borboleta Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0

                Ajuste.Config.Blip_EtcClose_Table.Tbl.Add(i, item);

            }
        }

        /// <summary>
        /// This has the same layout and scaling as the close-ramp table: 16 bytes per row, time at
        /// 0.001 and TPS at 0.1, all read unsigned.
        /// </summary>
        private void Blip_EtcOpen_Table_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.Config.Blip_EtcOpen_Table.Tbl.Clear();

            for (int i = 0; i < Functions.Blip_EtcOpen_Table.TABLECAPACITY; i++)
            {
                Functions.Blip_EtcOpen_TableItem item = new Functions.Blip_EtcOpen_TableItem();

                item.TIME_1 = buffer.ToUShort(ref idx) * 0.001;// Primeiro ponto com o tempo necessário para fazer a rampa de abertura da borboleta Faixa: 0-65535 Unidade: s Fator: 0.001 Offset: 0
                item.TPS_1 = buffer.ToUShort(ref idx) * 0.1; // Primeiro ponto com o valor de tps para fazer a rampa de abertura da borboleta Faixa: 0-65535 Unidade: % Fator: 0.1 Offset:                 
                item.TIME_2 = buffer.ToUShort(ref idx) * 0.001;// Segundo ponto com o tempo necessário para fazer a rampa de abertura da borboleta Faixa: 0-65535 Unidade: s Fator: 0.001 Offset: 
                item.TPS_2 = buffer.ToUShort(ref idx) * 0.1;// Segundo ponto com o valor de tps para fazer a rampa de abertura da borboleta Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 
                item.TIME_3 = buffer.ToUShort(ref idx) * 0.001;// Terceiro ponto com o tempo necessário para fazer a rampa de abertura da borboleta Faixa: 0-65535 Unidade: s Fator: 0.001 Offset: 0
                item.TPS_3 = buffer.ToUShort(ref idx) * 0.1;// Terceiro ponto com o valor de tps para fazer a rampa de abertura da borboleta Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 
                item.TIME_4 = buffer.ToUShort(ref idx) * 0.001;// Quarto ponto com o valor de tempo para fazer a rampa de abertura da borboleta Faixa: 0-65535 Unidade: s Fator: 0.001 Offset: 0
                item.TPS_4 = buffer.ToUShort(ref idx) * 0.1;// Quarto ponto com o valor de tps para fazer a rampa de abertura da borboleta Faixa: 0-65535 Unidade: % Fator: 0.1 Offset: 0

                Ajuste.Config.Blip_EtcOpen_Table.Tbl.Add(i, item);

            }
        }

        /// <summary>
        /// Parses the electric-drive block with its own cursor starting at zero. As in
        /// Config_V3_SetData, the order of reads is the byte layout. Each flag parser gets a slice
        /// of exactly the size it checks: a 4-byte slice gives 32 bits and a 2-byte slice gives 16.
        /// </summary>
        private void Config_EV_SetData (ByteArray buffer)
        {
            try
            {
                int idx = 0;

                Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref idx));// Corrente máxima permitida pelo inversor Faixa: -32768-32767 Unidade: Amp Fator: 1 Offset: 0
                Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref idx));// Corrente nominal do motor elétrico Faixa: -32768-32767 Unidade: Amp Fator: 1 Offset: 0
                Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Escorregamento máximo da regeneração do freio motor Faixa: -32768-32767 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref idx));// Velocidade que o efeito de freio motor regenerativo é totalmente utilizado Faixa: -32768-32767 Unidade: km/h Fator: 1 Offset: 0
                // UTVMaps_SetData requires at least 32 bits, so this slice must stay 4 bytes. A
                // smaller slice makes it throw InvalidOperationException.
                UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Tempo para ler valor do pedal e detectar avançar para o segundo estado Faixa: -32768-32767 Unidade: s Fator: 0.1 Offset: 0
                Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de pressão necessária para detectar a embreagem pressionada Faixa: -32768-32767 Unidade: bar Fator: 0.1 Offset: 
                Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref idx));// Nível de bateria mínimo para tracionar Faixa: -32768-32767 Unidade: % Fator: 1 Offset: 0
                Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref idx));// Nível de bateria máximo para regen Faixa: -32768-32767 Unidade: % Fator: Offset: 0
                Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref idx));// Modelo do inversor, 1=SIW3, 2=Rexroth, 3= Sinamics do SIW06, 4= SIW 06, 5=SIW3 Torque Control Mode, 6=SIW02, 7=Zeva, 8=SIW6 Generic, 9=SIW06 ControlByteCfg Faixa: -32768-32767 Unidade: Fator: 1 Offset: 0
                Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref idx));// Modelo do BMS a ser usado, 1=Calb, 2=APA Faixa: -32768-32767 Unidade: Fator: 1 Offset: 0
                Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref idx));// Torque máximo+ Faixa: -32768-32767 Unidade: Nm Fator: 1 Offset: 0
                Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref idx));// Torque máximo - Faixa: -32768-32767 Unidade: Nm Fator: 1 Offset: 0
                // Two bytes give the 16 bits that EV_DCDCForceStates_SetData checks for. Only the
                // first five of those bits are used.
                EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref idx));// Tensão mínima que o DC/DC converter aceita Faixa: -32768-32767 Unidade: V Fator: 1 Offset: 0
                Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref idx));// Tensão máxima que o DC/DC converter aceita Faixa: -32768-32767 Unidade: V Fator: 1 Offset: 0
                Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref idx));// Tensão em que o conversor irá desligar a saída Faixa: -32768-32767 Unidade: % Fator: 1 Offset: 0
                // A 4-byte slice is needed because WaterPumpFlags_SetData checks for 32 bits, even
                // though it uses only four of them.
                WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref idx));// Temperatura mínima da bomba de arrefecimento do inversor Faixa: -32768-32767 Unidade: °C Fator: 1 Offset: 0
                Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref idx));// Temperatura máxima da bomba de arrefecimento do inversor Faixa: -32768-32767 Unidade: °C Fator: 1 Offset: 0
                // A 4-byte slice is needed because EV_ScreenCfg_SetData checks for 32 bits.
                EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.EV_MovingAverageSampleQty = Convert.ToDouble(buffer.ToShort(ref idx));// Quantidade de amostras usadas no cálculo da média móvel para pegar o pico máximo e mínimo da rotação do motor Faixa: -32768-32767 Unidade: amostras Fator: 1 Offset: 0
                Ajuste.Config.EV_MovingAverageSampleTimeMs = Convert.ToDouble(buffer.ToShort(ref idx));// Tempo usado entre amostras no cálculo da média móvel para pegar o pico mínimo e máximo da rotação do motor Faixa: -32768-32767 Unidade: ms Fator: 1 Offset: 0
                Ajuste.Config.EV_CreepingTorqueLimit = Convert.ToDouble(buffer.ToShort(ref idx));// Torque limite usado no modo creeping Faixa: -32768-32767 Unidade: Nm Fator: 1 Offset: 0
                Ajuste.Config.EV_CreepingSpeedTarget = Convert.ToDouble(buffer.ToShort(ref idx));// Velocidade alvo usada no controle PID em modo creeping Faixa: -32768-32767 Unidade: km/h Fator: 1 Offset: 0
                Ajuste.Config.EV_CreepingRPMTarget = Convert.ToDouble(buffer.ToShort(ref idx));// Rotação alvo do motor para ser usado no controle PID em modo creeping Faixa: -32768-32767 Unidade: 1/min Fator: 1 Offset: 0
                EV_Creeping_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Flags modo creeping

                Ajuste.Config.EV_CreepingPID_Proportional = Convert.ToDouble(buffer.ToShort(ref idx));// Valor proporcional de controle do PID usado em modo creeping Faixa: -32768-32767 Unidade: Fator: 1 Offset: 0
                Ajuste.Config.EV_CreepingPID_Integral = Convert.ToDouble(buffer.ToShort(ref idx));// Valor integral de controle do PID usado em modo creeping Faixa: -32768-32767 Unidade: Fator: 1 Offset: 0
                Ajuste.Config.EV_CreepingPID_Derivative = Convert.ToDouble(buffer.ToShort(ref idx));// Valor derivativo de controle do PID usado em modo creeping Faixa: -32768-32767 Unidade: Fator: 1 Offset: 0
                EV_Reverse_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.EV_ReverseTorqueLimit = Convert.ToDouble(buffer.ToShort(ref idx));// Torque limite usado no modo ré Faixa: -32768-32767 Unidade: Nm Fator: 1 Offset: 0
                Ajuste.Config.EV_ReverseSpeedTarget = Convert.ToDouble(buffer.ToShort(ref idx));// Velocidade alvo usada no controle PID em modo ré Faixa: -32768-32767 Unidade: km/h Fator: 1 Offset: 0
                Ajuste.Config.EV_ReverseRPMTarget = Convert.ToDouble(buffer.ToShort(ref idx));// Rotação usada no controle PID em modo ré Faixa: -32768-32767 Unidade: 1/min Fator: 1 Offset: 0
                Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange = Convert.ToDouble(buffer.ToShort(ref idx));// Velocidade a qual o veículo deve estar para se poder engatar ré Faixa: -32768-32767 Unidade: km/h Fator: 1 Offset: 0
                Ajuste.Config.EV_ReversePID_Proportional = Convert.ToDouble(buffer.ToShort(ref idx));// Valor proporcional de controle do PID usado em modo ré Faixa: -32768-32767 Unidade: Fator: 1 Offset: 0
                Ajuste.Config.EV_ReversePID_Integral = Convert.ToDouble(buffer.ToShort(ref idx));// Valor integral de controle do PID usado em modo ré Faixa: -32768-32767 Unidade: Fator: 1 Offset: 0
                Ajuste.Config.EV_ReversePID_Derivative = Convert.ToDouble(buffer.ToShort(ref idx));// Valor derivativo de controle do PID usado em modo ré Faixa: -32768-32767 Unidade: Fator: 1 Offset: 0
                ServoBrakeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Limite inferior da faixa de pressão do servo freio Faixa: -32768-32767 Unidade: Bar Fator: 0.001 Offset: 0
                Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Limite superior da faixa de pressão do servo freio Faixa: -32768-32767 Unidade: Bar Fator: 0.001 Offset: 0
                Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref idx));// Tempo que o servo freio fica atuado após o pedal ser liberado Faixa: -32768-32767 Unidade: s Fator: 1 Offset: 0
                BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                // A factor of 0.1 turns raw -150 into -15.0 Nm. The read is signed, so negative
                // regenerative torque is kept.
                Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de torque regenerativo negativo a partir do qual o break light é acionado Faixa: -32768-32767 Unidade: Nm Fator: 0.1 Offset: 0
                Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de torque regenerativo negativo abaixo do qual o break light é desacionado Faixa: -32768-32767 Unidade: Nm Fator: 0.1 Offset: 0
                TailLightFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref idx));// Tempo para a rampa de aumento do torque no modo creeping Faixa: -32768-32767 Unidade: ms Fator: 1 Offset: 0
                Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref idx));// Modelo do carregador de bateria, 1=Eletrica, 2=Energia Verde Faixa: -32768-32767 Unidade: Fator: 1 Offset: 0
                Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref idx));// Limitação em modo fixo da corrente descarregada em Amperes Faixa: -32768-32767 Unidade: Amp Fator: 1 Offset: 0
                Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref idx));// Limitação em modo fixo da corrente carregada em Amperes Faixa: -32768-32767 Unidade: Amp Fator: 1 Offset: 0
                Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref idx));// Tempo na entrada do estado de precarga Faixa: -32768-32767 Unidade: s Fator: 1 Offset: 0
                Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref idx));// Percentual de torque por pwm na saída de frequência Faixa: -32768-32767 Unidade: % Fator: 1 Offset: 0
                EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref idx));// Potência máxima do powertrain Faixa: -32768-32767 Unidade: kW Fator: 1 Offset: 0
                // A raw 452 becomes 45.2 kWh.
                Ajuste.Config.EV_BatteryEnergy_kWh = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Energia da bateria em kWh Faixa: -32768-32767 Unidade: kWh Fator: 0.1 Offset: 0
                // The sizes of the three alert slices come from the flag types themselves, so the
                // cursor advance always follows their SIZE_BYTES. Changing any of those sizes
                // moves every field read after it.
                EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref idx, Alertas.EV_AlertEnabledFlagsType.SIZE_BYTES));
                EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref idx, Alertas.EV_AlertActionsFlagsType.SIZE_BYTES));
                EV_AlertOutputEnable_SetData(buffer.SubArrayFromRefIdx(ref idx, Alertas.EV_AlertOutputEnableFlagsType.SIZE_BYTES));
                // This is the first field after the alert slices, so its offset depends on all
                // three alert sizes.
                Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref idx));// Ativação de torque negativo (regen) por ativação de pedal de freio acima da velocidade programada Faixa: -32768-32767 Unidade: kmh Fator: 1 Offset: 0
                Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de TPS mínimo para permitir torque. Faixa: -32768-32767 Unidade: % Fator: 0.1 Offset: 0
                Ajuste.Config.EV_DCDC_DCL_Min = Convert.ToDouble(buffer.ToShort(ref idx));// Corrente mínina do DCDC Faixa: -32768-32767 Unidade: Fator: Offset: 0
                // The battery voltages use a factor of 0.1. A raw 3600 becomes 360.0 V.
                Ajuste.Config.EV_BatteryMinVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Tensão mínima da bateria Faixa: -32768-32767 Unidade: V Fator: 0.1 Offset: 0
                Ajuste.Config.EV_BatteryMaxVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Tensão máxima da bateria Faixa: -32768-32767 Unidade: V Fator: 0.1 Offset: 0
                Ajuste.Config.EV_BatteryNomVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Tensão de operação nominal da bateria Faixa: -32768-32767 Unidade: V Fator: 0.1 Offset: 0
                // The servo brake pressures use a factor of 0.001. A raw 2500 becomes 2.5 bar.
                Ajuste.Config.EV_ServobrakeSafeWorkPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Valor de pressão de trabalho do servofreio Faixa: -32768-32767 Unidade: Bar Fator: 0.001 Offset: 0
                Ajuste.Config.EV_BrakeBoostHiPressAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Valor de alerta de pressão mínima do servofreio pra o controle Faixa: -32768-32767 Unidade: Bar Fator: 0.001 Offset: 0
                Ajuste.Config.EV_BrakeBoostPressDeltaAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Valor da diferença entre pressões do servofreio Faixa: -32768-32767 Unidade: Bar Fator: 0.001 Offset: 0
                Ajuste.Config.EV_BrakeBoostTimeDeltaAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Tempo usado para cálculo do delta de pressão mínima do sistema que aciona o serovfreio Faixa: -32768-32767 Unidade: S Fator: 0.1 Offset: 0
                Ajuste.Config.EV_HV_Batt_OCV_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de tensão nominal operando como gerador Faixa: -32768-32767 Unidade: V Fator: 0.1 Offset: 0
                Ajuste.Config.EV_HV_Batt_OCV_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;// Valor de tensão mínima para operar como gerador Faixa: -32768-32767 Unidade: V Fator: 0.1 Offset: 0
                // The capacities use a factor of 0.01. A raw 12000 becomes 120.0 Ah. Signed reads
                // cap the value at 327.67 Ah.
                Ajuste.Config.EV_HV_Batt_Capacity = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Capacidade máxima de descarga Faixa: -32768-32767 Unidade: Ah Fator: 0.01 Offset: 
                Ajuste.Config.EV_HV_Batt_ChargeCapacity = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;// Capacidade máxima de carga Faixa: -32768-32767 Unidade: Ah Fator: 0.01 Offset: 0
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Maps bits 0 to 19 of a 4-byte slice to the torque and regen map enables. Bits 20 to 31
        /// are read but not used. Bit order follows BitMisc.ToReverseBitArray, so index 0 is
        /// whichever bit that helper puts first.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
           BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any bit is used. A short slice throws instead of leaving some
            // of the flags updated.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = bits[0];// Habilitador do mapa do torque por Posição do Pedal Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Torque_RPM_En = bits[1];// Habilitador do mapa do torque por RPM Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Torque_Speed_En = bits[2];// Habilitador do mapa do torque por Velocidade Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = bits[3];//; Habilitador do mapa do torque por Tensão em Circuito Aberto Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = bits[4]; //; Habilitador do mapa do torque por SOC da Bateria Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = bits[5];//; Habilitador do mapa do torque por Tensão em Circuito Aberto de uma célula Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = bits[6];//; Habilitador do mapa do torque por Temperatura da Bateria Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = bits[7];// Habilitador do mapa do torque por Temperatura do Inversor Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = bits[8];//; Habilitador do mapa do torque por Temperatura do Motor Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = bits[9];//; Habilitador do mapa de frenagem regenerativa por Posição do Pedal Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_RPM_En = bits[10];//; Habilitador do mapa de frenagem regenerativa por RPM Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_Speed_En = bits[11];//; Habilitador do mapa de frenagem regenerativa por Velocidade Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = bits[12];//; Habilitador do mapa de frenagem regenerativa por Tensão em Circuito Aberto Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = bits[13];//; Habilitador do mapa de frenagem regenerativa por SOC da Bateria Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = bits[14];//; Habilitador do mapa de frenagem regenerativa por Tensão em Circuito Aberto de uma célula Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = bits[15];//; Habilitador do mapa de frenagem regenerativa por Temperatura da Bateria Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = bits[16];//; Habilitador do mapa de frenagem regenerativa por Temperatura do Inversor Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = bits[17];//; Habilitador do mapa de frenagem regenerativa por Temperatura do Motor Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = bits[18];//; Habilitador do mapa de frenagem regenerativa por Pressão Dinâmica Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = bits[19];//; Habilitador do padrão de mapeamento diferenciado para o regen do torque Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }

        /// <summary>
        /// Only bits 0 to 4 of the 16 are used, and the rest are ignored.
        /// </summary>
        private void EV_DCDCForceStates_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The size checks in these flag parsers compare the bit count, which is the byte count
            // times 8.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = bits[0];//; Ligar o DC/DC no estado de carregamento Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = bits[1];//; Ligar o DC/DC no estado de ready Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = bits[2];//; Habilita DC/DC converter, 0= Modo automático, 1= Modo manual Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock = bits[3];//; Bloqueio de descarga do DCDC em potências menores que 5kW Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady = bits[4];//; Controlar o DC/DC no estado de ready Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }
        private void WaterPumpFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = bits[0];//; Bomba de arrefecimento considera temp. do Inversor Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = bits[1];//; Bomba de arrefecimento considera temp. do Motor Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = bits[2];//; Bomba de arrefecimento considera temp. do Pack da Bateria Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter = bits[3];//; Ligar a bomba de arrefecimento do Inversor em qualquer estado Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }
        private void EV_ScreenCfg_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = bits[0];//; Habilitar mensagens na tela no estado Idle Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = bits[1];//; Habilitar mensagens na tela no estado Ready Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = bits[2];//; Habilitar mensagens na tela no estado Charging Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = bits[3];//; Habilitar mensagens na tela no estado Interlock Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }
        /// <summary>
        /// Only bits 0 to 2 are used. Bit 1 selects the PID reference: 0 for speed, 1 for rotation.
        /// </summary>
        private void EV_Creeping_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = bits[0]; //; Habilitar o modo creeping Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = bits[1];//; Referência usada pelo PID em modo creeping, 0=speed, 1=rotação Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = bits[2];//; Habilitar rampa no início do modo creeping Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }
        /// <summary>
        /// Only bits 0 to 2 are used. Bit 1 selects the reverse-mode PID reference in the same way
        /// as creeping mode.
        /// </summary>
        private void EV_Reverse_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = bits[0];//; Habilita o modo de controle químico da ré Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = bits[1];//; Referência usada pelo PID em modo ré, 0=speed, 1=rotação Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = bits[2];//; Habilitar o valor de velocidade para permitir uma mudança de sentido do engate de marcha Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }
        /// <summary>
        /// Only bits 0 and 1 of the 16 are used.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType = bits[0];//; Tipo do sinal de entrada do sensor de pressão do servo freio (0 = Linear, 1 = Digital Faixa: 0-1 Unidade: ENH Fator: Offset: 0
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = bits[1];//; Colocar o servo freio preso quando o pedal for pressionado Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }
        /// <summary>
        /// Only bits 0 and 1 of the 16 are used.
        /// </summary>
        private void BreakLightFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = bits[0]; //; Sinal de freio ativo com base no sinal de freio, Igual OFF Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = bits[1];//; Sinal de freio ativo com base no torque regenerativo Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }
        /// <summary>
        /// Only bit 0 of the 16 is used.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_TailLightFlags.TailLightControl = bits[0];//; Controla o acionamento da lanterna traseira p/ indicar o modo reverso Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }
        /// <summary>
        /// Only bits 0 to 7 of the 16 are used. Bit 5 chooses between the normal programming screen
        /// and the dash BT button for charge-off.
        /// </summary>
        private void EV_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_Flags.EV_PowerShift_Enable = bits[0];//; Controle de ativação ou desativação do hard limiter durante trocas de marcha com o intuito de reduzir os trancos durante a troca de marcha. Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_Flags.EV_CalcMetrics = bits[1];
            Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = bits[2]; //; Habilitar o modo de controle de torque tipo CVW500 Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = bits[3]; //; Habilitar a inversão do sinal de torque para negativo Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En = bits[4]; //; Ativar a leitura de mensagens que serão de utilidade para o Estellantis E-CMP no tratamento da falha R-Check Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En = bits[5]; //; 0= Desligamento de carregamento através da tela de programação normal, 1= Desligamento de carregamento através do botão do dash BT Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_En = bits[6]; //; Habilitar o input de desligamento de carregamento Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv = bits[7]; //; Inversão de lógica no input de desligamento de carregamento Faixa: 0-1 Unidade: ENH Fator: 1 Offset: 0
        }


    }
}
