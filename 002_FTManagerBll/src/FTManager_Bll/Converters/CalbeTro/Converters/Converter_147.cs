/*
 * Decodes a flat list of 16-bit words from a datalogger into the channels of the DataloggerFile
 * held in LogFile. UpdateData is the only entry point that does the decoding. It checks the start
 * marker and reads the header, the channel descriptors and the interleaved samples. It then splits
 * the packed cut channel and the four digital carriers into display channels and drops the
 * carriers. Finally it styles the channels, adds the derived math channels, sorts the list and
 * trims the file's start and end times. Every step reads and rewrites the same LogFile, so the
 * private methods rely on the order in which UpdateData calls them. GetAdjustID reads one header
 * word without changing anything.
 */
#region

using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.CalbeTro.DataloggerChannel;
using static FTManager_Bll.CalbeTro.DataloggerFile;

#endregion

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
  /// <summary>
  /// Keeps no state of its own apart from LogFile and the VERSION constant; every decoding step
  /// writes its results into LogFile's channel list and time fields.
  /// </summary>
  public class Converter_147 : IConverter
  {
    #region Constructors

    /// <summary>
    /// Only stores the target file. A null file is not rejected here; it fails once UpdateData
    /// first touches LogFile.Channels.
    /// </summary>
    public Converter_147(DataloggerFile logFile)
    {
      LogFile = logFile;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Shared by every method below. UpdateData replaces its Channels and header fields, and the
    /// Locate methods rewrite its OffSetTime, StartTime and EndTime.
    /// </summary>
    public DataloggerFile LogFile { get; set; }

    #endregion

    #region Private Methods

    /// <summary>
    /// Adds derived channels built by LogFile's factory methods, and does nothing when no Adjust is
    /// loaded. Each build sits in its own empty catch, so a channel that throws while being built
    /// is skipped and the remaining ones are still tried.
    /// </summary>
    private void InsertMathChannels()
    {
      //Expressões matemáticas
      if (LogFile.Adjust == null)
        return;

      var tempList = new List<DataloggerChannel>();

      // RPM difference (EngineShaftRpm vs DriveShaftRpm)
      try
      {
        LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
      }
      catch
      {
      }

      //Diferença de velocidades
      try
      {
        LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
      }
      catch
      {
      }

      {
        // calcula inputshaft a partir do driveshaft
        if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
        {
          // Input-shaft RPM is derived from the driveshaft only when the log has no measured
          // input-shaft channel.
          try
          {
            LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
          }
          catch
          {
          }
        }

        //Caso influa no equalibrio, pega pela velocidade
        if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null
            && LogFile.Channels.Find(x =>
              x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
        {
          // Falls back to the speed-based estimate only when neither the measured channel nor the
          // driveshaft-derived one from the step above is present. At most one of the two derived
          // input-shaft channels is added.
          try
          {
            LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
          }
          catch
          {
          }
        }



      }

      // clutch slip
      {
        try
        {
          // Runs after the input-shaft steps, so any input-shaft channel added above is already in
          // the list when this one is built.
          LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
        }
        catch
        {
        }
      }


      //EGT Media
      try
      {
        LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
      }
      catch
      {
      }

      LogFile.Channels.AddRange(tempList);

    }

    /// <summary>
    /// Can only shorten EndTime, never extend it. Example: EndTime 60 with the TopChannel's last
    /// sample at 58.5 after the offset gives EndTime 58.5, while a last sample at 62 leaves 60.
    /// When no channel of the TopChannel type exists, nothing changes.
    /// </summary>
    private void LocateEndTime()
    {

      var videoDuration = LogFile.EndTime;          //Valor inicial é o tempo do arquivo
      // The TopChannel channel bounds the zoom; its time at its own last index becomes
      // the end when that is earlier than the file's end time.
      var bottom = LogFile.GetChannelByType(LogFile.TopChannel);   //Pega o canal mais rapido para ser o Bottom do zoom.

      if (bottom != null)                           //Caso exista, o zoom vai ser no máximo com o canal
        videoDuration = bottom.GetTime(bottom.Values.Count - 1, LogFile.OffSetTime);

      if (videoDuration < LogFile.EndTime)          //caso seja um valor existente valido, seta como tempo de video
        LogFile.EndTime = videoDuration;
    }

    /// <summary>
    /// Finds the last moment the two-step validated signal switches on and makes it the file's time
    /// offset. If no channel of that type exists, no field is touched.
    /// </summary>
    private void LocateStartTime()
    {
      const InSensor.MeasureTypeEnum enumRef = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
      var stageOne = LogFile.Channels.Where(x => x.ChannelType == enumRef).FirstOrDefault();

      if (stageOne != null)
      {
        var hasRelease = false;
        double pos = 0;
        // Records a time only on a transition into 1, meaning the first 1 or a 1 that follows a 0.
        // Later transitions overwrite earlier ones, and values other than 0 and 1 leave the state
        // as it is. Example: values 0,1,1,0,1 record index 1, then index 4, so pos ends as the
        // time of index 4.
        for (var i = 0; i < stageOne.Values.Count; i++)
        {
          if (stageOne.Values[i] == 1 && !hasRelease)
          {
            // The time is computed with the offset in force before this method changes it.
            pos = stageOne.GetTime(i, LogFile.OffSetTime);
            hasRelease = true;
          }
          else if (stageOne.Values[i] == 0)
          {
            hasRelease = false;
          }
        }

        // Written even when no transition was found, which resets the offset to 0.
        LogFile.OffSetTime = pos;

        // Only a positive offset changes StartTime, setting it to -1; a zero offset leaves
        // StartTime as it was.
        if (pos > 0)
          LogFile.StartTime = -1;

        // End time is recomputed because GetTime now uses the new OffSetTime. Since LocateEndTime
        // only lowers EndTime, this can trim it further but cannot restore a larger value.
        LocateEndTime();
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Reads the same word that UpdateData stores as AdjustID, at index 2 after the start marker
    /// and fill version. Returns -1 when the buffer has fewer than three words.
    /// </summary>
    public int GetAdjustID(List<short> buffer)
    {
      return buffer.Count > 2 ? buffer[2] : -1;
    }

    /// <summary>
    /// Layout read: word 0 is the marker, 1 the fill version, 2 the adjust ID and 3 the channel
    /// count. Words 4-11 hold the four digital headers and 12-13 the cut type and rate. Then come
    /// two words per extra channel, then the samples. A buffer shorter than the header throws
    /// ArgumentOutOfRangeException from the list indexer.
    /// </summary>
    public void UpdateData(List<short> buffer, List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
    {
      var i = 0;

      // 0xAAAA does not fit in a short, so the unchecked cast compares against the same bit
      // pattern (-21846). The post-increment already moves i to 1, so the header reads continue at
      // word 1.
      if (buffer[i++] != unchecked((short)0xAAAA))
      {
        throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));
      }

      // The old channel list is replaced before any further validation, so an exception later in
      // this method leaves LogFile holding a partly built list.
      LogFile.Channels = new List<DataloggerChannel>();
      LogFile.FileVersion = FILE_VERSION;
      LogFile.Version = buffer[i++];          //Versão de preenchimento
      LogFile.AdjustID = buffer[i++];         //ID da calibração
      LogFile.ChannelsCount = buffer[i++];    //Quantidade de canais presente

      //EntradasDigitais
      var digitalByte = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
      // Together with the line above, the four digital headers consume words 4 to 11, two words
      // each, in argument order.
      var digitalByte2 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
      var digitalByte3 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
      var digitalByte4 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);


      //Entradas digitais primarias
      var digitalChannel1 = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex,
        SampleRate = digitalByte.SampleRate,
      };
      // The four digital channels are only carriers. They gather the packed digital samples in the
      // loop below and are removed once their headers' UpdateValues has received them and the
      // headers' Channels lists have been appended.
      LogFile.Channels.Add(digitalChannel1);

      //Entradas digitais primarias
      var digitalChannel2 = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index,
        SampleRate = digitalByte2.SampleRate,
      };
      LogFile.Channels.Add(digitalChannel2);

      //Entradas digitais secundárias
      var digitalChannel3 = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index,
        SampleRate = digitalByte3.SampleRate,
      };
      LogFile.Channels.Add(digitalChannel3);

      //Entradas digitais secundárias
      var digitalChannel4 = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index,
        SampleRate = digitalByte4.SampleRate,
      };
      LogFile.Channels.Add(digitalChannel4);


      // Word 12 is the cut channel's type and word 13 its sample rate. This channel is also only a
      // carrier; InsertCutChannel splits it and it is removed afterwards.
      var cutChannelBuffer = new DataloggerChannel();
      cutChannelBuffer.ChannelType = ((int)buffer[i++]).TryParseEnum(cutChannelBuffer.ChannelType);
      cutChannelBuffer.SampleRate = buffer[i++];
      LogFile.Channels.Add(cutChannelBuffer);

      // Count starts at 5, the four digital carriers plus the cut carrier, so ChannelsCount
      // includes them. Example: ChannelsCount 8 reads three more descriptors (six words), while a
      // ChannelsCount of 5 or less reads none.
      var count = LogFile.Channels.Count;
      while (count < LogFile.ChannelsCount)
      {
        try
        {
          var channel = new DataloggerChannel();
          channel.ChannelType = ((int)buffer[i++]).TryParseEnum(channel.ChannelType);
          channel.SampleRate = buffer[i++];

          //Caso nao exista, pega do plugin datalog.
          channel.Enable = channel.ChannelType.GetEnabledChannels();
          channel.Visible = channel.ChannelType.GetVisibleChannels();

          channel.Smooth = DataloggerUtils.GetSmoothChannels(ChannelValueTypeEnum.Analog, channel.ChannelType);
          channel.MinValue = channel.ChannelType.GetMeasureMinValue(LogFile.Adjust);
          channel.MaxValue = channel.ChannelType.GetMeasureMaxValue(LogFile.Adjust);
          channel.FixScale = channel.ChannelType.GetFixedScaleConfig();
          channel.MinValue = 0;
          channel.MaxValue = 1;
          channel.ChannelValueType = ChannelValueTypeEnum.Analog;

          LogFile.Channels.Add(channel);

          // The channel is added before this check, so a zero rate aborts the decode with that
          // channel already in the partial list.
          if (channel.SampleRate == 0)
            throw new Exception("Não é possível montar o log: Sample inválido.");
        }
        catch (Exception e)
        {
          // Any failure in a descriptor, including reading past the end of the buffer, is logged
          // to the console and rethrown, ending UpdateData.
          Console.WriteLine(e);
          throw e;
        }
        count++;
      }

      // Sets the order in which the sample loop reads channels, so the buffer's interleaving must
      // follow ascending SampleRate. OrderBy is stable, so channels with equal rates keep their
      // header order.
      LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();  //ordena a lista pala taxa de aquisiçao
      // Samples come in blocks of 1000 ticks, and on tick t every channel whose SampleRate divides
      // t takes the next word. Example: rates 1 and 10 take 1000 and 100 words per block, and on
      // tick 10 the rate-1 channel reads before the rate-10 one. A final partial block just stops
      // adding values once the buffer is exhausted.
      while (i < buffer.Count)
      {
        for (var timeLocator = 1; timeLocator <= 1000; timeLocator++)
        {
          foreach (var channel in LogFile.Channels)
          {
            // For a SampleRate of 0 the remainder is NaN, which never equals 0, so such a channel
            // takes no samples.
            var divideOnSecond = (timeLocator % (double)channel.SampleRate);
            if (divideOnSecond == 0)
            {
              if (i < buffer.Count)
                channel.Values.Add(channel.ChannelType.GetMeasureValue(buffer[i++], LogFile.Adjust, VERSION));
            }
          }
        }
      }

      //Ajeita o LogDuration baseado no cut se houver
      LocateEndTime();

      //Insert Cut Type
      InsertCutChannel(cutChannelBuffer);   //É necessario ser antes das entradas digitais para em caso de erro, a entrada digital falhar.

      // Each header receives its carrier only after every sample is read. Its Channels list is
      // appended next, keeping only the enabled entries.
      digitalByte.UpdateValues(digitalChannel1);
      digitalByte2.UpdateValues(digitalChannel2);
      digitalByte3.UpdateValues(digitalChannel3);
      digitalByte4.UpdateValues(digitalChannel4);

      //Insert Digital Chanels
      InsertDigitalChannels(digitalByte.Channels);
      InsertDigitalChannels(digitalByte2.Channels);
      InsertDigitalChannels(digitalByte3.Channels);
      InsertDigitalChannels(digitalByte4.Channels);

      // The carriers are taken out only now, after InsertCutChannel and the digital headers have
      // used their values.
      LogFile.Channels.Remove(digitalChannel1);
      LogFile.Channels.Remove(digitalChannel2);
      LogFile.Channels.Remove(digitalChannel3);
      LogFile.Channels.Remove(digitalChannel4);
      LogFile.Channels.Remove(cutChannelBuffer);


      //Ajusta as variáveis para exibição
      for (int j = 0; j < LogFile.Channels.Count; ++j)
      {
        // Colour, group and order are set only for the channels present at this point; math
        // channels added next keep whatever their factory methods assign.
        LogFile.Channels[j].ColorR = LogFile.Channels[j].ChannelType.GetChannelColor().R;
        LogFile.Channels[j].ColorG = LogFile.Channels[j].ChannelType.GetChannelColor().G;
        LogFile.Channels[j].ColorB = LogFile.Channels[j].ChannelType.GetChannelColor().B;
        LogFile.Channels[j].Group = LogFile.Channels[j].ChannelType.GetGroupChannels();
        LogFile.Channels[j].Order = LogFile.Channels[j].ChannelType.GetOrderChannels();
      }

      InsertMathChannels();


      // Final display order is by Group, then by Order, replacing the rate order used during
      // sampling.
      LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
      // Runs last because it searches the finished list and shifts OffSetTime, which its own
      // LocateEndTime call then uses.
      LocateStartTime();
    }

    /// <summary>
    /// Splits the packed cut carrier into 16 channels, one per cut type. Each has the carrier's
    /// sample rate, Cut value type, no smoothing and a 0-100 range.
    /// </summary>
    private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
    {
      DataloggerChannel secureMode = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };

      secureMode.Visible = secureMode.ChannelType.GetVisibleChannels();
      secureMode.Enable = secureMode.ChannelType.GetEnabledChannels();
      secureMode.MinValue = 0;
      secureMode.MaxValue = 100;


      DataloggerChannel hardCut = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      hardCut.Visible = hardCut.ChannelType.GetVisibleChannels();
      hardCut.Enable = hardCut.ChannelType.GetEnabledChannels();
      hardCut.MinValue = 0;
      hardCut.MaxValue = 100;


      DataloggerChannel burnoutCut = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      burnoutCut.Visible = burnoutCut.ChannelType.GetVisibleChannels();
      burnoutCut.Enable = burnoutCut.ChannelType.GetEnabledChannels();
      burnoutCut.MinValue = 0;
      burnoutCut.MaxValue = 100;


      DataloggerChannel burnoutLimit = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      burnoutLimit.Visible = burnoutLimit.ChannelType.GetVisibleChannels();
      burnoutLimit.Enable = burnoutLimit.ChannelType.GetEnabledChannels();
      burnoutLimit.MinValue = 0;
      burnoutLimit.MaxValue = 100;


      DataloggerChannel twoStepCut = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      twoStepCut.Visible = twoStepCut.ChannelType.GetVisibleChannels();
      twoStepCut.Enable = twoStepCut.ChannelType.GetEnabledChannels();
      twoStepCut.MinValue = 0;
      twoStepCut.MaxValue = 100;


      DataloggerChannel revLimitter = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      revLimitter.Visible = revLimitter.ChannelType.GetVisibleChannels();
      revLimitter.Enable = revLimitter.ChannelType.GetEnabledChannels();
      revLimitter.MinValue = 0;
      revLimitter.MaxValue = 100;



      DataloggerChannel externalCut = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      externalCut.Visible = externalCut.ChannelType.GetVisibleChannels();
      externalCut.Enable = externalCut.ChannelType.GetEnabledChannels();
      externalCut.MinValue = 0;
      externalCut.MaxValue = 100;


      DataloggerChannel driveShaftCut = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      driveShaftCut.Visible = driveShaftCut.ChannelType.GetVisibleChannels();
      driveShaftCut.Enable = driveShaftCut.ChannelType.GetEnabledChannels();
      driveShaftCut.MinValue = 0;
      driveShaftCut.MaxValue = 100;

      DataloggerChannel threeStepCut = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      threeStepCut.Visible = threeStepCut.ChannelType.GetVisibleChannels();
      threeStepCut.Enable = threeStepCut.ChannelType.GetEnabledChannels();
      threeStepCut.MinValue = 0;
      threeStepCut.MaxValue = 100;

      DataloggerChannel msdCut = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      msdCut.Visible = msdCut.ChannelType.GetVisibleChannels();
      msdCut.Enable = msdCut.ChannelType.GetEnabledChannels();
      msdCut.MinValue = 0;
      msdCut.MaxValue = 100;

      DataloggerChannel wheelieControl = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      wheelieControl.Visible = wheelieControl.ChannelType.GetVisibleChannels();
      wheelieControl.Enable = wheelieControl.ChannelType.GetEnabledChannels();
      wheelieControl.MinValue = 0;
      wheelieControl.MaxValue = 100;

      DataloggerChannel davisCtrl = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      davisCtrl.Visible = davisCtrl.ChannelType.GetVisibleChannels();
      davisCtrl.Enable = davisCtrl.ChannelType.GetEnabledChannels();
      davisCtrl.MinValue = 0;
      davisCtrl.MaxValue = 100;

      DataloggerChannel gearChangeOutCtrl = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      gearChangeOutCtrl.Visible = gearChangeOutCtrl.ChannelType.GetVisibleChannels();
      gearChangeOutCtrl.Enable = gearChangeOutCtrl.ChannelType.GetEnabledChannels();
      gearChangeOutCtrl.MinValue = 0;
      gearChangeOutCtrl.MaxValue = 100;

      DataloggerChannel gearChangeCtrl = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      gearChangeCtrl.Visible = gearChangeCtrl.ChannelType.GetVisibleChannels();
      gearChangeCtrl.Enable = gearChangeCtrl.ChannelType.GetEnabledChannels();
      gearChangeCtrl.MinValue = 0;
      gearChangeCtrl.MaxValue = 100;

      DataloggerChannel pitLimitCtrl = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      pitLimitCtrl.Visible = pitLimitCtrl.ChannelType.GetVisibleChannels();
      pitLimitCtrl.Enable = pitLimitCtrl.ChannelType.GetEnabledChannels();
      pitLimitCtrl.MinValue = 0;
      pitLimitCtrl.MaxValue = 100;

      DataloggerChannel tractionCtrl = new DataloggerChannel()
      {
        ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL,
        SampleRate = cutChannelBuffer.SampleRate,
        ChannelValueType = ChannelValueTypeEnum.Cut,
        Smooth = 0,
      };
      tractionCtrl.Visible = tractionCtrl.ChannelType.GetVisibleChannels();
      tractionCtrl.Enable = tractionCtrl.ChannelType.GetEnabledChannels();
      tractionCtrl.MinValue = 0;
      tractionCtrl.MaxValue = 100;

      // Each carrier sample adds exactly one value to every one of the 16 channels, so they all
      // stay as long as the carrier. The active type receives the low byte and every other channel
      // receives 0.
      for (var j = 0; j < cutChannelBuffer.Values.Count; j++)
      {
        //Pega o valor e processa para formatar em 2 bytes
        var bufferTemp = cutChannelBuffer.Values[j];
        // Values outside the unsigned 16-bit range are treated as 0, which prevents
        // Convert.ToUInt16 below from throwing OverflowException on them.
        if (bufferTemp > 65535 || bufferTemp < 0)
          bufferTemp = 0;

        //Retorna o Cut Ativo
        var cutType = (CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(bufferTemp));

        // Example: a value of 0x0532 (1330) selects the CutTypeEnum member whose value is 5 and
        // stores 50 (0x32) in that member's channel. A high byte that matches none of the tested
        // members stores 0 in all 16 channels.
        double buf = BitMisc.GetLowByte(Convert.ToUInt16(bufferTemp));

        if (cutType == CutTypeEnum.CUT_SECURE_MODE_RPM)
          secureMode.Values.Add(buf);
        else
          secureMode.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_HARD_CUT_RPM)
          hardCut.Values.Add(buf);
        else
          hardCut.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_BURNOUT_CUT_RPM)
          burnoutCut.Values.Add(buf);
        else
          burnoutCut.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
          burnoutLimit.Values.Add(buf);
        else
          burnoutLimit.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
          twoStepCut.Values.Add(buf);
        else
          twoStepCut.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_REVLIMITER_CTRL)
          revLimitter.Values.Add(buf);
        else
          revLimitter.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_EXTERN_LIMIT)
          externalCut.Values.Add(buf);
        else
          externalCut.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
          driveShaftCut.Values.Add(buf);
        else
          driveShaftCut.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_THREESTEP_CUT_RPM)
          threeStepCut.Values.Add(buf);
        else
          threeStepCut.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_MSDCUTSECURE_RPM)
          msdCut.Values.Add(buf);
        else
          msdCut.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_WHEELIE_CTRL)
          wheelieControl.Values.Add(buf);
        else
          wheelieControl.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_DAVIS_CTRL)
          davisCtrl.Values.Add(buf);
        else
          davisCtrl.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
          gearChangeOutCtrl.Values.Add(buf);
        else
          gearChangeOutCtrl.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_GEARCHANGE_CTRL)
          gearChangeCtrl.Values.Add(buf);
        else
          gearChangeCtrl.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_PITLIMIT_CTRL)
          pitLimitCtrl.Values.Add(buf);
        else
          pitLimitCtrl.Values.Add(0);

        if (cutType == CutTypeEnum.CUT_TRACTION_CTRL)
          tractionCtrl.Values.Add(buf);
        else
          tractionCtrl.Values.Add(0);

      }



      //Secure mode
      if (secureMode.Values.Where(x => x > 0).Count() == 0)
        secureMode.Enable = false;

      // A channel whose samples are all 0 or below is disabled but still added, so each of the 16
      // always appears in LogFile.Channels.
      LogFile.Channels.Add(secureMode);

      //Hard Cut
      if (hardCut.Values.Where(x => x > 0).Count() == 0)
        hardCut.Enable = false;

      LogFile.Channels.Add(hardCut);

      //Burnout Cut
      if (burnoutCut.Values.Where(x => x > 0).Count() == 0)
        burnoutCut.Enable = false;

      LogFile.Channels.Add(burnoutCut);

      //Burnout Limit
      if (burnoutLimit.Values.Where(x => x > 0).Count() == 0)
        burnoutLimit.Enable = false;

      LogFile.Channels.Add(burnoutLimit);

      //Two Step Cut
      if (twoStepCut.Values.Where(x => x > 0).Count() == 0)
        twoStepCut.Enable = false;

      LogFile.Channels.Add(twoStepCut);

      //Revlimiter
      if (revLimitter.Values.Where(x => x > 0).Count() == 0)
        revLimitter.Enable = false;

      LogFile.Channels.Add(revLimitter);

      //External Cut
      if (externalCut.Values.Where(x => x > 0).Count() == 0)
        externalCut.Enable = false;

      LogFile.Channels.Add(externalCut);

      //DriveShaft Cut
      if (driveShaftCut.Values.Where(x => x > 0).Count() == 0)
        driveShaftCut.Enable = false;

      LogFile.Channels.Add(driveShaftCut);

      //ThreeStep Cut
      if (threeStepCut.Values.Where(x => x > 0).Count() == 0)
        threeStepCut.Enable = false;

      LogFile.Channels.Add(threeStepCut);

      //MSD Cut
      if (msdCut.Values.Where(x => x > 0).Count() == 0)
        msdCut.Enable = false;

      LogFile.Channels.Add(msdCut);

      //Wheelie
      if (wheelieControl.Values.Where(x => x > 0).Count() == 0)
        wheelieControl.Enable = false;

      LogFile.Channels.Add(wheelieControl);

      //Davis
      if (davisCtrl.Values.Where(x => x > 0).Count() == 0)
        davisCtrl.Enable = false;

      LogFile.Channels.Add(davisCtrl);

      //Launch Control
      if (gearChangeOutCtrl.Values.Where(x => x > 0).Count() == 0)
        gearChangeOutCtrl.Enable = false;

      LogFile.Channels.Add(gearChangeOutCtrl);

      //Change Control
      if (gearChangeCtrl.Values.Where(x => x > 0).Count() == 0)
        gearChangeCtrl.Enable = false;

      LogFile.Channels.Add(gearChangeCtrl);

      //PitLimit Control
      if (pitLimitCtrl.Values.Where(x => x > 0).Count() == 0)
        pitLimitCtrl.Enable = false;

      LogFile.Channels.Add(pitLimitCtrl);

      //Traction Control
      if (tractionCtrl.Values.Where(x => x > 0).Count() == 0)
        tractionCtrl.Enable = false;

      LogFile.Channels.Add(tractionCtrl);






    }

    /// <summary>
    /// The list passed in is not modified; disabled channels are simply not copied into
    /// LogFile.Channels. An empty or all-disabled list adds nothing.
    /// </summary>
    private void InsertDigitalChannels(List<DataloggerChannel> list)
    {
      //remove as entradas  digitais desativadas.
      var enableList = list.Where(x => x.Enable).ToList();

      foreach (var channel in enableList)
        LogFile.Channels.Add(channel);
    }
    #endregion


    /// <summary>
    /// Passed as the version argument to every GetMeasureValue call in the sample loop. It is
    /// separate from LogFile.Version, which holds word 1 of the buffer.
    /// </summary>
    private static readonly int VERSION = 147;

  }
}
