using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using Xunit;

namespace FTManager.Tests
{
    /// <summary>
    /// Run swaps the process-wide Console writers, so both test classes share this collection to
    /// run one at a time and keep their captured output apart.
    /// </summary>
    [Collection("Console")]
    public class FtmlConverterTests
    {
        static (int code, string output) Run(params string[] args)
        {
            var outWriter = new StringWriter();
            TextWriter oldOut = Console.Out, oldErr = Console.Error;
            Console.SetOut(outWriter);
            // Errors share the writer so a message is captured whichever stream the converter
            // writes it to.
            Console.SetError(outWriter);
            try
            {
                // The converter's Main runs in this process, and the cast requires it to return an
                // int exit code.
                var code = (int)Assembly.Load("FtmlConverter").EntryPoint!.Invoke(null, new object[] { args })!;
                return (code, outWriter.ToString());
            }
            finally { Console.SetOut(oldOut); Console.SetError(oldErr); }
        }

        /// <summary>Reads the .ftlog: header channel map, then the samples (id -> value per time).</summary>
        static (short[] map, SortedDictionary<uint, Dictionary<short, float>> samples) ReadFtlog(string path)
        {
            using var br = new BinaryReader(File.OpenRead(path));
            Assert.Equal(510, br.ReadInt32());
            long mapAddress = br.ReadInt64(), logAddress = br.ReadInt64();
            // The channel map sits at offset 60 and ends at the first -1 or after 1000 entries;
            // TakeWhile stops reading at the terminator.
            br.BaseStream.Position = 60;
            var map = Enumerable.Range(0, 1000).Select(_ => br.ReadInt16()).TakeWhile(x => x != -1).ToArray();
            Assert.Equal(2316, mapAddress);
            br.BaseStream.Position = logAddress;
            var samples = new SortedDictionary<uint, Dictionary<short, float>>();
            // Samples start with three 0xFFFF words; the optional TLV sections start with 00 'FTX1' 00.
            while (br.BaseStream.Position < br.BaseStream.Length && br.ReadUInt16() == 65535)
            {
                // The remaining two words of the marker must also be 0xFFFF before the timestamp.
                Assert.Equal(new ushort[] { 65535, 65535 }, new[] { br.ReadUInt16(), br.ReadUInt16() });
                uint t = br.ReadUInt32();
                int n = br.ReadInt32();
                // Each pair is read as id then value, in stream order. An id repeated within one
                // record makes ToDictionary throw, and a repeated timestamp overwrites the earlier
                // record.
                samples[t] = Enumerable.Range(0, n).ToDictionary(_ => br.ReadInt16(), _ => br.ReadSingle());
            }
            return (map, samples);
        }

        [Fact]
        public void ConvertsToFileAndFolder()
        {
            var dir = Directory.CreateTempSubdirectory("ftml").FullName;
            var ftml = DataloggerTests.SaveSampleLog(dir);

            var outFile = Path.Combine(dir, "out.ftlog");
            var (code, text) = Run(ftml, outFile);
            Assert.True(code == 0, text);
            Assert.Contains("Canais desabilitados: 1, Canais vazios: 1", text);

            // RPM (VisionFT 1) every 100 ms, TPS (VisionFT 8) every 200 ms.
            var (map, samples) = ReadFtlog(outFile);
            Assert.Equal(new short[] { 1, 8 }, map);
            // RPM at 100, 200 and 300 plus TPS at 200 and 400 give four keys, because the two
            // channels share one record at 200.
            Assert.Equal(new uint[] { 100, 200, 300, 400 }, samples.Keys);
            var rpm = samples.Values.Where(s => s.ContainsKey(1)).Select(s => s[1]).ToList();
            var tps = samples.Values.Where(s => s.ContainsKey(8)).Select(s => s[8]).ToList();
            Assert.Equal(new float[] { 1000, 2000, 3500 }, rpm);
            Assert.Equal(new float[] { 10, 55.5f }, tps);
            Assert.Equal((1000f, 3500f), (rpm.Min(), rpm.Max()));

            var folder = Path.Combine(dir, "outdir");
            // The first run into the folder writes log.ftlog. The second must keep it and write
            // log_1.ftlog instead.
            Assert.Equal(0, Run(ftml, folder).code);
            (code, text) = Run(ftml, folder);
            Assert.Equal(0, code);
            Assert.Contains("log_1.ftlog", text);
            Assert.True(File.Exists(Path.Combine(folder, "log.ftlog")));
            Assert.Equal(samples.Keys, ReadFtlog(Path.Combine(folder, "log_1.ftlog")).samples.Keys);
        }

        /// <summary>A 10 ms channel's samples land on whole milliseconds: 8.030 s is written at 8030, one record an instant.</summary>
        [Fact]
        public void TenMillisecondChannelGivesWholeTimestamps()
        {
            var dir = Directory.CreateTempSubdirectory("ftml").FullName;
            var log = new DataloggerFile { Adjust = new Adjust(), FileVersion = DataloggerFile.FILE_VERSION };
            log.Channels.Add(DataloggerTests.Channel(InSensor.MeasureTypeEnum.RPMIndex, 10, true, Enumerable.Range(1, 2000).Select(i => (double)i).ToArray()));
            string ftml = Path.Combine(dir, "fast.ftml"), outFile = Path.Combine(dir, "fast.ftlog");
            Assert.True(DataloggerFile.Save(log, ftml, out Exception err), err?.ToString());

            Assert.Equal(0, Run(ftml, outFile).code);
            var samples = ReadFtlog(outFile).samples;
            // With 2000 samples every 10 ms the keys are 10, 20 and so on up to 20000. The 803rd
            // sample, with value 803, lands at 8030.
            Assert.Equal(Enumerable.Range(1, 2000).Select(i => (uint)(i * 10)), samples.Keys);
            Assert.Equal(803, samples[8030][1]);
        }

        [Fact]
        public void UsageAndMissingInput()
        {
            var (code, text) = Run("only-one.ftml");
            Assert.Equal(1, code);
            Assert.Contains("Uso:", text);

            (code, text) = Run(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ftml"), "x.ftlog");
            Assert.Equal(1, code);
            Assert.Contains("não encontrado", text);
        }
    }
}
