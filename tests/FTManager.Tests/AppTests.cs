#nullable disable
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using CalbeTro;
using CalbeTro.Utils;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using Steema.TeeChart;
using Xunit;

namespace FTManager.Tests
{
    // The Android app on its stand-ins. One collection: the app keeps its settings and log in statics.
    [Collection("CalbeTroApp")]
    public class AppTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder under the temp path for its logs and the app's
        /// data directory.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "calbetro_test_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured when the test class is built, before Start touches the looper, and restored in
        /// Dispose.
        /// </summary>
        readonly SynchronizationContext oldContext = SynchronizationContext.Current;
        MainActivity main;
        MenuBuilder menu;

        public AppTests()
        {
            Directory.CreateDirectory(dir);
            // The downloaded sample log is looked for under this data directory.
            Application.DataDirectory = Path.Combine(dir, "data");
            // Known values for each setting the tests read, saved so that a LoadSettings inside a
            // test also starts from them.
            AppConfig.ShowDownload = false;
            AppConfig.DefaultPress = Units.AppUnitsEnum.Press_BAR;
            AppConfig.MeasureSerie_1 = InSensor.MeasureTypeEnum.RPMIndex;
            AppConfig.MeasureSerie_2 = InSensor.MeasureTypeEnum.MAPIndex;
            AppConfig.SampleLogUrl = "http://127.0.0.1:9/none.ftml";   // never the vendor's address
            AppConfig.SaveSettings(Application.Context);
        }

        public void Dispose() => SynchronizationContext.SetSynchronizationContext(oldContext);

        /// <summary>
        /// Writes a ten-sample log to a new file and returns its path; without channels it gives
        /// the empty log that the error and no-channel cases use.
        /// </summary>
        string MakeLog(bool withChannels = true)
        {
            var log = new DataloggerFile();
            if (withChannels)
            {
                // RPM runs from 1000 to 1900 in steps of 100 and MAP from 0.0 to 0.9. The status
                // channel is 0 for samples 0 and 1, 1 for samples 2 to 4, and 8 from sample 5, so
                // it changes twice.
                log.Channels.Add(Channel(InSensor.MeasureTypeEnum.RPMIndex, i => 1000 + 100 * i));
                log.Channels.Add(Channel(InSensor.MeasureTypeEnum.MAPIndex, i => 0.1 * i));
                log.Channels.Add(Channel(InSensor.MeasureTypeEnum.StatusEventIndex, i => i >= 5 ? 8 : i >= 2 ? 1 : 0));
            }
            string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".ftml");
            Assert.True(DataloggerFile.Save(log, path, out _));
            return path;
        }

        static DataloggerChannel Channel(InSensor.MeasureTypeEnum type, Func<int, double> value)
        {
            var c = new DataloggerChannel { ChannelType = type, SampleRate = 100, MinValue = 0, MaxValue = 10000 };
            // Ten values, value(0) to value(9).
            for (int i = 0; i < 10; i++) c.Values.Add(value(i));
            return c;
        }

        void Start(Intent intent = null)
        {
            // Inside the test: xunit sets its own context around the test method.
            Looper.PrepareMainLooper();
            main = new MainActivity();
            // Set before PerformCreate so that creation sees the view intent.
            if (intent != null) main.Intent = intent;
            main.PerformCreate(null);
            menu = new MenuBuilder();
            // Built once per Start; Tap looks items up in it by id.
            main.OnCreateOptionsMenu(menu);
        }

        void Tap(int id) => main.OnOptionsItemSelected(menu.FindItem(id));

        void Open(string path)
        {
            Tap(Resource.Id.menuopen);
            // No picker runs: the result of MainActivity's last started request is delivered
            // directly, with the log file's URI as data.
            main.DispatchActivityResult(main.Started.Last().RequestCode, Result.Ok, new Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(path))));
            WaitLoaded();
        }

        static void WaitLoaded()
        {
            // Waits on the last progress dialog shown; the assert fails if it still shows after 20
            // seconds of running the main looper.
            var progress = AlertDialog.Shown.OfType<ProgressDialog>().Last();
            Assert.True(Looper.MainLooper.RunUntil(() => !progress.IsShowing, TimeSpan.FromSeconds(20)));
        }

        /// <summary>
        /// The chart is taken as the first child of the chart layout.
        /// </summary>
        TChart Chart => (TChart)main.FindViewById<LinearLayout>(Resource.Id.chartlayout).GetChildAt(0);
        MyFastLine Serie(int i) => (MyFastLine)Chart.Series[i];

        [Fact]
        public void OpenedLogIsChartedWithTheChosenChannels()
        {
            Start();
            Open(MakeLog());

            Assert.Equal("RPM", Serie(0).Name);
            // Samples 0 and 1 of RPM: 1000 + 100 × 0 and 1000 + 100 × 1.
            Assert.Equal(new[] { 1000.0, 1100.0 }, Serie(0).YValues.Take(2));
            Assert.Equal(0.1, Serie(0).XValues[0], 6);
            // The series menu item shows the name of the channel it charts.
            Assert.Equal("RPM", menu.FindItem(Resource.Id.menuserie_1).Title);
        }

        [Fact]
        public void LogHandedInByAViewIntentIsLoadedThroughTheStart()
        {
            // The log arrives as the URI of an ActionView intent, so only the wait follows, with
            // no menu tap.
            Start(new Intent(Intent.ActionView).SetData(Android.Net.Uri.FromFile(new Java.IO.File(MakeLog()))));
            WaitLoaded();

            Assert.Equal("RPM", Serie(0).Name);
            Assert.Equal(new[] { 1000.0, 1100.0 }, Serie(0).YValues.Take(2));
        }

        [Fact]
        public void ChannelPickedFromTheListReplacesTheSeriesAndIsSaved()
        {
            Start();
            Open(MakeLog());
            Tap(Resource.Id.menuserie_1);
            // The list activity is created by hand, and its result is handed back to
            // MainActivity's last request.
            var list = new ChannelListActivity();
            list.PerformCreate(null);
            var rows = list.FindViewById<ListView>(Resource.Id.channel_list);
            // The MAP row is found by its text, not by its position.
            int map = Enumerable.Range(0, rows.ChildCount).First(i => rows.GetChildAt(i).FindViewById<TextView>(Resource.Id.text_item1).Text == "MAP");
            rows.PerformItemClick(rows.GetChildAt(map), map, map);
            main.DispatchActivityResult(main.Started.Last().RequestCode, list.ResultCode, list.ResultData);

            Assert.Equal("MAP", Serie(0).Name);
            // Clearing the static first means only the saved settings can bring MAPIndex back.
            AppConfig.MeasureSerie_1 = InSensor.MeasureTypeEnum.Nenhum;
            AppConfig.LoadSettings(Application.Context);
            Assert.Equal(InSensor.MeasureTypeEnum.MAPIndex, AppConfig.MeasureSerie_1);
        }

        [Fact]
        public void UnitMenuChecksTheUnitSavesItAndConvertsTheNextPlot()
        {
            Start();
            Tap(Resource.Id.menu_psi);

            Assert.True(menu.FindItem(Resource.Id.menu_psi).IsChecked);
            Assert.False(menu.FindItem(Resource.Id.menu_bar).IsChecked);
            // Resetting to BAR before loading shows that PSI came from the saved settings.
            AppConfig.DefaultPress = Units.AppUnitsEnum.Press_BAR;
            AppConfig.LoadSettings(Application.Context);
            Assert.Equal(Units.AppUnitsEnum.Press_PSI, AppConfig.DefaultPress);

            Open(MakeLog());
            Assert.Equal("psi", Serie(1).Unidade);
            // Sample 1 of MAP is 0.1 bar, shown as 0.1 × PSI_PER_BAR psi.
            Assert.Equal(0.1 * Units.PSI_PER_BAR, Serie(1).YValues[1], 6);
        }

        [Fact]
        public void AxisWithoutAutoMaximumWidensToTheDataInTheShownUnits()
        {
            AppConfig.DefaultPress = Units.AppUnitsEnum.Press_PSI;
            // Saved before Start, so the plot is in psi from the first load.
            AppConfig.SaveSettings(Application.Context);
            var log = new DataloggerFile { FileVersion = DataloggerFile.FILE_VERSION };
            log.Channels.Add(Channel(InSensor.MeasureTypeEnum.RPMIndex, i => 1000 + 100 * i));
            // MAP rises to 0.3 × 9 = 2.7 bar, above the fixed maximum of 2 that MaxAuto = false
            // keeps.
            var map = Channel(InSensor.MeasureTypeEnum.MAPIndex, i => 0.3 * i);
            map.MaxValue = 2;
            map.MaxAuto = false;
            log.Channels.Add(map);
            string path = Path.Combine(dir, "boost.ftml");
            Assert.True(DataloggerFile.Save(log, path, out _));
            Start();
            Open(path);

            // The axis maximum is 2.7 bar expressed in psi, not the channel's 2, so the fixed
            // maximum gives way to the data and is converted to the shown unit.
            Assert.Equal(2.7 * Units.PSI_PER_BAR, Serie(1).CustomVertAxis.Maximum, 6);
        }

        [Fact]
        public void SeriesWhoseChannelTheNextLogLacksIsCleared()
        {
            Start();
            Open(MakeLog());
            // The second log has only RPM, so the first log's MAP series has no channel.
            var log = new DataloggerFile();
            log.Channels.Add(Channel(InSensor.MeasureTypeEnum.RPMIndex, i => 1000 + 100 * i));
            string path = Path.Combine(dir, "rpm_only.ftml");
            Assert.True(DataloggerFile.Save(log, path, out _));
            Open(path);

            Assert.Equal(1, Chart.Series.Count);
            Assert.Equal("", main.FindViewById<CurrentValueCtrl>(Resource.Id.serie_2).Text.Trim());
            Assert.True(menu.FindItem(Resource.Id.menuserie_2).IsVisible);
        }

        [Fact]
        public void EcuUnitsKeepTheLoggedUnits()
        {
            AppConfig.DefaultTemp = Units.AppUnitsEnum.Temp_Fahrenheit;
            AppConfig.DataloggerUnitsECU = true;
            // The finally resets DataloggerUnitsECU even when an assert fails, because the static
            // outlives the test.
            try
            {
                Assert.Equal("°C", MeasureTypeUtils.GetUnitToDatalogger(InSensor.MeasureTypeEnum.EngineTempIndex, null));
                Assert.Equal(90, MeasureTypeUtils.GetValueToDatalogger(InSensor.MeasureTypeEnum.EngineTempIndex, 90, null, false));
            }
            finally { AppConfig.DataloggerUnitsECU = false; }
            // Without ECU units Fahrenheit applies: 90 × 9 / 5 + 32 = 194.
            Assert.Equal(194, MeasureTypeUtils.GetValueToDatalogger(InSensor.MeasureTypeEnum.EngineTempIndex, 90, null, false), 6);
            // With the last argument true the offset of 32 is left out: 10 × 9 / 5 = 18, as for a
            // temperature difference.
            Assert.Equal(18, MeasureTypeUtils.GetValueToDatalogger(InSensor.MeasureTypeEnum.EngineTempIndex, 10, null, true), 6);
        }

        [Fact]
        public void StatusEventsListOneRowPerEventChange()
        {
            Start();
            Open(MakeLog());
            Tap(Resource.Id.menuevent);
            var events = new StatusEventsActivity();
            events.PerformCreate(null);
            var rows = events.FindViewById<ListView>(Resource.Id.status_list);

            // Two rows for the two changes, 0 to 1 at sample 2 and 1 to 8 at sample 5.
            Assert.Equal(2, rows.ChildCount);
            Assert.Equal("Gap sync error", rows.GetChildAt(0).FindViewById<TextView>(Resource.Id.text_des).Text);
            Assert.Equal("0.30 s", rows.GetChildAt(0).FindViewById<TextView>(Resource.Id.text_time).Text);
            Assert.Equal("Cylinder 3 injector fault", rows.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_des).Text);
        }

        [Fact]
        public void SampleLogIsDownloadedFromTheSettingsAddressAndOpened()
        {
            byte[] body = File.ReadAllBytes(MakeLog());
            var listener = new HttpListener();
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);   // a free port on this machine
            probe.Start();
            // The port is read and the probe is stopped so that HttpListener can bind that port.
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // Answers one request with the log's bytes and their length.
            Task.Run(async () =>
            {
                var ctx = await listener.GetContextAsync();
                ctx.Response.ContentLength64 = body.Length;
                await ctx.Response.OutputStream.WriteAsync(body);
                ctx.Response.Close();
            });
            AppConfig.SampleLogUrl = $"http://127.0.0.1:{port}/LogSample.ftml";
            // Saved before Start so the app reads this address.
            AppConfig.SaveSettings(Application.Context);
            Start();
            Tap(Resource.Id.menudownload);
            // Confirms the download dialog with its positive button.
            AlertDialog.Shown.Last().GetButton((int)DialogButtonType.Positive).PerformClick();
            // Runs the main looper until the chart has a series; on timeout, the toasts shown are
            // joined into the failure message.
            Assert.True(Looper.MainLooper.RunUntil(() => Chart.Series.Count > 0, TimeSpan.FromSeconds(20)), string.Join("|", Toast.Shown));
            listener.Stop();

            Assert.Equal("RPM", Serie(0).Name);
            // A finished download turns ShowDownload off and keeps the file under files in the
            // data directory, named as in the URL.
            Assert.False(AppConfig.ShowDownload);
            Assert.True(File.Exists(Path.Combine(Application.DataDirectory, "files", "LogSample.ftml")));
        }

        [Fact]
        public void TranslateGivesTheStringOrItsKey()
        {
            Assert.Equal("Cam signal not found", RealTimeStatusEvents.StatusEventEnum.CamSignalNotFoundEnum.Translate());
            // A member with no string gives its key, StatusEventEnum_ followed by the member name.
            Assert.Equal("StatusEventEnum_MissToothEventEnum", RealTimeStatusEvents.StatusEventEnum.MissToothEventEnum.Translate());
        }

        [Fact]
        public void UnreadableLogShowsTheOpenErrorAndLogWithoutChannelsChartsNothing()
        {
            Start();
            string broken = Path.Combine(dir, "broken.ftml");
            // The first 40 bytes of a valid channel-less log give a cut file.
            File.WriteAllBytes(broken, File.ReadAllBytes(MakeLog(false))[..40]);
            Open(broken);
            Assert.Equal("Error on open file", AlertDialog.Shown.Last().Title);

            // A log that opens but has no channels.
            Open(MakeLog(false));
            Assert.Equal(0, Chart.Series.Count);
            // With no channels, the events menu starts no activity.
            int started = main.Started.Count;
            Tap(Resource.Id.menuevent);
            Assert.Equal(started, main.Started.Count);
        }
    }
}
