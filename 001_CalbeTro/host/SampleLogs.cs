using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.FTAdjust.IOSensors.IN;

// The logs the host example hands to the app, and the sample-log server on 127.0.0.1.
static class SampleLogs
{
    // A 10 s pull at 100 ms per sample: rpm, throttle, boost, mixture, coolant and status events.
    public static DataloggerFile Make()
    {
        var log = new DataloggerFile();
        log.Channels.Add(Channel(InSensor.MeasureTypeEnum.RPMIndex, 0, 16000, t => 1000 + 600 * t));
        log.Channels.Add(Channel(InSensor.MeasureTypeEnum.TPSIndex, 0, 100, t => Math.Min(100, 20 * t)));
        log.Channels.Add(Channel(InSensor.MeasureTypeEnum.MAPIndex, -1, 10, t => -0.5 + 0.25 * t));
        log.Channels.Add(Channel(InSensor.MeasureTypeEnum.Lambda1Index, 0.28, 2, t => 1.0 - 0.015 * t));
        log.Channels.Add(Channel(InSensor.MeasureTypeEnum.EngineTempIndex, 0, 150, t => 80 + 1.5 * t));
        // Event codes: gap sync error at 2 s, cylinder 3 injector fault at 5 s, cam signal lost at 8 s.
        var events = Channel(InSensor.MeasureTypeEnum.StatusEventIndex, 0, 2000, t => t >= 8 ? 30 : t >= 5 ? 8 : t >= 2 ? 1 : 0);
        events.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Digital;
        log.Channels.Add(events);
        return log;
    }

    static DataloggerChannel Channel(InSensor.MeasureTypeEnum type, double min, double max, Func<double, double> value)
    {
        var c = new DataloggerChannel { ChannelType = type, SampleRate = 100, MinValue = min, MaxValue = max };
        for (int i = 0; i < 100; i++) c.Values.Add(Math.Round(value(c.GetTime(i, 0)), 3));
        return c;
    }

    // Serves the bytes at http://127.0.0.1:<free port>/LogSample.ftml until disposed.
    public static IDisposable Serve(byte[] body, out string url)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        url = $"http://127.0.0.1:{port}/LogSample.ftml";
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); } catch { return; }
                ctx.Response.ContentType = "application/octet-stream";
                ctx.Response.ContentLength64 = body.Length;
                await ctx.Response.OutputStream.WriteAsync(body, 0, body.Length);
                ctx.Response.Close();
            }
        });
        return listener;
    }
}
