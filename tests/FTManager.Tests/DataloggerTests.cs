using System;
using System.IO;
using System.Linq;
using CalbeTro.Utils;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using Xunit;

namespace FTManager.Tests
{
    public class DataloggerTests
    {
        internal static DataloggerChannel Channel(InSensor.MeasureTypeEnum type, int sampleRate, bool enable, params double[] values)
        {
            var ch = new DataloggerChannel { ChannelType = type, SampleRate = sampleRate, Enable = enable };
            ch.Values.AddRange(values);
            return ch;
        }

        /// <summary>A log saved with the library's own DataloggerFile.Save: RPM and TPS with values,
        /// a disabled wheel speed, an empty MAP channel.</summary>
        internal static string SaveSampleLog(string dir)
        {
            var log = new DataloggerFile { Adjust = new Adjust(), FileVersion = DataloggerFile.FILE_VERSION };
            log.Channels.Add(Channel(InSensor.MeasureTypeEnum.RPMIndex, 100, true, 1000, 2000, 3500));
            log.Channels.Add(Channel(InSensor.MeasureTypeEnum.TPSIndex, 200, true, 10, 55.5));
            log.Channels.Add(Channel(InSensor.MeasureTypeEnum.WheelSpeed1Index, 100, false, 36, 36, 36, 36));
            log.Channels.Add(Channel(InSensor.MeasureTypeEnum.MAPIndex, 100, true));
            log.Times.Driver = "Ana";

            var path = Path.Combine(dir, "log.ftml");
            Assert.True(DataloggerFile.Save(log, path, out Exception err), err?.ToString());
            return path;
        }

        [Fact]
        public void SaveLoadAndDistanceMathChannel()
        {
            var dir = Directory.CreateTempSubdirectory("dlog").FullName;
            var path = SaveSampleLog(dir);

            var log = DataloggerFile.Load(path, out Exception err);
            Assert.Null(err);
            Assert.Equal(DataloggerFile.FILE_VERSION, log.FileVersion);
            Assert.Equal(4, log.Channels.Count);
            Assert.Equal(new double[] { 1000, 2000, 3500 }, log.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex).Values);
            Assert.False(log.GetChannelByType(InSensor.MeasureTypeEnum.WheelSpeed1Index).Enable);
            Assert.Equal("Ana", log.Times.Driver);

            // 36 km/h sampled every 100 ms: 1 m per sample.
            var distance = log.Create_Distance_MathChannel();
            Assert.Equal(InSensor.MeasureTypeEnum.Distance_Math, distance.ChannelType);
            Assert.Equal(new double[] { 1, 2, 3 }, distance.Values.Select(v => Math.Round(v, 6)));
            Assert.Equal(3, distance.MaxValue, 6);
        }

        /// <summary>An old log (zipped XML) still loads: its old enum values are corrected and it is saved again in binary.</summary>
        [Fact]
        public void OldXmlLogLoadsAndIsResavedAsBinary()
        {
            var adjust = new Adjust();
            adjust.GenerateDefaultValues();
            adjust.Config.HardCutRPM = 7345;
            var old = new DataloggerFile { Adjust = adjust, FileVersion = 30 };
            old.Channels.Add(Channel(InSensor.MeasureTypeEnum.DutyBankA, 100, true, 1, 2));
            var xml = new StringWriter();
            new System.Xml.Serialization.XmlSerializer(typeof(DataloggerFile)).Serialize(xml, old);
            var path = Path.Combine(Directory.CreateTempSubdirectory("dlog").FullName, "old.ftml");
            File.WriteAllBytes(path, FTManager_Bll.Util.ZipHelper.Zip(System.Text.Encoding.UTF8.GetBytes(xml.ToString())));

            var log = DataloggerFile.Load(path, out _);
            Assert.Equal(InSensor.MeasureTypeEnum.InjBankADutyIndex, log.Channels.Single().ChannelType);
            Assert.Equal(new double[] { 1, 2 }, log.Channels[0].Values);
            Assert.Equal(7345, log.Adjust.Config.HardCutRPM);
            Assert.NotNull(DataloggerFile.Load(path, out Exception err));
            Assert.Null(err);
        }

        [Fact]
        public void MathChannelWithoutSourceThrows()
        {
            var log = new DataloggerFile { Adjust = new Adjust() };
            log.Channels.Add(Channel(InSensor.MeasureTypeEnum.TPSIndex, 100, true, 1, 2));
            Assert.Throws<Exception>(() => log.Create_Distance_MathChannel());
            Assert.Throws<Exception>(() => new DataloggerFile().Create_Distance_MathChannel());
        }

        /// <summary>A log older than file version 38 gets its Distance math channel made anew on load.</summary>
        [Fact]
        public void OldLogGetsItsDistanceChannelMadeAnew()
        {
            var old = new DataloggerFile { Adjust = new Adjust(), FileVersion = 37 };
            old.Channels.Add(Channel(InSensor.MeasureTypeEnum.WheelSpeed1Index, 100, true, 36, 36, 36, 36));
            old.Channels.Add(Channel(InSensor.MeasureTypeEnum.Distance_Math, 100, true, 9, 9, 9));
            var path = Path.Combine(Directory.CreateTempSubdirectory("dlog").FullName, "old.ftml");
            Assert.True(DataloggerFile.Save(old, path, out Exception err), err?.ToString());

            var log = DataloggerFile.Load(path, out err);
            Assert.Null(err);
            Assert.Equal(new double[] { 1, 2, 3 }, log.GetChannelByType(InSensor.MeasureTypeEnum.Distance_Math).Values.Select(v => Math.Round(v, 6)));
        }

        /// <summary>The app's loader fills the empty tables of a log's adjust as the defaults are made.</summary>
        [Fact]
        public void EmptyTablesOfALoadedAdjustAreFilledAsTheDefaults()
        {
            var log = DataloggerFileUtils.Load(File.OpenRead(SaveSampleLog(Directory.CreateTempSubdirectory("dlog").FullName)), out Exception err);
            Assert.Null(err);
            var defaults = new Adjust();
            defaults.GenerateDefaultValues();
            Assert.True(log.Adjust.IgnTables.Ign_Startup_Temp_Table == defaults.IgnTables.Ign_Startup_Temp_Table);
            Assert.True(log.Adjust.InjTables.Inj_CylinderTrim_LoMap_Table == defaults.InjTables.Inj_CylinderTrim_LoMap_Table);
            Assert.NotEmpty(log.Adjust.InjTables.Inj_CylinderTrim_LoMap_Table.Tabela);
        }

        /// <summary>GetTemporaryFile writes a loadable copy of the log and leaves no intermediate file behind.</summary>
        [Fact]
        public void TemporaryFileLoadsAndLeavesNoIntermediateFile()
        {
            var log = DataloggerFile.Load(SaveSampleLog(Directory.CreateTempSubdirectory("dlog").FullName), out Exception err);
            string[] Intermediates() => Directory.GetFiles(Path.GetTempPath(), "*.ftltmp");
            var before = Intermediates();
            var copy = log.GetTemporaryFile();
            Assert.Equal(4, DataloggerFile.Load(copy, out err).Channels.Count);
            File.Delete(copy);
            // Another test's file may be open for a moment; a left file stays.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !Intermediates().Except(before).Any(), 2000));
        }

        [Fact]
        public void ChannelsOfEveryDigitalGroupAreDigital()
        {
            var groups = new[] { DataloggerFile.DIGITAL_CHANNELS_1, DataloggerFile.DIGITAL_CHANNELS_4, DataloggerFile.DIGITAL_CHANNELS_5, DataloggerFile.DIGITAL_CHANNELS_6,
                DataloggerFile.DIGITAL_CHANNELS_7, DataloggerFile.DIGITAL_CHANNELS_8, DataloggerFile.DIGITAL_CHANNELS_9, DataloggerFile.DIGITAL_CHANNELS_10 };
            Assert.All(groups.SelectMany(g => g), m => Assert.True(DataloggerFile.IsDigitalChannel(m)));
            Assert.False(DataloggerFile.IsDigitalChannel(InSensor.MeasureTypeEnum.RPMIndex));
        }
    }
}
