// Example: runs the library's two main jobs on a caller's own files.
//   log <version> <memory file> <out.ftml>     ECU datalogger memory (16-bit words, high byte first) to a .ftml
//   adjust <version> <block> <block file>      an adjust block's ECU bytes to the model (as XML) and back
using System;
using System.Collections.Generic;
using System.IO;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Converters.CalbeTro;
using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

/// <summary>
/// Checks the arguments, reads one input file and hands it to Log or Block. Any exception is
/// reported as a message and gives exit code 1.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        // Exactly four arguments, and the mode word must be one of the two names.
        if (args.Length != 4 || (args[0] != "log" && args[0] != "adjust"))
        {
            Console.Error.WriteLine("usage: log <version> <memory file> <out.ftml> | adjust <version> <block> <block file>");
            return 1;
        }
        try
        {
            int version = int.Parse(args[1]);
            // The input file is the third argument for log and the fourth for adjust.
            var bytes = new ByteArray(File.ReadAllBytes(args[0] == "log" ? args[2] : args[3]));
            if (args[0] == "log") Log(version, bytes, args[3]);
            else Block(version, Enum.Parse<Adjust.RamParameterType>(args[2]), bytes);
            return 0;
        }
        catch (Exception e)
        {
            // When there is an inner exception, the root cause's message is appended.
            Console.Error.WriteLine(e.InnerException == null ? e.Message : $"{e.Message}: {e.GetBaseException().Message}");
            return 1;
        }
    }

    static void Log(int version, ByteArray bytes, string output)
    {
        var words = new List<short>();
        // ToShort moves idx past each word it reads; the idx + 1 < Count test drops a trailing odd
        // byte, so 5 bytes give two words.
        for (int idx = 0; idx + 1 < bytes.Count;) words.Add(bytes.ToShort(ref idx));
        var adjust = new Adjust();
        // The converter needs the channel list of an adjust, so default values are generated
        // first.
        adjust.GenerateDefaultValues();
        var log = new DataloggerFile { Adjust = adjust };
        var converter = new DataloggerFileConverter(version, log);
        converter.UpdateData(words, adjust.Datalogger.FTManagerChannels);
        Console.WriteLine($"adjust id: {converter.GetAdjustID(words)}");
        foreach (var ch in log.Channels)
            Console.WriteLine($"{ch.ChannelType}: {ch.Values.Count} samples: {string.Join(" ", ch.Values)}");
        if (!DataloggerFile.Save(log, output, out Exception error)) throw error;
        Console.WriteLine($"saved {output}");
    }

    static void Block(int version, Adjust.RamParameterType block, ByteArray bytes)
    {
        var converter = new AdjustConverter(version);
        // The clone is converted, and the original bytes are kept for the comparison below.
        converter.SetData(block, bytes.Clone());
        // SaveToText returns null on failure, and then the error it gave is thrown.
        Console.WriteLine(Adjust.SaveToText(converter.Ajuste, out Exception error) ?? throw error);
        Console.WriteLine(converter.GetBuffer(block) == bytes ? "GetBuffer gives the same bytes back" : "GetBuffer gives other bytes back");
    }
}
