/*
 * Turns a raw buffer of 16-bit words from a datalogger into the channels of the DataloggerFile
 * held in LogFile. UpdateData reads a fixed header and a list of channel descriptors, then deals
 * the remaining words out to the channels by sample rate. It then expands the raw cut and digital
 * holder channels into separate channels, removes the holders, styles and sorts the list and adds
 * math channels. LocateEndTime and LocateStartTime then adjust the file's time window.
 * LocateStartTime changes OffSetTime and then calls LocateEndTime again, so it must run after the
 * final channel list is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
	/// <summary>
	/// Converter for buffers in the 154 layout; all parsed state is written into LogFile rather
	/// than kept in this object.
	/// </summary>
	public class Converter_154 : IConverter
	{
		/// <summary>
		/// Passed to GetMeasureValue so each raw sample word is converted by the rules for this
		/// layout.
		/// </summary>
		private static readonly int VERSION = 154;

		/// <summary>
		/// The file that UpdateData fills; its Channels list is replaced on each call and its
		/// header fields are overwritten.
		/// </summary>
		public DataloggerFile LogFile { get; set; }

		public Converter_154(DataloggerFile logFile)
		{
			this.LogFile = logFile;
		}

		/// <summary>
		/// Reads word 2, the same slot that UpdateData stores as AdjustID, without checking the
		/// start marker. A buffer of 2 or fewer words gives -1; a null buffer throws.
		/// </summary>
		public int GetAdjustID(List<short> buffer)
		{
			if (buffer.Count > 2)
				return buffer[2];

			return -1;
		}

		public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
		{
			// Single read cursor through the whole buffer; every header field, descriptor and
			// sample advances it in file order.
			int index = 0;

			//Valida id de inicio de grava??o
			if (buffer[index++] != unchecked((short)0xAAAA))
				throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

			// A fresh list, so a repeated call does not keep channels from an earlier parse.
			LogFile.Channels = new List<DataloggerChannel>();

			// FileVersion takes the class constant, while Version takes the word read from the
			// buffer.
			LogFile.FileVersion = DataloggerFile.FILE_VERSION;
			LogFile.Version = buffer[index++];
			LogFile.AdjustID = buffer[index++];
			// ChannelsCount counts the six fixed channels built below as well, so only
			// ChannelsCount minus 6 descriptors follow them.
			LogFile.ChannelsCount = buffer[index++];
			// Each counter joins two consecutive words into one value. C# evaluates arguments left
			// to right, so the first word read is the first argument. Words 4 to 11 cover the four
			// counters.
			LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
			LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
			LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
			LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);

			// Words 12 to 21 are five pairs, one pair for each digital descriptor; what each pair
			// means is decided by those classes.
			var digitalChannel = new DataloggerDigitalChannel(buffer[index++], buffer[index++]);
			var digital2Channel = new DataloggerDigitalChannel2(buffer[index++], buffer[index++]);
			var digital3Channel = new DataloggerDigitalChannel3(buffer[index++], buffer[index++]);
			var digital4Channel = new DataloggerDigitalChannel4(buffer[index++], buffer[index++]);
			var digital5Channel = new DataloggerDigitalChannel5(buffer[index++], buffer[index++]);

			//Adiciona canais digitais
			var digitalBufferChannel = new DataloggerChannel();
			// Each holder channel only collects raw digital words during sampling, at the rate of
			// its descriptor; after sampling it is expanded and then removed.
			digitalBufferChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
			digitalBufferChannel.SampleRate = digitalChannel.SampleRate;
			LogFile.Channels.Add(digitalBufferChannel);

			var digital2BufferChannel = new DataloggerChannel();
			digital2BufferChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
			digital2BufferChannel.SampleRate = digital2Channel.SampleRate;
			LogFile.Channels.Add(digital2BufferChannel);

			var digital3BufferChannel = new DataloggerChannel();
			digital3BufferChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
			digital3BufferChannel.SampleRate = digital3Channel.SampleRate;
			LogFile.Channels.Add(digital3BufferChannel);

			var digital4BufferChannel = new DataloggerChannel();
			digital4BufferChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
			digital4BufferChannel.SampleRate = digital4Channel.SampleRate;
			LogFile.Channels.Add(digital4BufferChannel);

			var digital5BufferChannel = new DataloggerChannel();
			digital5BufferChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
			digital5BufferChannel.SampleRate = digital5Channel.SampleRate;
			LogFile.Channels.Add(digital5BufferChannel);

			//Preenche ??ltimo canal digital
			var cutChannel = new DataloggerChannel();
			// Words 22 and 23 give the cut channel's type and sample rate. Like the digital
			// holders, it is a raw channel that is expanded and removed later.
			cutChannel.ChannelType = ((int)buffer[index++]).TryParseEnum(cutChannel.ChannelType);
			cutChannel.SampleRate = buffer[index++];

			LogFile.Channels.Add(cutChannel);

			// Starts at 6, the five digital holders plus the cut channel. Example: ChannelsCount
			// 10 reads 4 descriptor pairs from words 24 to 31, and sample data starts at word 32.
			int i = LogFile.Channels.Count;
			while (i < LogFile.ChannelsCount)
			{
				try
				{
					var channel = new DataloggerChannel();
					// One type word and one rate word per analog channel; per-type display
					// defaults then come from DataloggerUtils.
					channel.ChannelType = ((int)buffer[index++]).TryParseEnum(channel.ChannelType);
					channel.SampleRate = buffer[index++];
					channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
					channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
					channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
					channel.MinValue = channel.ChannelType.GetMeasureMinValue(LogFile.Adjust);
					channel.MaxValue = channel.ChannelType.GetMeasureMaxValue(LogFile.Adjust);
					channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

					channel.MinValue = 0;
					channel.MaxValue = 1;

					// Marked Analog so later steps treat these as plain measured values, unlike
					// the Cut and digital channels.
					channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
					LogFile.Channels.Add(channel);


					// The channel is already in LogFile.Channels when a zero rate throws. A zero
					// rate is rejected because the sampling loop takes the sample step modulo the
					// rate.
					if (channel.SampleRate == 0)
						throw new Exception("Não é possível montar o log: Sample inválido.");
				}
				catch (Exception ex)
				{
					// Logs and rethrows, so any descriptor error aborts the whole parse and leaves
					// LogFile partly filled.
					Console.WriteLine(ex);
					throw ex;
				}

				i++;
			}

			//Ordena pela sample
			LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();
			
			// The ascending rate sort fixes the order in which channels take words within each
			// step, and a stable sort keeps header order for equal rates. Each pass of this loop
			// is one block of 1000 steps, repeated until the buffer runs out.
			while(index < buffer.Count)
			{
				for(int sample = 1; sample <= 1000; sample++)
				{
					foreach(var channel in LogFile.Channels)
					{
						// A channel takes one word at each step that is a multiple of its
						// SampleRate. Example: with rates 1 and 5, step 5 gives one word to the
						// rate-1 channel and then one to the rate-5 channel. A 1000-step block
						// gives them 1000 and 200 words.
						var mult = Convert.ToDouble(sample) % Convert.ToDouble(channel.SampleRate);
					
						if (mult == 0)
                        {
							// Stops reading mid-block when the buffer ends, so the last block may
							// give channels fewer values than a full block.
							if (index < buffer.Count)
							    channel.Values.Add(channel.ChannelType.GetMeasureValue(buffer[index++], LogFile.Adjust, VERSION));
						}
					}
				}
			}

			// This runs before the cut and digital channels are inserted.
			LocateEndTime();

			//Insere canal com os tipos de corte
			InsertCutChannel(cutChannel);

			//Adiciona os canais digitais ao log 
			digitalChannel.UpdateValues(digitalBufferChannel);
			digital2Channel.UpdateValues(digital2BufferChannel);
			digital3Channel.UpdateValues(digital3BufferChannel);
			digital4Channel.UpdateValues(digital4BufferChannel);
			digital5Channel.UpdateValues(digital5BufferChannel);


			// Only channels that the descriptor left enabled are added; see InsertDigitalChannels.
			InsertDigitalChannels(digitalChannel.Channels);
			InsertDigitalChannels(digital2Channel.Channels);
			InsertDigitalChannels(digital3Channel.Channels);
			InsertDigitalChannels(digital4Channel.Channels);
			InsertDigitalChannels(digital5Channel.Channels);

			// The raw holders are dropped now that their contents live in the expanded channels;
			// they must not be styled, sorted or shown.
			LogFile.Channels.Remove(digitalBufferChannel);
			LogFile.Channels.Remove(digital2BufferChannel);
			LogFile.Channels.Remove(digital3BufferChannel);
			LogFile.Channels.Remove(digital4BufferChannel);
			LogFile.Channels.Remove(digital5BufferChannel);
			LogFile.Channels.Remove(cutChannel);

			// The flags channel is an analog channel from the descriptor list that gets split into
			// flag channels in the same way. This happens only when the log contains one.
			var flagsChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
			if (flagsChannel != null)
            {
				// Built with the flags channel's own rate so the split channels keep its timing.
				var digitalFlags = new DataloggerDigitalVeldeNixFlags(flagsChannel.SampleRate);
				digitalFlags.UpdateValues(flagsChannel);
				InsertDigitalChannels(digitalFlags.Channels);
				LogFile.Channels.Remove(flagsChannel);
			}


			for (int channelIndex = 0;channelIndex < LogFile.Channels.Count; channelIndex++)
            {
				// Color, group and order are assigned before InsertMathChannels runs, so math
				// channels keep whatever their Create_ methods gave them.
				LogFile.Channels[channelIndex].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[channelIndex].ChannelType).R;
				LogFile.Channels[channelIndex].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[channelIndex].ChannelType).G;
				LogFile.Channels[channelIndex].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[channelIndex].ChannelType).B;
				LogFile.Channels[channelIndex].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[channelIndex].ChannelType);
				LogFile.Channels[channelIndex].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[channelIndex].ChannelType);
			}

			// Runs after styling and before the final sort, so math channels are placed by their
			// own Group and Order.
			InsertMathChannels();

			// Final display order: group first, then order within the group.
			LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

			//Localiza o tempo inicial do log antes vez pelo canal two step
			LocateStartTime();
		}

		/// <summary>
		/// Lowers EndTime to the time of the last sample index of the top channel, measured on
		/// the top channel. It never raises EndTime. It does nothing when the top channel is
		/// absent.
		/// </summary>
		void LocateEndTime()
        {
			double endTime = LogFile.EndTime;
			var topChannel = LogFile.GetChannelByType(LogFile.TopChannel); 
			if (topChannel != null)
				endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

			if (endTime < LogFile.EndTime)
				LogFile.EndTime = endTime;
		}

		/// <summary>
		/// Moves the time origin to the last point where the two-step channel switches to 1, then
		/// recomputes the end time against that origin. It does nothing when the final channel list
		/// has no two-step channel.
		/// </summary>
		void LocateStartTime()
        {
			var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
			var twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault(); //Canal two step
            if (twoStepChannel != null)
            {
				bool flag = false;
				double startTimeFoud = 0;

				// A value of 1 records a time only when flag is clear, and only a 0 clears the
				// flag. Example: values 0,1,1,0,1 record index 1 and then index 4, so index 4
				// wins. Values other than 0 and 1 leave the flag unchanged.
				for (int valueIndex = 0; valueIndex < twoStepChannel.Values.Count; valueIndex++)
				{
					if (twoStepChannel.Values[valueIndex] == 1 && !flag)
					{
						// The time is measured against the offset in force before this call.
						startTimeFoud = twoStepChannel.GetTime(valueIndex, LogFile.OffSetTime);
						flag = true;
					}
					else if (twoStepChannel.Values[valueIndex] == 0)
						flag = false;
				}

				// Set even when no 1 was found, in which case the offset becomes 0.
				LogFile.OffSetTime = startTimeFoud;

				// A found start above 0 sets StartTime to -1.
				if (startTimeFoud > 0)
					LogFile.StartTime = -1;

				// Needed because the offset has just changed and LocateEndTime measures against
				// it.
				LocateEndTime();
			}
		}

		/// <summary>
		/// Adds derived channels built by LogFile from channels already in the list. Each creator
		/// has its own try block, so one that throws is skipped without blocking the rest or
		/// failing the parse.
		/// </summary>
		void InsertMathChannels()
        {
			// Without an Adjust no math channel is attempted.
			if (LogFile.Adjust == null)
				return;

			var channelsList = new List<DataloggerChannel>();

			try
			{
				LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
			}
			catch { }

			try
			{
				LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());

			}
			catch { }

			// The input shaft channel is derived from the driveshaft only when no measured input
			// shaft channel exists.
			if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
			{
				try
				{
					LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
				}
				catch { }
			}

			// The speed-based derivation is the last fallback. It runs only when neither a
			// measured nor a driveshaft-derived input shaft channel is present, so it must stay
			// after the driveshaft attempt.
			if (
				(LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null) &&
				(LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
				)
			{

				try
				{
					LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
				}
				catch { }
			}

			try
			{
				LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());

			}
			catch { }

			try
			{
				LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());

			}
			catch { }

			try
			{
				LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
			}
			catch { }

			try
			{
				LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
			}
			catch { }

			LogFile.Channels.AddRange(channelsList);
		}

		/// <summary>
		/// Splits each packed cut word into 16 Cut channels, one for each cut type in the checks
		/// below. Each word appends exactly one value to every one of them, so all stay
		/// index-aligned with the buffer channel. All use the buffer's sample rate and a 0 to 100
		/// range, with no smoothing.
		/// </summary>
		void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
			var cutChannel = new DataloggerChannel();
			cutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
			cutChannel.SampleRate = cutChannelBuffer.SampleRate;
			cutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannel.Smooth = 0;
			cutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutChannel.ChannelType);
			cutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutChannel.ChannelType);
			cutChannel.MinValue = 0;
			cutChannel.MaxValue = 100;

			var cutChannelHard = new DataloggerChannel();
			cutChannelHard.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
			cutChannelHard.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelHard.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelHard.Smooth = 0;
			cutChannelHard.Visible = DataloggerUtils.GetVisibleChannels(cutChannelHard.ChannelType);
			cutChannelHard.Enable = DataloggerUtils.GetEnabledChannels(cutChannelHard.ChannelType);
			cutChannelHard.MinValue = 0;
			cutChannelHard.MaxValue = 100;

			var cutChannelBurnoutCut = new DataloggerChannel();
			cutChannelBurnoutCut.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
			cutChannelBurnoutCut.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelBurnoutCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelBurnoutCut.Smooth = 0;
			cutChannelBurnoutCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelBurnoutCut.ChannelType);
			cutChannelBurnoutCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelBurnoutCut.ChannelType);
			cutChannelBurnoutCut.MinValue = 0;
			cutChannelBurnoutCut.MaxValue = 100;

			var cutChannelBurnoutLimit = new DataloggerChannel();
			cutChannelBurnoutLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
			cutChannelBurnoutLimit.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelBurnoutLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelBurnoutLimit.Smooth = 0;
			cutChannelBurnoutLimit.Visible = DataloggerUtils.GetVisibleChannels(cutChannelBurnoutLimit.ChannelType);
			cutChannelBurnoutLimit.Enable = DataloggerUtils.GetEnabledChannels(cutChannelBurnoutLimit.ChannelType);
			cutChannelBurnoutLimit.MinValue = 0;
			cutChannelBurnoutLimit.MaxValue = 100;

			var cutChannelTwoStepCut = new DataloggerChannel();
			cutChannelTwoStepCut.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
			cutChannelTwoStepCut.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelTwoStepCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelTwoStepCut.Smooth = 0;
			cutChannelTwoStepCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelTwoStepCut.ChannelType);
			cutChannelTwoStepCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelTwoStepCut.ChannelType);
			cutChannelTwoStepCut.MinValue = 0;
			cutChannelTwoStepCut.MaxValue = 100;

			var cutChannelRevLimiter = new DataloggerChannel();
			cutChannelRevLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
			cutChannelRevLimiter.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelRevLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelRevLimiter.Smooth = 0;
			cutChannelRevLimiter.Visible = DataloggerUtils.GetVisibleChannels(cutChannelRevLimiter.ChannelType);
			cutChannelRevLimiter.Enable = DataloggerUtils.GetEnabledChannels(cutChannelRevLimiter.ChannelType);
			cutChannelRevLimiter.MinValue = 0;
			cutChannelRevLimiter.MaxValue = 100;

			var cutChannelExternLimit = new DataloggerChannel();
			cutChannelExternLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
			cutChannelExternLimit.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelExternLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelExternLimit.Smooth = 0;
			cutChannelExternLimit.Visible = DataloggerUtils.GetVisibleChannels(cutChannelExternLimit.ChannelType);
			cutChannelExternLimit.Enable = DataloggerUtils.GetEnabledChannels(cutChannelExternLimit.ChannelType);
			cutChannelExternLimit.MinValue = 0;
			cutChannelExternLimit.MaxValue = 100;

			var cutChannelShaftLimiter = new DataloggerChannel();
			cutChannelShaftLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
			cutChannelShaftLimiter.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelShaftLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelShaftLimiter.Smooth = 0;
			cutChannelShaftLimiter.Visible = DataloggerUtils.GetVisibleChannels(cutChannelShaftLimiter.ChannelType);
			cutChannelShaftLimiter.Enable = DataloggerUtils.GetEnabledChannels(cutChannelShaftLimiter.ChannelType);
			cutChannelShaftLimiter.MinValue = 0;
			cutChannelShaftLimiter.MaxValue = 100;

			var cutChannelThreeStepCut = new DataloggerChannel();
			cutChannelThreeStepCut.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
			cutChannelThreeStepCut.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelThreeStepCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelThreeStepCut.Smooth = 0;
			cutChannelThreeStepCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelThreeStepCut.ChannelType);
			cutChannelThreeStepCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelThreeStepCut.ChannelType);
			cutChannelThreeStepCut.MinValue = 0;
			cutChannelThreeStepCut.MaxValue = 100;

			var cutChannelMsdCutSecure = new DataloggerChannel();
			cutChannelMsdCutSecure.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
			cutChannelMsdCutSecure.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelMsdCutSecure.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelMsdCutSecure.Smooth = 0;
			cutChannelMsdCutSecure.Visible = DataloggerUtils.GetVisibleChannels(cutChannelMsdCutSecure.ChannelType);
			cutChannelMsdCutSecure.Enable = DataloggerUtils.GetEnabledChannels(cutChannelMsdCutSecure.ChannelType);
			cutChannelMsdCutSecure.MinValue = 0;
			cutChannelMsdCutSecure.MaxValue = 100;

			var cutChannelWHEELIECTRL = new DataloggerChannel();
			cutChannelWHEELIECTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
			cutChannelWHEELIECTRL.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelWHEELIECTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelWHEELIECTRL.Smooth = 0;
			cutChannelWHEELIECTRL.Visible = DataloggerUtils.GetVisibleChannels(cutChannelWHEELIECTRL.ChannelType);
			cutChannelWHEELIECTRL.Enable = DataloggerUtils.GetEnabledChannels(cutChannelWHEELIECTRL.ChannelType);
			cutChannelWHEELIECTRL.MinValue = 0;
			cutChannelWHEELIECTRL.MaxValue = 100;

			var cutChannelDAVISCTRL = new DataloggerChannel();
			cutChannelDAVISCTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
			cutChannelDAVISCTRL.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelDAVISCTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelDAVISCTRL.Smooth = 0;
			cutChannelDAVISCTRL.Visible = DataloggerUtils.GetVisibleChannels(cutChannelDAVISCTRL.ChannelType);
			cutChannelDAVISCTRL.Enable = DataloggerUtils.GetEnabledChannels(cutChannelDAVISCTRL.ChannelType);
			cutChannelDAVISCTRL.MinValue = 0;
			cutChannelDAVISCTRL.MaxValue = 100;

			var cutChannelGearChangeoutCTRL = new DataloggerChannel();
			cutChannelGearChangeoutCTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
			cutChannelGearChangeoutCTRL.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelGearChangeoutCTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelGearChangeoutCTRL.Smooth = 0;
			cutChannelGearChangeoutCTRL.Visible = DataloggerUtils.GetVisibleChannels(cutChannelGearChangeoutCTRL.ChannelType);
			cutChannelGearChangeoutCTRL.Enable = DataloggerUtils.GetEnabledChannels(cutChannelGearChangeoutCTRL.ChannelType);
			cutChannelGearChangeoutCTRL.MinValue = 0;
			cutChannelGearChangeoutCTRL.MaxValue = 100;

			var cutChannelGearChange = new DataloggerChannel();
			cutChannelGearChange.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
			cutChannelGearChange.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelGearChange.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelGearChange.Smooth = 0;
			cutChannelGearChange.Visible = DataloggerUtils.GetVisibleChannels(cutChannelGearChange.ChannelType);
			cutChannelGearChange.Enable = DataloggerUtils.GetEnabledChannels(cutChannelGearChange.ChannelType);
			cutChannelGearChange.MinValue = 0;
			cutChannelGearChange.MaxValue = 100;

			var cutChannelPitLimit = new DataloggerChannel();
			cutChannelPitLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
			cutChannelPitLimit.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelPitLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelPitLimit.Smooth = 0;
			cutChannelPitLimit.Visible = DataloggerUtils.GetVisibleChannels(cutChannelPitLimit.ChannelType);
			cutChannelPitLimit.Enable = DataloggerUtils.GetEnabledChannels(cutChannelPitLimit.ChannelType);
			cutChannelPitLimit.MinValue = 0;
			cutChannelPitLimit.MaxValue = 100;


			var cutChannelTraction = new DataloggerChannel();
			cutChannelTraction.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
			cutChannelTraction.SampleRate = cutChannelBuffer.SampleRate;
			cutChannelTraction.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
			cutChannelTraction.Smooth = 0;
			cutChannelTraction.Visible = DataloggerUtils.GetVisibleChannels(cutChannelTraction.ChannelType);
			cutChannelTraction.Enable = DataloggerUtils.GetEnabledChannels(cutChannelTraction.ChannelType);
			cutChannelTraction.MinValue = 0;
			cutChannelTraction.MaxValue = 100;

			// For each word, at most one channel gets the rpm byte and all others get 0. A high
			// byte that matches none of the 16 types gives 0 everywhere.
			for (int valueIndex = 0; valueIndex < cutChannelBuffer.Values.Count; valueIndex++)
			{
				var val = cutChannelBuffer.Values[valueIndex];
				// Values outside the 16-bit unsigned range are forced to 0 before the conversion
				// to ushort below.
				if (val > 65535 || val < 0)
					val = 0;

				// High byte is the cut type and low byte the rpm. Example: 0x0305 gives cut type
				// value 3 and rpm 5.
				var cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(val));
				var rpm = BitMisc.GetLowByte(Convert.ToUInt16(val));

				if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) cutChannel.Values.Add(rpm);
				else cutChannel.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) cutChannelHard.Values.Add(rpm);
				else cutChannelHard.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) cutChannelBurnoutCut.Values.Add(rpm);
				else cutChannelBurnoutCut.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) cutChannelBurnoutLimit.Values.Add(rpm);
				else cutChannelBurnoutLimit.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) cutChannelTwoStepCut.Values.Add(rpm);
				else cutChannelTwoStepCut.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) cutChannelRevLimiter.Values.Add(rpm);
				else cutChannelRevLimiter.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) cutChannelExternLimit.Values.Add(rpm);
				else cutChannelExternLimit.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) cutChannelShaftLimiter.Values.Add(rpm);
				else cutChannelShaftLimiter.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) cutChannelThreeStepCut.Values.Add(rpm);
				else cutChannelThreeStepCut.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) cutChannelMsdCutSecure.Values.Add(rpm);
				else cutChannelMsdCutSecure.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) cutChannelWHEELIECTRL.Values.Add(rpm);
				else cutChannelWHEELIECTRL.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) cutChannelDAVISCTRL.Values.Add(rpm);
				else cutChannelDAVISCTRL.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) cutChannelGearChangeoutCTRL.Values.Add(rpm);
				else cutChannelGearChangeoutCTRL.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) cutChannelGearChange.Values.Add(rpm);
				else cutChannelGearChange.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL) cutChannelPitLimit.Values.Add(rpm);
				else cutChannelPitLimit.Values.Add(0);

				if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL) cutChannelTraction.Values.Add(rpm);
				else cutChannelTraction.Values.Add(0);
			}

			//Desativa pq não foi usado
			if (cutChannel.Values.Where(x => x > 0).Count() == 0)
				cutChannel.Enable = false;
			// Each channel with no positive value has already been disabled just above, but is
			// still added. A matching cut with an rpm byte of 0 therefore counts as unused.
			LogFile.Channels.Add(cutChannel);

			if (cutChannelHard.Values.Where(x => x > 0).Count() == 0)
				cutChannelHard.Enable = false;
			LogFile.Channels.Add(cutChannelHard);

			if (cutChannelBurnoutCut.Values.Where(x => x > 0).Count() == 0)
				cutChannelBurnoutCut.Enable = false;
			LogFile.Channels.Add(cutChannelBurnoutCut);

			if (cutChannelBurnoutLimit.Values.Where(x => x > 0).Count() == 0)
				cutChannelBurnoutLimit.Enable = false;
			LogFile.Channels.Add(cutChannelBurnoutLimit);

			if (cutChannelTwoStepCut.Values.Where(x => x > 0).Count() == 0)
				cutChannelTwoStepCut.Enable = false;
			LogFile.Channels.Add(cutChannelTwoStepCut);

			if (cutChannelRevLimiter.Values.Where(x => x > 0).Count() == 0)
				cutChannelRevLimiter.Enable = false;
			LogFile.Channels.Add(cutChannelRevLimiter);

			if (cutChannelExternLimit.Values.Where(x => x > 0).Count() == 0)
				cutChannelExternLimit.Enable = false;
			LogFile.Channels.Add(cutChannelExternLimit);

			if (cutChannelShaftLimiter.Values.Where(x => x > 0).Count() == 0)
				cutChannelShaftLimiter.Enable = false;
			LogFile.Channels.Add(cutChannelShaftLimiter);

			if (cutChannelThreeStepCut.Values.Where(x => x > 0).Count() == 0)
				cutChannelThreeStepCut.Enable = false;
			LogFile.Channels.Add(cutChannelThreeStepCut);

			if (cutChannelMsdCutSecure.Values.Where(x => x > 0).Count() == 0)
				cutChannelMsdCutSecure.Enable = false;
			LogFile.Channels.Add(cutChannelMsdCutSecure);

			if (cutChannelWHEELIECTRL.Values.Where(x => x > 0).Count() == 0)
				cutChannelWHEELIECTRL.Enable = false;
			LogFile.Channels.Add(cutChannelWHEELIECTRL);

			if (cutChannelDAVISCTRL.Values.Where(x => x > 0).Count() == 0)
				cutChannelDAVISCTRL.Enable = false;
			LogFile.Channels.Add(cutChannelDAVISCTRL);

			if (cutChannelGearChangeoutCTRL.Values.Where(x => x > 0).Count() == 0)
				cutChannelGearChangeoutCTRL.Enable = false;
			LogFile.Channels.Add(cutChannelGearChangeoutCTRL);

			if (cutChannelGearChange.Values.Where(x => x > 0).Count() == 0)
				cutChannelGearChange.Enable = false;
			LogFile.Channels.Add(cutChannelGearChange);

			if (cutChannelPitLimit.Values.Where(x => x > 0).Count() == 0)
				cutChannelPitLimit.Enable = false;
			LogFile.Channels.Add(cutChannelPitLimit);

			if (cutChannelTraction.Values.Where(x => x > 0).Count() == 0)
				cutChannelTraction.Enable = false;
			LogFile.Channels.Add(cutChannelTraction);

		}

		/// <summary>
		/// Adds only channels whose Enable is set, so disabled bit channels never reach
		/// LogFile.Channels. The order of the input list is kept.
		/// </summary>
		void InsertDigitalChannels(List<DataloggerChannel> list)
        {
			var digitalList = list.Where(x => x.Enable).ToList();

			foreach (var channel in digitalList)
				LogFile.Channels.Add(channel);

		}
	}
}
