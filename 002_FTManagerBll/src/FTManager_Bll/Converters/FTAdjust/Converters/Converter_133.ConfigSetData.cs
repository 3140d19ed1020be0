using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_133 : IConverter
    {
        /// <summary>
        /// Decodes the configuration block into Ajuste.Config in one pass. The single cursor n
        /// advances with every read, so each field's position depends on everything read before it.
        /// Inserting, removing or resizing any read shifts every later field. Ajuste must be set
        /// before this is called.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            try
            {
                // n is the shared byte cursor. injBankADivisor/injBankBDivisor are decimal factors, and
                // injBankAFlow/injBankBFlow hold raw bank flows until the factors are known.
                int n = 0; double injBankADivisor, injBankBDivisor, injBankAFlow, injBankBFlow;

                // Flag groups are handed their own sub-array of a fixed length. The length passed
                // here is what moves the cursor, whatever the flag decoder actually reads.
                this.EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 8));          // [00-07] Engine Flags
                this.InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref n, 96 * 2));   // [08-199] Inj Angle Tables (12 x 8)
                // Scaled by 0.01, so a raw 150 becomes 1.50.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;   // [200-201] Tempo da faisca
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref n);                       // [202-203] Hard Cut Por RPM
                // The byte count passed here sets how far the cursor moves. Every later field
                // depends on it matching the block layout.
                this.IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref n, 128 / 2));  // [204-331] Tabela de injecao de ignicao (8 x 8)
                Ajuste.Config.NoCilindros = buffer.ToShort(ref n);                      // [332-333] Numero de cilindros ( 1~8)
                // The ushort is cast straight to the enum with no range check. A number with no
                // named member is kept as that raw number.
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref n); // [334-335] PredefRefSyncSensor
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref n);                      // [336-337]Roda fônica qtde de dentes
                Ajuste.Config.GapTeeth = buffer.ToShort(ref n);                         // [338-339] Roda fônica dentes GAP
                // Tenths of a degree. A raw 35 becomes 3.5, and a negative short gives a negative
                // angle.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);   // [340-341] Roda fônica angulo adicional
                // Thousandths, so a raw 1500 becomes a 1.5 multiplier.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref n)) * (0.001);         // [342-343] Multiplicador de tempo entre dentes para identificar o GAP
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);      // [344-345] Ângulo de alinhamento para sincronismo

                this.WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref n, 48));       // [346-393] Roda fonica desvios do gap

                this.EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));     // [394-395] Flags de aplicabilidade das telas de edição

                // Thousandths, so a raw 2500 becomes 2.5 bar.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref n)) * (0.001);       // [396-397] Pressão máxima [Bar]
                Ajuste.Config.MaxRPM = buffer.ToShort(ref n);                           // [398-399] RPM máximo absoluto
                Ajuste.Config.StartRPM = buffer.ToShort(ref n);                         // [400-401] RPM mínimo para acionar sistema anti-lag
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref n);                    // [402-403] RPM no qual o controle de tração passa de estágio.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);     // [404-405] TPS no qual o ignition retard é máximo.
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);         // [406-407] Ignition Retard, na qual o estágio é máximo.
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);         // [408-409] Enriquecimento da mistura do estágio máximo.


                this.LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));   // [410-411] Flags de Launch Control

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref n);                      // [412-413] Número da saída BankA
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref n);                      // [414-415] Número da saída BankB
                // The array length in the model decides how many words are consumed, so the array
                // size is part of the wire layout. Per the offset comment, this reads 16 unsigned
                // words.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref n);              // [416-447] Ordem de disparo de cada cilindro

                this.ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));     // [448-451] Throttle ETC Flags

                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);   // [452-453] Limite máximo da abertura do TPS em graus.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref n);                         // [454-455] Valor do KP do PID do ETC 1
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref n);                         // [456-457] Valor do KI do PID do ETC 1
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref n);                         // [458-459] Valor do KD do PID do ETC 1
                Ajuste.Config.ETC_Code = buffer.ToShort(ref n);                         // [460-461] Código do ETC.
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref n);                         // [462-463] Valor do KP do PID do ETC 2
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref n);                         // [464-465] Valor do KI do PID do ETC 2
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref n);                         // [466-467] Valor do KD do PID do ETC 2
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref n);                        // [468-469]
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref n);                        // [470-471]
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref n);                        // [472-473]
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref n);                        // [474-475]
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref n);                        // [476-477]
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref n);                        // [478-479]
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref n);                        // [480-481]
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref n);                        // [482-483]
                Ajuste.Config.PedalAMax = buffer.ToShort(ref n);                        // [484-485]
                Ajuste.Config.PedalAMin = buffer.ToShort(ref n);                        // [486-487]
                Ajuste.Config.PedalBMax = buffer.ToShort(ref n);                        // [488-489]
                Ajuste.Config.PedalBMin = buffer.ToShort(ref n);                        // [490-491]

                this.IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));            // [492-493] Idle flags

                Ajuste.Config.MaxStep = buffer.ToShort(ref n);                          // [494-495] Número máximo de pulsos do Motor de passo
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref n);                 // [496-497] Frequência do PWM de controle de ar, em Hz
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref n);                // [498-499] NÍvel de reação
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref n) * (0.1);               // [500-501] Ignição máxima durante controle de marcha lenta
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref n) * (0.1);               // [502-503] Ignição mínima durante o controle de marcha lenta
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);    // [504-505] Aumento máximo na injeção rápida MAP; TPS @ 0%.
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);   // [506-507] Aumento máximo na injeção rápida MAP; TPS @ 50%.
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);      // [508-509] Enriquecimento máximo frio.
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);         // [510-511] Ignição fixa no start-up
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);         // [512-513] TPS máximo para aplicar o valor de injeção do start-up.
                // Dead time is scaled by 0.001, so a raw 1200 becomes 1.2.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;           // [514-515] Tempo de ativação do Injector-A
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;           // [516-517] Tempo de ativação do Injector-B
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref n);                 // [518-519] Valor da rotação no qual a saída TC muda de nível

                this.AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 8));          // [520-527] Flags de ajuste de saídas auxiliares

                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;     // [528-529] Temperatura máxima da saída eletro fan 1
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;     // [530-531] Temperatura de desligamento da saída eletro fan 1
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;   // [532-533] Enriquecimento da saída eletro fan 1
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;     // [534-535] Temperatura máxima da saída eletro fan 2
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;     // [536-537] Temperatura de desligamento da saída eletro fan 2
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;   // [538-539] Enriquecimento da saída eletro fan 2
                // Pressure thresholds are in thousandths, so a raw 1800 becomes 1.8.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref n)) * (0.001);           // [540-541] BOOST_OUT pressão máxima
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref n)) * (0.001);           // [542-543] BOOST_OUT pressão de desligamento.

                // The next four fields are single bytes and advance the cursor by one each, not
                // two.
                Ajuste.Config.WheelBias = buffer[n++];                      // [544] Bias com relação a roda dianteira ou traseira, bias da roda atual
                Ajuste.Config.WheelPeak = buffer[n++];                      // [545] Pico máximo do ciclo de operação da saída wheel
                Ajuste.Config.CamBias = buffer[n++];                        // [546] Bias para a saída do CAM
                Ajuste.Config.CamPeak = buffer[n++];                        // [547] Pico para o CAM
                // Trim is in thousandths, so a raw 50 becomes 0.05.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref n)) * (0.001);      // [548-549] Injector trim baixa carga (idle) de 0 a 100%
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref n)) * (0.001);      // [550-551] Injector trim alta carga (boost) de 0 a 100%
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);   // [552-553] Desligar ar condicionado acima de TPS
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref n);           // [554-555] Desligar ar condicionado abaixo de X RPM
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref n);            // [556-557] Desligar ar condicionado acima de X RPM
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;          // [558-559] Enriquecimento para compensar ar condicionado
                Ajuste.Config.AC_Delay = buffer.ToShort(ref n);                         // [560-561] Delay para ligar após da abertura do TPS
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref n);         // [562-563] Acionar o VTEC abaixo deste RPM
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref n);          // [564-565] Desligar o VTEC acima deste RPM
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;            // [566-567] TPS @ 0% do Booster
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;          // [568-569] TPS @ 100% do Booster
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref n);                        // [570-571] Duty Cycle do Booster
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref n);                // [572-573] TwoStep RPM de lag
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref n);                       // [574-575] CutOff a partir de determinada rotação
                // Tenths, so a raw 25 becomes 2.5.
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;       // [576-577] CutOff delay em milisegundos
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;            // [578-579] TPS @ 0% do Nitro
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;          // [580-581] TPS @ 100% do Nitro
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref n);                        // [582-583] Duty Cycle do acionamento da válvula de administração de Nitro
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;      // [584-585] Temperatura mínima de operação do Nitro
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref n);                   // [586-587] Limite RPM para nivel de CUT máximo do burnout
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref n);                 // [588-589] RPM limite para o burnout
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;    // [590-591] Retardo da ignição no burnout
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;    // [592-593] Enriquecimento no burnout
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref n);               // [594-595] Desliga a saída de controle de tração acima deste RPM sempre.
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref n);                   // [596-597] Desliga o BOOST e Nitro se ultrapassar esta rotação
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;  // [598-599] BOOST Incremento

                // The size comes from the flag type's SIZE_BYTES constant. Changing that constant
                // moves every field after it.
                this.AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref n, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));          // [600-607] Flags de alertas sonoros e gerenciamento de ejetores

                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);    // [608-609] Referência de queda de tensão no sensor para calibrar a marcha lenta
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;     // [610-611] Compensação para o controle de ar em PWM na posição em marcha lenta.
                // This is read as a whole number with no scaling, unlike the idle fields around
                // it.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref n));           // [612-613] Compensação de RPM no PWM.
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;  // [614-615] Avanco da ignicao
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref n);                       // [616-617] Idle PID kP
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref n);                       // [618-619] Idle PID kI
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref n);                       // [620-621] Idle PID kD
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref n));     // [622-623] Taxa de aproximação para o alvo
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref n));           // [624-625] Faixa tolerada ao redor do alvo (dead-band) para alterar o posicionamento do Idle
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref n));     // [626-627] Máximo do delta de variação do alvo de rotação
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref n));       // [628-629] Fronteira de trabalho que define se irá controlar pelo Ar ou Ignição

                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;       // [630-631] Tempo de retárdo para acionar o RPM Up e a Marcha Lenta
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;          // [632-633] Temperatura do motor para ativar o Rpm Up e a Marcha Lenta
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref n));                 // [634-635] Rpm utilizada na marcha lenta enquanto o motor esta frio
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref n));            // [636-637] Rpm para dar a partida no motor (Rpm Up)
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;        // [638-639] Fator de enriquecimento na injeção no startup
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref n));              // [640-641] Porcentagem da velocidade do controle de marcha lenta
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;     // [642-643] Compensação do Eletroventilador 1 na marcha lenta
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;     // [644-645] Compensação do Eletroventilador 2 na marcha lenta
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;          // [646-647] Delay de ignição para o sistema de ignição selecionado


                // The cursor advance is tied to WheelFlagsType.SIZE_BYTES, the same as for the
                // alert flags.
                this.WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref n, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));    // [648-655] Flags de configuração de roda

                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref n));          // [656-657] Portadentes
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref n));           // [658-659] Largura do pneu
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;    // [660-661] Altura do pneu
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;       // [662-663] Rim da roda
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;  // [664-665] Altura do slick

                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref n));          // [666-667]  Portadentes
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref n));           // [668-669]  Largura do pneu
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;    // [670-671]  Altura do pneu
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;       // [672-673]  Rim da roda
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;   // [674-675]  Altura do slick
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref n));             // [676-677]  Relação dentes coroa

                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref n));   // [678-679]  Quantidade de Pás do Ventilador 1
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref n));  // [680-681]  Divider do Ventilador 1
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref n));   // [682-683]  Quantidade de Pás do Ventilador 2
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref n));  // [684-685]  Divider do Ventilador 2

                // Hundredths, so a raw 410 becomes a ratio of 4.10.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;           // [686-687]  Drive Shaft Ratio inteiro.
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref n));     // [688-689]  Drive Shaft Wheel Width
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;   // [690-691]  Drive Shaft Wheel Height
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;   // [692-693]  Drive Shaft Wheel Rim
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;   // [694-695]  Drive Shaft Wheel SlickHeight
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref n));            // [696-697]  Relação dentes eixo de entrada

                // The number of entries read follows GearRPMDrop.Length. The offset comment spans
                // 12 bytes, which is six unsigned words.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref n);                // [698-709]  Variação da rotação na troca de marcha por marcha

                // Hundredths, so a raw 15 becomes 0.15.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;           // [710-711]  Delay na troca de marchas em mili segundos
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;           // [712-713]  Delay na saida em mili segundos

                // Unsigned words scaled by 0.01, so a raw 350 becomes 3.50.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = (Convert.ToDouble(buffer.ToUShort(ref n)) * 0.01);  // [714-725]  Relação de marcha para definir a velocidade

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);      // [726-727]  TPS % para retardar a ignição na troca de marcha
                // The signed read lets a raw -50 become -5.0, which is needed for timing on the
                // other side of TDC.
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);             // [728-729]  Tempo de ignição máximo, ATDC negativo.
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);             // [730-731]  Tempo de ignição mínimo, BTDC positivo.

                this.GearRamps_SetData(buffer.SubArrayFromRefIdx(ref n, 20));           // [732-751]  Rampas de ajuste do corte na troca de marcha

                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;      // [752-753]  Pressão para referência do terceiro estágio
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref n));                  // [754-755]  Nivel de rpm para corte do terceiro estagio
                // Stored as an int with no scaling and no range check.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref n));                          // [756-757]  Quantidade de marchas
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref n);                                // [758-759]  Acionar terceiro estágio acima deste RPM
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;         // [760-761]  3 Step TPS retard
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;            // [762-763]  3 Step Ignition retard
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;            // [764-765]  3 Step % de enriquecimento

                // Stored as a raw signed word with no scaling.
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref n);                           // [766-767] Velocidade inicial para o two-step

                // The loop length follows GearAnalogLevels.Length. Each entry is an unsigned word
                // scaled by 0.01, so a raw 250 becomes 2.50.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = (Convert.ToDouble(buffer.ToUShort(ref n)) * 0.01);  // [768-795]  Níveis analógicos de cada marcha

                Ajuste.Config.WheelPeakLo = buffer[n++];        // [796] Pico máximo para segunda meia onda
                Ajuste.Config.CamPeakLo = buffer[n++];          // [797] Pico máximo para segunda meia onda do cam

                // Signed words stored unscaled. The count follows ShiftAlertOutRpmGear.Length.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = buffer.ToShort(ref n);  // [798-825]  Níveis analógicos de cada marcha para o Out_Pin_GearChange

                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;  // [826-827]  Tempo em que o pino do GearChange permanece low em centesimos de segundo na primeira marcha

                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref n);          // [828-829] PRO NITRO tempo de percepção de cada estágio.

                // Tenths, so a raw 600 becomes 60.0.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);        // [830-831] Temperatura mínima para acionar a estratégia de lambda.
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);          // [832-833] KP do controlador
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);          // [834-835] KI do controlador
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);          // [836-837] KD do controlador
                // Thousandths, so a raw 1050 becomes 1.05.
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref n)) * (0.001); // [838-839] Target de lambda para aceitar o desligamento das injetoras
                
                // The raw bank flow is read here but not stored yet. Its decimal count comes from
                // AuxOutFlags2, which is decoded further down, so the division waits until the end
                // of the method.
                injBankAFlow = Convert.ToDouble(buffer.ToShort(ref n));                                // [840-841] Fluxo total bruto do banco A
                injBankBFlow = Convert.ToDouble(buffer.ToShort(ref n));                                // [842-843] Fluxo total bruto do banco B

                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref n));           // [844-845] Tempo do loop de malha fechada de lambda

                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref n));             // [846-847] RPM referencia inferior para habilitar Lambda Closed Loop
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref n));             // [848-849] RPM referencia superior para habilitar Lambda Closed Loop

                // The enum parse is given the current FuelType as its second argument. The raw
                // short is widened to int first.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref n)).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(Ajuste.Config.FuelType);    // [850-851] Tipo de combustível

                // This value has no offset comment. Going by the fields around it, it takes two
                // bytes between the fuel type and the per-gear shift alert table.
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref n);

                // The loop count follows ShiftAlertRpmGear.Length, and the values are stored
                // unscaled.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = buffer.ToShort(ref n);                 // [854-865] RPM referencia para Shift Alert por marcha

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref n));           // [866-867] Divisor do range total de ajuste que o sistema pode fazer na injeção.
                // Thousandths, so a raw 950 becomes 0.95.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;  // [868-869]

                // Same pattern as FuelType: the stored TwoStepSensor is passed alongside the raw
                // value.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref n)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.Config.TwoStepSensor);       // [870-871] Sensor TwoStep
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref n));                               // [872-873] Sensor TwoStep - Valor de referência

                this.ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));        // [874-875] PRONITRO flags

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);       // [876-877] Pro nitro tps on above
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);      // [878-879] Pro nitro tps off bellow
                // Each stage delay is a signed word scaled by 0.01, so a raw 150 becomes 1.50. The
                // count follows ProNitroInjStagesDelay.Length.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                     // [880-901] Pro nitro Estágios de Percepção do Injetor

                // Same encoding as the injector stage delays, with the count from
                // ProNitroIgnStagesDelay.Length.
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;          // [902-923] Pro nitro Estágios de Percepção da Ignição

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);   // [924-925] Referência para o sensor do IdleAir quando quente.
                // This eight-byte group carries the bank flow decimal counts that are used at the
                // end of the method.
                this.AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref n, 8));                             // [926-933] AuxOutFlags2
                // The cursor continues right after the eight-byte AuxOutFlags2 group, whatever the
                // offset comment says.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;          // [932-933] Tempo de timeout no controle da variação da rotação em milisegundos
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;        // [934-935] Tempo em que o pino TimeBasedOutput estará em LOW para gerar o pulso em centisegundos
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;       // [936-937] Tempo de pulso para HIGH
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref n));                // [938-939] RPM mínimo para gerar o out
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;          // [940-941] TPS mínimo para gerar o out
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref n));         // [942-943] Rotação mínima do driveshaft para gerar o out
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref n));              // [944-945] Velocidade (km/h) mínima para gerar o out
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref n));                      // [946-947] RPM base para acionar o Out_Pin_BoostPWM em %
                // These three fields have offset comments that repeat earlier ranges. Their real
                // position follows from the cursor: they come right after MapOutput_RPM.
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;      //[944-945]
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;      //[946-947]
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;      //[948-949]
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;                      // [950-951] Enriquecimento de combustível por TPS na troca de marchas
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;                         // [952-953] Nitro2Step - % de enriquecimento
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;                         // [954-955] Nitro2Step - Ign Retard em graus

                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref n));                                    // [956-957] Nitro RPM minimo para ativar PWM e Tps
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref n));                                    // [958-959] Nitro RPM maximo para ativar PWM e Tps
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                     // [960-961] Delay para saida da rampa de retardo em segundos.
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                  // [962-963] Tempo para Gear Change Manual Out
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                 // [964-965] Pulso para Gear Change Manual Out

                // Stage return delays use 0.01 scaling. The count follows
                // ProNitroReturnDelay.Length.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref n)) * (0.01);            // [966-987]  Estágios de Percepção de Retorno Nitro

                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);                        // [988-989] Cam Sync Position

                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);               // [990-991] Wheelie height gatilho da ingnição
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);              // [992-993] Wheelie yawrate ângulo da roda frontal para o gatilho da retardação na ignição
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);               // [994-995] Wheelie retard valor de retardado
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref n)) * (0.01);             // [996-997] Wheelie rampa de retorno do retardo
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);                  // [998-999] Wheelie height gatilho do corte
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref n)) * (0.1);                 // [1000-1001] Wheelie yawrate gatilho do corte
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref n)) * (0.01);               // [1002-1003] Wheelie duração do corte

                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                        // [1004-1005] Nitro delay de desligamento na injeção
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                         // [1006-1007] Nitro rampa de desligamento na injeção
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                        // [1008-1009] Nitro delay de desligamento na ignição
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                         // [1010-1011] Nitro rampa de desligamento na ignição

                // Whole RPM with no scaling.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref n));                            // [1012-1013] Nivel máximo de corte pela retardação na ignição em rpm
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref n));                            // [1014-1015] Range de corte para o máximo da retardação na ignição
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                      // [1016-1017] Nitro delay de início na injeção
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                      // [1018-1019] Nitro delay de início na ignição
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref n));                   // [1020-1021] Faixa de RPM do limitador de rotação do virabrequim
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref n));                   // [1022-1023] Faixa de RPM do limitador de rotação do driveshaft
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref n));                   // [1024-1025] Faixa de velocidade do limitador de velocidade do driveshaft
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref n));                    // [1026-1027] Faixa de RPM do retardo de rotação do virabrequim
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;                          // [1028-1029] TwoStep tempo de trava
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref n));                              // [1030-1031] TwoStep RPM mínimo de trava
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref n));                             // [1032-1033] TwoStep nível máximo de corte
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref n));                             // [1034-1035] TwoStep range de corte máximo
                // A four-byte flag group that moves the cursor by exactly four.
                this.InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));                                // [1036-1039] FlagSensor

                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;            // [1040-1041] GearChangeOut PowerReduction - Delay para ativação em jiffeys
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;         // [1042-1043] GearChangeOut PowerReduction - Duração em segundos
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;            // [1044-1045] GearChangeOut PowerReduction - Timing em graus.
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref n));                // [1046-1047] GearChangeOut PowerReduction - CutLevel em rpm.

                // Waste Gate
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;                // [1048-1049] Waste Gate alvo normal
                // TPS values are in tenths and pressure targets in thousandths, so a raw 1200
                // becomes 1.2.
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;                   // [1050-1051] Waste Gate TPS minimo.
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;                 // [1052-1053] Waste Gate MAP minimo
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;                 // [1054-1055] Waste Gate Progout Min TPS
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref n)) * 0.1;                 // [1056-1057] Waste Gate Progout Max TPS
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;                     // [1058-1059] Waste Gate off delay
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;               // [1060-1061] Waste Gate alvo burnout
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;               // [1062-1063] Waste Gate alvo Two Step
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;             // [1064-1065] Waste Gate alvo Three Step
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;             // [1066-1067] Waste Gate Boost Increment
                // Stored as the raw short with no scaling.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref n);                                            // [1068-1069] Waste Gate frequencia de saída
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;                       // [1070-1071] Waste Gate P Gain
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;                       // [1072-1073] Waste Gate I Gain
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;                       // [1074-1075] Waste Gate D Gain
                // Thousandths, so a raw 3000 becomes 3.0.
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;              // [1076-1077] Nitrous CO2 Pressure Bottle used when No MAP MNifold Pressure Sensor Options is Depleted
                // A four-byte waste gate flag group. The two pressure limits that follow sit right
                // after it.
                this.WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));                                       // [1078-1081] Waste Gate Flags
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;                 // [1082-1083] Waste Max target in Map when sensor option is depleted.
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref n)) * 0.001;         // [1084-1085] Waste Max target in Map when sensor option is depleted and TwoStep is on.

                // The default factor is 1.0, so a DecQtty other than 1 or 2 leaves the raw flow
                // unscaled.
                injBankADivisor = 1.0;
                injBankBDivisor = 1.0;

                // AuxOutFlags2 must already be filled by AuxOutFlags2_SetData before this point,
                // or the old flag values would pick the factor.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    injBankADivisor = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    injBankADivisor = 10.0;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    injBankBDivisor = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    injBankBDivisor = 10.0;


                // The raw value is divided by the decimal factor chosen above. For example, a raw
                // 1234 gives 123.4 when Inj_BankA_FuelFlow_DecQtty is 1, 12.34 when it is 2, and
                // 1234 for any other value.
                Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / injBankADivisor;         // [840-841] Fluxo total de combustível ao máximo da abertura
                Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / injBankBDivisor;         // [842-843] Fluxo total de combustível ao máximo da abertura
            }
            catch (Exception ex)
            {
                // Any read past the end of the buffer or any failed conversion leaves
                // Ajuste.Config partly filled: fields decoded before the failure are already
                // overwritten.
                throw ex;
            }
        }
    }
}
