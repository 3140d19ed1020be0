using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    public class Converter_146 : IConverter
    {
        private static readonly int VERSION = 146;
        /// <summary>
        /// Log File
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_146(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Captura o AdjustID do Buffer
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            // Index 2 is the AdjustID position, after the start marker and the version. A buffer
            // of three words or fewer returns -1.
            if (buffer.Count > 2)
                return buffer[2];
            return -1;
        }


        /// <summary>
        /// Update Data by Buffer and Settings
        /// </summary>
        /// <param name="buffer">List of bytes</param>
        /// <param name="settings">List of FTLoggerConfig</param>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            //Array de valores totais do LOG
            int c = 0;

            /***************************/
            /*** C A B E Ç A L H O    ***/
            /***************************/
            
            //Identificadore de Inicio de LOG
            if (buffer[c++] != Int16.Parse("AAAA", System.Globalization.NumberStyles.HexNumber))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));
            
            // Channels is rebuilt on every call, so calling UpdateData twice on the same LogFile
            // never duplicates channels.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            //Versão do Conversor?
            LogFile.Version = buffer[c++];

            //AdjustID que o Log veio no Dongle
            LogFile.AdjustID = buffer[c++];

            //Quantidade de Canais do LOG 
            LogFile.ChannelsCount = buffer[c++];
            

            /***************************/
            /***  D I G I T A I S ***/
            /***************************/
            DataloggerDigitalChannel dgtlCh = new DataloggerDigitalChannel(buffer[c++], buffer[c++]);
            // Each constructor takes the next two header words in order. The header layout is
            // fixed: marker, version, adjust ID, channel count, four digital pairs, then the CUT
            // pair.
            DataloggerDigitalChannel2 dgtlCh2 = new DataloggerDigitalChannel2(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel3 dgtlCh3 = new DataloggerDigitalChannel3(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel4 dgtlCh4 = new DataloggerDigitalChannel4(buffer[c++], buffer[c++]);

            DataloggerChannel DigitalChLog = new DataloggerChannel();
            DigitalChLog.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            DigitalChLog.SampleRate = dgtlCh.SampleRate;
            // The four digital channels and the CUT channel are placeholders that only collect raw
            // words during value reading. Their decoded channels are added later and the
            // placeholders are removed.
            LogFile.Channels.Add(DigitalChLog);

            DataloggerChannel DigitalChLog2 = new DataloggerChannel();
            DigitalChLog2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            DigitalChLog2.SampleRate = dgtlCh2.SampleRate;
            LogFile.Channels.Add(DigitalChLog2);

            DataloggerChannel DigitalChLog3 = new DataloggerChannel();
            DigitalChLog3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            DigitalChLog3.SampleRate = dgtlCh3.SampleRate;
            LogFile.Channels.Add(DigitalChLog3);

            DataloggerChannel DigitalChLog4 = new DataloggerChannel();
            DigitalChLog4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            DigitalChLog4.SampleRate = dgtlCh4.SampleRate;
            LogFile.Channels.Add(DigitalChLog4);

            /***************************/
            /***  C U T    ***/
            /***************************/
            DataloggerChannel CUTChLog = new DataloggerChannel();
            // If the stored code does not parse, the enum keeps the new channel's default
            // ChannelType.
            CUTChLog.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[c++], CUTChLog.ChannelType);
            CUTChLog.SampleRate = buffer[c++]; //Analógico
            LogFile.Channels.Add(CUTChLog);

            /***************** ANALÓGICOS *******************/
            //Canais de Controle
            int bufferIndex = LogFile.Channels.Count;
            // ChannelsCount from the header includes the four digital channels and the CUT channel
            // already added. This loop reads one (type, rate) pair per remaining channel, so a
            // count below 5 reads no analog descriptors at all.
            while (bufferIndex < LogFile.ChannelsCount)
            {
                try
                {
                    DataloggerChannel CTRLChLog = new DataloggerChannel();
                    CTRLChLog.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[c++], CTRLChLog.ChannelType);
                    CTRLChLog.SampleRate = buffer[c++]; //Analógico

                    //Define as Flags (Enable, Visible e Smooth) de acordo com o tipo do canal
                    CTRLChLog.Enable = DataloggerUtils.GetEnabledChannels(CTRLChLog.ChannelType);
                    CTRLChLog.Visible = DataloggerUtils.GetVisibleChannels(CTRLChLog.ChannelType);
                    CTRLChLog.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, CTRLChLog.ChannelType);

                    //Define Limites
                    CTRLChLog.MinValue = Util.MeasureValueUtils.GetMeasureMinValue(CTRLChLog.ChannelType, LogFile.Adjust);
                    CTRLChLog.MaxValue = Util.MeasureValueUtils.GetMeasureMaxValue(CTRLChLog.ChannelType, LogFile.Adjust);
                    CTRLChLog.FixScale = DataloggerUtils.GetFixedScaleConfig(CTRLChLog.ChannelType);


                    /**
                    COMO TODOS OS CANAIS DE CONVERSAO FORAM PADRONIZADOS PARA CONVERTER O VALOR 
                    REAL EM PORCENTAGEM O MEASURE MAX E O MEASURE MIN DE CADA CANAL FOI SETADO 
                    COM O VALOR 0 E 1 PARA O GRAFICO EXIBIR EM PORCENTAGEM (TTS-2286)
                    **/
                    CTRLChLog.MinValue = 0;
                    // These override the limits set a few lines above. The chart shows analog
                    // channels as a 0..1 fraction, so the measured min/max above have no effect on
                    // the result.
                    CTRLChLog.MaxValue = 1;

                    CTRLChLog.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    LogFile.Channels.Add(CTRLChLog);
                    
                    /*
                    validação para quando o sample rate do log tiver com valor inválido. 
                    */
                    if (CTRLChLog.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    // Rethrowing with "throw ex" resets the stack trace to this line. Any
                    // exception here stops the whole conversion.
                    throw ex;
                }

                bufferIndex++;
            }

            //sort logChannels by SampleRate
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();


            /***************************/
            /*** V A L O R E S        ***/
            /***************************/
            while (c < buffer.Count)
            {
                //create log records in blocks of 1000 ticks
                for (int incremento = 1; incremento <= 1000; incremento++)
                {
                    //Iterar todos os canais disponíveis somando somente na medida necessária, de acordo com o SampleRate do canal
                    foreach (var ch in LogFile.Channels)
                    {
                        // Each channel takes a value only on ticks that are a multiple of its
                        // SampleRate. For example, with rates 1, 5 and 10, tick 10 reads one value
                        // for each of the three channels, while tick 7 reads one value only for
                        // the rate-1 channel. The order of reads within a tick follows the
                        // SampleRate sort above, so that sort decides which buffer word goes to
                        // which channel.
                        var r = Convert.ToDouble(incremento) % Convert.ToDouble(ch.SampleRate);

                        if (r == 0)
                        {
                            // Once the buffer runs out partway through a 1000-tick block, the
                            // remaining ticks add nothing, so the last block may leave some
                            // channels one value shorter than others.
                            if (c < buffer.Count)
                                ch.Values.Add(Util.MeasureValueUtils.GetMeasureValue(ch.ChannelType, buffer[c++], LogFile.Adjust,VERSION));
                        }

                    }
                }
            }

            // The end time is taken from the last sample of the top channel.
            LocateEndTime();

            /***************************************/
            /*** S A L V A R   V A L O R E S       */
            /***************************************/
            
            InsertCutChannel(CUTChLog);
            
            //Add Valores dos Digitais            
            
            dgtlCh.UpdateValues(DigitalChLog);
            // The placeholders must be filled with raw words before their Channels lists are
            // inserted below.
            dgtlCh2.UpdateValues(DigitalChLog2);
            dgtlCh3.UpdateValues(DigitalChLog3);
            dgtlCh4.UpdateValues(DigitalChLog4);
            
            // Only the enabled sub-channels of each digital block are added.
            InsertDigitalChannels(dgtlCh.Channels);
            InsertDigitalChannels(dgtlCh2.Channels);
            InsertDigitalChannels(dgtlCh3.Channels);
            InsertDigitalChannels(dgtlCh4.Channels);

            //Remove os Digitais
            LogFile.Channels.Remove(DigitalChLog);           
            // Remove uses reference equality on these placeholder instances. The decoded CUT and
            // digital channels added above are separate objects and stay in the list.
            LogFile.Channels.Remove(DigitalChLog2);
            LogFile.Channels.Remove(DigitalChLog3);
            LogFile.Channels.Remove(DigitalChLog4);
            LogFile.Channels.Remove(CUTChLog);

            //Realiza Override da Cor
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                // The colour, group and order values set here apply only to channels present at
                // this point. Math channels added afterwards keep whatever their factory methods
                // set.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;

                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            	//Adicionar Canais Matematicos
			InsertMathChannels();

			//Ordena canais
			LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

			//
			// Localiza Início do Log
			//
			LocateStartTime();
        }

        /// <summary>
        /// Localiza o momento de parada do log, capturando o ultimo valor valido da VSS
        /// </summary>
        private void LocateEndTime()
        {
            // EndTime can only move earlier, never later, since it changes only when the computed
            // time is smaller.
            var endTime = LogFile.EndTime; //default end time

            //Captura ultimo valor do top speed
            var ch = LogFile.GetChannelByType(LogFile.TopChannel);
            
            if (ch != null)
                endTime = ch.GetTime((ch.Values.Count - 1),LogFile.OffSetTime);
            
            //Verifica se é menefr q EndTime se sim,atualiza
            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        private void LocateStartTime()
        {
            var eTwoStep = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // Without a TwoStep validated channel, OffSetTime, StartTime and EndTime are left
            // untouched.
            var ch = LogFile.Channels.Where(x => x.ChannelType == eTwoStep).FirstOrDefault();

            if (ch != null)
            {
                bool firstValue = false;
                double vssRaw = 0;
                //Capturar o último momento em que a ativação passou para 1
                for (int i = 0; i < ch.Values.Count; i++)
                {
                    // The firstValue latch re-arms on every 0. As a result, vssRaw ends up as the
                    // time of the last 0→1 rising edge. For example, values 0,1,1,0,1 give the
                    // time at index 4.
                    if (ch.Values[i] == 1 && !firstValue)
                    {
                        vssRaw = ch.GetTime(i, LogFile.OffSetTime);
                        firstValue = true;
                    }
                    else if (ch.Values[i] == 0)
                    {
                        firstValue = false;
                    }
                }
                // OffSetTime is always overwritten here, becoming 0 when no sample equals 1. This
                // happens before LocateEndTime runs again, so the end time is computed with the
                // new offset.
                LogFile.OffSetTime = vssRaw;

                // A StartTime of -1 is set only when a positive activation time was found.
                if (vssRaw > 0)
                    LogFile.StartTime = -1;

                LocateEndTime();
            }
        }

        /// <summary>
        /// Do Operation that creates Math Channels
        /// </summary>
        private void InsertMathChannels()
        {
            //Necessario para carregar os canais matemáticos
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> mChannelList = new List<DataloggerChannel>();

			//RPM x Driveshaft
			try
			{
				LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
			}
			catch
			{
			}


			//Diferença entre os eixos => diffspeed = float(vss_eixo_dianteiro_corrigido) - float(vss_eixo_traseiro_corrigido);
			try
			{
				LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
			}
			catch
			{
			}

			//Caso não tenha o Canal de Velocidade do Input
			if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
			{
				//Velocidade do Input Pelo DriveShaft
				try
				{
					LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
				} 
				catch
				{
					//se caso der erro não faz nada;
				}
			}

			//Caso não tenha o Canal de Velocidade do Input
			if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null && LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
			{
				//Velocidade do Input Pela velocidade
				try
				{
					LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
				}
				catch
				{
					//se caso der erro não faz nada;
				}
			}

			try
			{
				//Velocidade de Vss (sem onfigurar) diferença do CC para medir patinagem da embreagem
				//Caso a velocidade já esteja configurada em CC não será necessário rodar o matemático.
				//Velocidade do Input
				LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
			}
			catch
			{
				//se caso der erro não faz nada;
			}

            try
            {
                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            }
            catch
            {
                //se der erro, não faz nada
            }
            
			// mChannelList is never filled, so this adds nothing.
			LogFile.Channels.AddRange(mChannelList);
		}

		/// <summary>
		/// Converte os bytes armazenados de CUT num canal so e incluí na lista de canais
		/// </summary>
		/// <param name="cutChannelBuffer">Canal que contém o sistema em atuação, baseado numa escala de code => cut realizado</param>
		private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
		{
			//CUT SECURE MODE
			var ch1 = new DataloggerChannel();
			ch1.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
			ch1.SampleRate = cutChannelBuffer.SampleRate;
			ch1.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch1.Smooth = 0;
			ch1.Visible = DataloggerUtils.GetVisibleChannels(ch1.ChannelType);
			ch1.Enable = DataloggerUtils.GetEnabledChannels(ch1.ChannelType);
			ch1.MinValue = 0;
			ch1.MaxValue = 100;

			//CUT HARD CUT MODE
			var ch2 = new DataloggerChannel();
			ch2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
			ch2.SampleRate = cutChannelBuffer.SampleRate;
			ch2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch2.Smooth = 0;
			ch2.Visible = DataloggerUtils.GetVisibleChannels(ch2.ChannelType);
			ch2.Enable = DataloggerUtils.GetEnabledChannels(ch2.ChannelType);
			ch2.MinValue = 0;
			ch2.MaxValue = 100;

			//CUT BURNOUT CUT MODE
			var ch3 = new DataloggerChannel();
			ch3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
			ch3.SampleRate = cutChannelBuffer.SampleRate;
			ch3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch3.Smooth = 0;
			ch3.Visible = DataloggerUtils.GetVisibleChannels(ch3.ChannelType);
			ch3.Enable = DataloggerUtils.GetEnabledChannels(ch3.ChannelType);
			ch3.MinValue = 0;
			ch3.MaxValue = 100;

			//CUT CUT BURNOUT LIMIT
			var ch4 = new DataloggerChannel();
			ch4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
			ch4.SampleRate = cutChannelBuffer.SampleRate;
			ch4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch4.Smooth = 0;
			ch4.Visible = DataloggerUtils.GetVisibleChannels(ch4.ChannelType);
			ch4.Enable = DataloggerUtils.GetEnabledChannels(ch4.ChannelType);
			ch4.MinValue = 0;
			ch4.MaxValue = 100;

			//CUT CUT TWOSTEP LIMIT
			var ch5 = new DataloggerChannel();
			ch5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
			ch5.SampleRate = cutChannelBuffer.SampleRate;
			ch5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch5.Smooth = 0;
			ch5.Visible = DataloggerUtils.GetVisibleChannels(ch5.ChannelType);
			ch5.Enable = DataloggerUtils.GetEnabledChannels(ch5.ChannelType);
			ch5.MinValue = 0;
			ch5.MaxValue = 100;

			//CUT CUT REVLIMITERCONTROL LIMIT
			var ch6 = new DataloggerChannel();
			ch6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
			ch6.SampleRate = cutChannelBuffer.SampleRate;
			ch6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch6.Smooth = 0;
			ch6.Visible = DataloggerUtils.GetVisibleChannels(ch6.ChannelType);
			ch6.Enable = DataloggerUtils.GetEnabledChannels(ch6.ChannelType);
			ch6.MinValue = 0;
			ch6.MaxValue = 100;

			//CUT CUT EXTERN CUT LIMIT
			var ch7 = new DataloggerChannel();
			ch7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
			ch7.SampleRate = cutChannelBuffer.SampleRate;
			ch7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch7.Smooth = 0;
			ch7.Visible = DataloggerUtils.GetVisibleChannels(ch7.ChannelType);
			ch7.Enable = DataloggerUtils.GetEnabledChannels(ch7.ChannelType);
			ch7.MinValue = 0;
			ch7.MaxValue = 100;

			//CUT DRIVESHAFT LIMIT
			var ch8 = new DataloggerChannel();
			ch8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
			ch8.SampleRate = cutChannelBuffer.SampleRate;
			ch8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch8.Smooth = 0;
			ch8.Visible = DataloggerUtils.GetVisibleChannels(ch8.ChannelType);
			ch8.Enable = DataloggerUtils.GetEnabledChannels(ch8.ChannelType);
			ch8.MinValue = 0;
			ch8.MaxValue = 100;

			//CUT THREE STEP
			var ch9 = new DataloggerChannel();
			ch9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
			ch9.SampleRate = cutChannelBuffer.SampleRate;
			ch9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch9.Smooth = 0;
			ch9.Visible = DataloggerUtils.GetVisibleChannels(ch9.ChannelType);
			ch9.Enable = DataloggerUtils.GetEnabledChannels(ch9.ChannelType);
			ch9.MinValue = 0;
			ch9.MaxValue = 100;

			//CUT MSDCUTSECURE RPM
			var ch10 = new DataloggerChannel();
			ch10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
			ch10.SampleRate = cutChannelBuffer.SampleRate;
			ch10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch10.Smooth = 0;
			ch10.Visible = DataloggerUtils.GetVisibleChannels(ch10.ChannelType);
			ch10.Enable = DataloggerUtils.GetEnabledChannels(ch10.ChannelType);
			ch10.MinValue = 0;
			ch10.MaxValue = 100;

			//CUT WHEELIE CONTROL
			var ch11 = new DataloggerChannel();
			ch11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
			ch11.SampleRate = cutChannelBuffer.SampleRate;
			ch11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch11.Smooth = 0;
			ch11.Visible = DataloggerUtils.GetVisibleChannels(ch11.ChannelType);
			ch11.Enable = DataloggerUtils.GetEnabledChannels(ch11.ChannelType);
			ch11.MinValue = 0;
			ch11.MaxValue = 100;

			//CUT DAVIS CONTROL
			var ch12 = new DataloggerChannel();
			ch12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
			ch12.SampleRate = cutChannelBuffer.SampleRate;
			ch12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch12.Smooth = 0;
			ch12.Visible = DataloggerUtils.GetVisibleChannels(ch12.ChannelType);
			ch12.Enable = DataloggerUtils.GetEnabledChannels(ch12.ChannelType);
			ch12.MinValue = 0;
			ch12.MaxValue = 100;

			//CUT GEAR CHANGE OUT CONTROL
			var ch13 = new DataloggerChannel();
			ch13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
			ch13.SampleRate = cutChannelBuffer.SampleRate;
			ch13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch13.Smooth = 0;
			ch13.Visible = DataloggerUtils.GetVisibleChannels(ch13.ChannelType);
			ch13.Enable = DataloggerUtils.GetEnabledChannels(ch13.ChannelType);
			ch13.MinValue = 0;
			ch13.MaxValue = 100;

			//CUT GEAR CHANGE CONTROL
			var ch14 = new DataloggerChannel();
			ch14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
			ch14.SampleRate = cutChannelBuffer.SampleRate;
			ch14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch14.Smooth = 0;
			ch14.Visible = DataloggerUtils.GetVisibleChannels(ch14.ChannelType);
			ch14.Enable = DataloggerUtils.GetEnabledChannels(ch14.ChannelType);
			ch14.MinValue = 0;
			ch14.MaxValue = 100;

			//CUT PIT LIMIT CONTROL
			var ch15 = new DataloggerChannel();
			ch15.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
			ch15.SampleRate = cutChannelBuffer.SampleRate;
			ch15.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch15.Smooth = 0;
			ch15.Visible = DataloggerUtils.GetVisibleChannels(ch15.ChannelType);
			ch15.Enable = DataloggerUtils.GetEnabledChannels(ch15.ChannelType);
			ch15.MinValue = 0;
			ch15.MaxValue = 100;

			//CUT TRACTION CONTROL
			var ch16 = new DataloggerChannel();
			ch16.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
			ch16.SampleRate = cutChannelBuffer.SampleRate;
			ch16.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			ch16.Smooth = 0;
			ch16.Visible = DataloggerUtils.GetVisibleChannels(ch16.ChannelType);
			ch16.Enable = DataloggerUtils.GetEnabledChannels(ch16.ChannelType);
			ch16.MinValue = 0;
			ch16.MaxValue = 100;

			//Capturar valores convertendo 
			for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
			{
				double cutValue = cutChannelBuffer.Values[i];
				// Values outside 0..65535 are forced to 0 before Convert.ToUInt16, which would
				// otherwise throw an OverflowException. The 0 becomes cut type 0 with value 0.
				if (cutValue > UInt16.MaxValue || cutValue < 0)
					cutValue = 0;

				// The high byte holds the cut type and the low byte holds the value. For example,
				// a word of 0x0350 gives type 3 with value 0x50 (80).
				DataloggerFile.CutTypeEnum sysType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
				double value = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));

				// Every cut channel gets one entry per raw sample, using 0 when another type is
				// active. This keeps all sixteen channels the same length and aligned in time with
				// the raw CUT samples.
				if (sysType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
					ch1.Values.Add(value);
				else
					ch1.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
					ch2.Values.Add(value);
				else
					ch2.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
					ch3.Values.Add(value);
				else
					ch3.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
					ch4.Values.Add(value);
				else
					ch4.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
					ch5.Values.Add(value);
				else
					ch5.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
					ch6.Values.Add(value);
				else
					ch6.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
					ch7.Values.Add(value);
				else
					ch7.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
					ch8.Values.Add(value);
				else
					ch8.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
					ch9.Values.Add(value);
				else
					ch9.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
					ch10.Values.Add(value);
				else
					ch10.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
					ch11.Values.Add(value);
				else
					ch11.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
					ch12.Values.Add(value);
				else
					ch12.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
					ch13.Values.Add(value);
				else
					ch13.Values.Add(0);

				if (sysType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
					ch14.Values.Add(value);
				else
					ch14.Values.Add(0);

                if (sysType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    ch15.Values.Add(value);
                else
                    ch15.Values.Add(0);

                if (sysType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    ch16.Values.Add(value);
                else
                    ch16.Values.Add(0);
            }
            
            //CUT SECURE MODE
            if (ch1.Values.Where(x => x > 0).Count() == 0)
                ch1.Enable = false;

            LogFile.Channels.Add(ch1);

            //CUT HARD CUT MODE
            if (ch2.Values.Where(x => x > 0).Count() == 0)
                ch2.Enable = false;

            LogFile.Channels.Add(ch2);

            //CUT BURNOUT CUT MODE
            if (ch3.Values.Where(x => x > 0).Count() == 0)
                ch3.Enable = false;

            LogFile.Channels.Add(ch3);

            //CUT CUT BURNOUT LIMIT
            if (ch4.Values.Where(x => x > 0).Count() == 0)
                ch4.Enable = false;

            LogFile.Channels.Add(ch4);

            //CUT CUT TWOSTEP LIMIT
            if (ch5.Values.Where(x => x > 0).Count() == 0)
                ch5.Enable = false;

            LogFile.Channels.Add(ch5);

            //CUT RREVLIMITERCONTROL LIMIT
            if (ch6.Values.Where(x => x > 0).Count() == 0)
                ch6.Enable = false;

            LogFile.Channels.Add(ch6);

            //CUT EXTERN CUT LIMIT
            if (ch7.Values.Where(x => x > 0).Count() == 0)
                ch7.Enable = false;

            LogFile.Channels.Add(ch7);

            //CUT CUT DRIVERSHAFT LIMIT
            if (ch8.Values.Where(x => x > 0).Count() == 0)
                ch8.Enable = false;

            LogFile.Channels.Add(ch8);

            //CUT CUT THREESTEP LIMIT
            if (ch9.Values.Where(x => x > 0).Count() == 0)
                ch9.Enable = false;

            LogFile.Channels.Add(ch9);

            //CUT MSDCUTSECURE RPM
            if (ch10.Values.Where(x => x > 0).Count() == 0)
                ch10.Enable = false;

            LogFile.Channels.Add(ch10);

            //CUT WHEELIE CONTROL
            if (ch11.Values.Where(x => x > 0).Count() == 0)
                ch11.Enable = false;

            LogFile.Channels.Add(ch11);

            //CUT DAVIS CONTROL
            if (ch12.Values.Where(x => x > 0).Count() == 0)
                ch12.Enable = false;

            LogFile.Channels.Add(ch12);

            //CUT GEARCHANGEOUT CONTROL
            if (ch13.Values.Where(x => x > 0).Count() == 0)
                ch13.Enable = false;

            LogFile.Channels.Add(ch13);

            //CUT GEARCHANGE CONTROL
            if (ch14.Values.Where(x => x > 0).Count() == 0)
                ch14.Enable = false;

            LogFile.Channels.Add(ch14);

            //CUT PITLIMIT CONTROL
            if (ch15.Values.Where(x => x > 0).Count() == 0)
                ch15.Enable = false;

            LogFile.Channels.Add(ch15);

            //CUT TRACTION CONTROL
            if (ch16.Values.Where(x => x > 0).Count() == 0)
                ch16.Enable = false;

            LogFile.Channels.Add(ch16);
        }
      
        /// <summary>
        /// Converte os bytes armazenados em boleanos e incluí na lista de canais
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // Disabled digital sub-channels are dropped entirely, not just hidden.
            List<DataloggerChannel> insertedChannels = list
                                        .Where(x => x.Enable == true)
                                        .ToList<DataloggerChannel>();

            foreach (DataloggerChannel ch in insertedChannels)
                LogFile.Channels.Add(ch);
        }
    }
}
