using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace FTManager.Tests
{
    /// <summary>
    /// BinaryFormatter serializes only types marked Serializable.
    /// </summary>
    [Serializable]
    public class ZpropSample
    {
        public string Name = "log-one";
        public byte[] AdjustStream = { 1, 2, 3, 250 };
        public int FileVersion = 7;
    }

    [Collection("Console")]
    public class ZpropTests
    {
        /// <summary>
        /// Only standard output is captured here.
        /// </summary>
        internal static (int code, string output) Run(params string[] args)
        {
            var outWriter = new StringWriter();
            var old = Console.Out;
            Console.SetOut(outWriter);
            try
            {
                var code = (int)typeof(zprop.Dyn).Assembly.EntryPoint!.Invoke(null, new object[] { args })!;
                return (code, outWriter.ToString());
            }
            finally { Console.SetOut(old); }
        }

        static string MakeFile()
        {
            var path = Path.Combine(Path.GetTempPath(), "zprop_" + Guid.NewGuid().ToString("N") + ".bin");
            // The deflate stream is disposed before the file, so the compressed data is flushed
            // before the caller reads the path.
            using var fs = File.Create(path);
            using var ds = new DeflateStream(fs, CompressionMode.Compress);
#pragma warning disable SYSLIB0011
            new BinaryFormatter().Serialize(ds, new ZpropSample());
#pragma warning restore SYSLIB0011
            return path;
        }

        [Fact]
        public void ListFieldAndOut()
        {
            var file = MakeFile();
            var (code, text) = Run(file, "--list");
            Assert.Equal(0, code);
            Assert.Contains("[AdjustStream]", text);
            Assert.Contains("[FileVersion]", text);

            (code, text) = Run(file, "--field", "adjuststream");
            Assert.Equal(0, code);
            Assert.Equal(Convert.ToBase64String(new byte[] { 1, 2, 3, 250 }), text.Trim());

            (code, text) = Run(file, "--field", "FileVersion");
            // Compared without trimming, so the value must be written with no trailing newline.
            Assert.Equal("7", text);

            var outFile = file + ".out";
            (code, _) = Run(file, "--field", "Name", "--out", outFile);
            Assert.Equal(0, code);
            Assert.Equal("log-one", File.ReadAllText(outFile));
        }

        [Fact]
        public void UsageAndMissingField()
        {
            // Exit codes are 2 for no arguments, 3 for an unknown field and 1 for a missing file.
            Assert.Equal(2, Run().code);
            var (code, text) = Run(MakeFile(), "--field", "Nope");
            Assert.Equal(3, code);
            Assert.Contains("not found", text);
            Assert.Equal(1, Run("/nonexistent/file.ftml", "--list").code);
        }
    }
}
