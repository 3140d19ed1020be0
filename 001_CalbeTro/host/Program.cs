// Host example: plays the Android OS's part for the CalbeTro app on this machine. In a new folder
// of its own it makes its log and serves it from 127.0.0.1 as the sample log, then starts
// MainActivity with an ACTION_VIEW intent for the .ftml given (or its own log), as "open with"
// does, builds its menu, picks the channel of each series, taps a unit, opens the status events,
// downloads the sample log, and prints what the app shows after each step.
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using CalbeTro;
using CalbeTro.Utils;
using FTManager_Bll.CalbeTro;
using Steema.TeeChart;

/// <summary>
/// Drives MainActivity through one fixed sequence of steps and prints what the app shows after each
/// one. Main returns 1 only when loading the log ends in a dialog that is neither the first prompt
/// nor a progress dialog. A failed save or a 30 s wait throws instead.
/// </summary>
static class Program
{
    /// <summary>
    /// Shared by every helper below and assigned in Main before any of them runs, so Tap,
    /// PickChannel and Chart must not be called earlier.
    /// </summary>
    static MainActivity main;
    static MenuBuilder menu;
    /// <summary>
    /// Both arrays are indexed by series number minus one, so series 1 to 4 line up with their menu
    /// item and their value box.
    /// </summary>
    static readonly int[] SerieMenus = { Resource.Id.menuserie_1, Resource.Id.menuserie_2, Resource.Id.menuserie_3, Resource.Id.menuserie_4 };
    static readonly int[] ValueBoxes = { Resource.Id.serie_1, Resource.Id.serie_2, Resource.Id.serie_3, Resource.Id.serie_4 };

    static int Main(string[] args)
    {
        // A new temporary folder each run, so the app's data folder and shared preferences start
        // with no files from an earlier run.
        string work = Directory.CreateTempSubdirectory("calbetro-host-").FullName;
        Application.DataDirectory = Path.Combine(work, "data");
        // The main looper is prepared before anything can post to it; Pump runs it later.
        Looper.PrepareMainLooper();

        string samplePath = Path.Combine(work, "run_1.ftml");
        Save(SampleLogs.Make(), samplePath);
        // The path is made absolute because it goes into a file URI.
        string logPath = args.Length > 0 ? Path.GetFullPath(args[0]) : samplePath;

        // The server stops when Main returns, and url receives the address it listens on.
        using var server = SampleLogs.Serve(File.ReadAllBytes(samplePath), out string url);
        // The app's download address setting, pointed at this machine's server.
        AppConfig.SampleLogUrl = url;
        // Written before the activity is created, so the address is already in the preferences the
        // app reads at start.
        AppConfig.SaveSettings(Application.Context);

        // Start the app the way Android's "open with" does: an ACTION_VIEW intent whose data is a
        // file URI for the log, with PerformCreate(null) meaning no saved state is restored.
        Step($"Start: MainActivity with ACTION_VIEW {logPath} (OnCreate, then OnStart)");
        main = new MainActivity { Intent = new Intent(Intent.ActionView).SetData(Android.Net.Uri.FromFile(new Java.IO.File(logPath))) };
        main.PerformCreate(null);
        Console.WriteLine($"toolbar: {main.ActionBar.Title}");
        // The first dialog ever shown is taken to be the opening prompt; it is answered No before
        // the menu is built.
        var prompt = AlertDialog.Shown[0];
        Console.WriteLine($"dialog: {prompt.Title} - {prompt.Message} -> tap No");
        prompt.GetButton((int)DialogButtonType.Negative).PerformClick();

        Step("Options menu");
        menu = new MenuBuilder();
        // Built once. Tap and PrintMenu use this same instance, so checked items stay checked
        // between steps.
        main.OnCreateOptionsMenu(menu);
        PrintMenu();

        Step($"{Path.GetFileName(logPath)} loaded by OnStart");
        WaitForProgress();
        var shown = AlertDialog.Shown.Last();
        // Any other dialog left on top means loading reported something, so it is printed and the
        // run stops.
        if (shown != prompt && shown is not ProgressDialog)
        {
            Console.WriteLine($"dialog: {shown.Title} - {shown.Message}");
            return 1;
        }
        PrintChart();

        Step("Pick a channel for each series");
        // Names must match the row text in the channel list exactly; a missing channel is printed
        // and that series is skipped.
        PickChannel(1, "Engine temperature");
        PickChannel(2, "MAP");
        PickChannel(3, "Lambda 1");
        PickChannel(4, "RPM");
        PrintChart();

        Step("Tap the chart at 5 s (time cursor)");
        TapChartAt(5.0);
        PrintValues();

        Step("Units menu: psi, °F, AFR");
        Tap(Resource.Id.menu_psi); Tap(Resource.Id.menu_fahrenheit); Tap(Resource.Id.menu_afr);
        PrintMenu();
        // The file name is AppConfig's preferences name plus ".xml", inside the data folder's
        // shared_prefs.
        Console.WriteLine("saved settings:\n" + File.ReadAllText(Path.Combine(Application.DataDirectory, "shared_prefs", "CalbeTro.Settings.xml")));
        Console.WriteLine("(the chart takes the new units when it is next plotted: pick MAP again for series 2)");
        // Picking MAP again replots series 2 through the new units, and the cursor tap is repeated
        // so the value boxes refresh.
        PickChannel(2, "MAP");
        TapChartAt(5.0);
        PrintValues();

        Step("Status events");
        // The count of started activities before the tap shows whether the menu item opened
        // anything.
        int started = main.Started.Count;
        Tap(Resource.Id.menuevent);
        if (main.Started.Count == started) Console.WriteLine("nothing opened (the log has no status event channel)");
        else
        {
            // The host creates the requested activity itself from the intent the app started.
            var events = new StatusEventsActivity { Intent = main.Started.Last().Intent };
            events.PerformCreate(null);
            PrintRows(events.FindViewById<ListView>(Resource.Id.status_list));
        }

        Step($"Download the sample log from {url}");
        Tap(Resource.Id.menudownload);
        var ask = AlertDialog.Shown.Last();
        Console.WriteLine($"dialog: {ask.Message} -> tap Yes");
        ask.GetButton((int)DialogButtonType.Positive).PerformClick();
        // Waits until at least three progress dialogs have been shown over the whole run and the
        // most recent dialog has closed.
        Pump(() => AlertDialog.Shown.OfType<ProgressDialog>().Count() >= 3 && !AlertDialog.Shown.Last().IsShowing);
        Console.WriteLine($"saved to: {Path.Combine(Application.Context.GetExternalFilesDir("").AbsolutePath, "LogSample.ftml")}");
        PrintChart();
        Console.WriteLine($"\ntoasts: {string.Join(" | ", Toast.Shown)}");
        return 0;
    }

    static void Save(DataloggerFile log, string path)
    {
        // Both a false result and a returned exception count as failure; error may be null when
        // only the result is false.
        if (!DataloggerFile.Save(log, path, out Exception error) || error != null)
            throw new InvalidOperationException($"DataloggerFile.Save failed: {error?.Message}");
    }

    static void Step(string title) => Console.WriteLine($"\n== {title}");

    static void Pump(Func<bool> done)
    {
        // RunUntil returns false when done is still false after 30 s.
        if (!Looper.MainLooper.RunUntil(done, TimeSpan.FromSeconds(30))) throw new TimeoutException("the app did not finish in 30 s");
    }

    static void WaitForProgress()
    {
        // The app shows no progress dialog when it cannot open the file at all.
        var progress = AlertDialog.Shown.OfType<ProgressDialog>().LastOrDefault();
        // The dialog is captured once; with none shown the method returns at once.
        if (progress != null) Pump(() => !progress.IsShowing);
    }

    static void Tap(int itemId) => main.OnOptionsItemSelected(menu.FindItem(itemId));

    // The channel list the app opens for series n; taps the row with that text.
    static void PickChannel(int serie, string channel)
    {
        int before = main.Started.Count;
        // Tapping the series menu item should make the app start the channel list; the count check
        // below tells whether it did.
        Tap(SerieMenus[serie - 1]);
        if (main.Started.Count == before) { Console.WriteLine($"series {serie}: the app opened no channel list"); return; }
        var request = main.Started.Last();
        var list = new ChannelListActivity { Intent = request.Intent };
        list.PerformCreate(null);
        var view = list.FindViewById<ListView>(Resource.Id.channel_list);
        // The overload with a default yields -1 when no row matches. Only rows that currently
        // exist as child views are searched.
        int row = Enumerable.Range(0, view.ChildCount).FirstOrDefault(i => view.GetChildAt(i).FindViewById<TextView>(Resource.Id.text_item1).Text == channel, -1);
        if (row < 0) { Console.WriteLine($"series {serie}: the log has no '{channel}' channel -> back"); return; }
        view.PerformItemClick(view.GetChildAt(row), row, row);
        Console.WriteLine($"series {serie}: tapped '{channel}' -> measure {list.ResultData.GetStringExtra("measure")}");
        // Hands the list's result back under the request code the app used, as Android does when
        // the started activity finishes.
        main.DispatchActivityResult(request.RequestCode, list.ResultCode, list.ResultData);
    }

    /// <summary>
    /// The chart is the first child of the chart layout; the cast throws if something else is
    /// there.
    /// </summary>
    static TChart Chart => (TChart)main.FindViewById<LinearLayout>(Resource.Id.chartlayout).GetChildAt(0);

    static void TapChartAt(double seconds)
    {
        // Converts a time in seconds to a pixel column on the bottom axis; the height of 100 is
        // fixed.
        int x = Chart.Axes.Bottom.CalcXPosValue(seconds);
        // A Down followed by an Up at the same point is delivered as a tap.
        Chart.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, x, 100, 0));
        Chart.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, x, 100, 0));
    }

    static void PrintMenu()
    {
        foreach (var item in Items(menu))
            Console.WriteLine($"  {(item.IsChecked ? "[x]" : "[ ]")} {item.Title}{(item.IsVisible ? "" : " (hidden)")}");
    }

    static System.Collections.Generic.IEnumerable<IMenuItem> Items(IMenu m) =>
        Enumerable.Range(0, m.Size()).Select(m.GetItem).SelectMany(i => i.HasSubMenu ? Items(i.SubMenu) : new[] { i });

    static void PrintChart()
    {
        var c = Chart;
        Console.WriteLine($"chart: '{c.Header.Text.Trim()}', time {c.Axes.Bottom.Minimum:0.##}..{c.Axes.Bottom.Maximum:0.##} s, {c.Series.Count} series");
        for (int i = 0; i < c.Series.Count; i++)
        {
            var s = (MyFastLine)c.Series[i];
            // Shows at most the first four points, each value formatted with the series' own
            // format string.
            string pts = string.Join(" ", Enumerable.Range(0, Math.Min(4, s.Count)).Select(k => $"({s.XValues[k]:0.0}; {s.YValues[k].ToString(s.ValueFormat)})"));
            Console.WriteLine($"  {s.Name} [{s.Unidade}] {s.Count} points: {pts} ... ({s.XValues.Last():0.0}; {s.YValues.Last().ToString(s.ValueFormat)})");
        }
        PrintValues();
    }

    static void PrintValues()
    {
        for (int k = 0; k < 4; k++)
            Console.WriteLine($"  value box {k + 1}: {main.FindViewById<CurrentValueCtrl>(ValueBoxes[k]).Text}");
        // LastPaint is null until the chart has painted once, and then the cursor line is skipped.
        var labels = Chart.LastPaint?.Labels.Select(l => l.Text);
        if (labels != null) Console.WriteLine($"  drawn at the cursor: {string.Join(" | ", labels)}");
    }

    static void PrintRows(ListView list)
    {
        for (int i = 0; i < list.ChildCount; i++)
        {
            var row = list.GetChildAt(i);
            // The time is left-aligned in eight characters so the descriptions line up.
            Console.WriteLine($"  {row.FindViewById<TextView>(Resource.Id.text_time).Text,-8} {row.FindViewById<TextView>(Resource.Id.text_des).Text}");
        }
    }
}
