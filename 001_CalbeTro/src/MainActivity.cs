/*
 * Opens a datalogger log (.ftml) from a view or share intent, from the document picker or from a
 * downloaded sample, and parses it on a worker thread into the static LogFile. It then plots up to
 * four configured channels on a TeeChart, giving each series its own vertical axis. Touch input is
 * sorted into tap, pan and two-finger pinch. A tap sets actualTime, and after every repaint
 * AfterDraw draws a cursor there and writes each series' value into its CurrentValueCtrl readout.
 * iniTime and endTime hold the visible time window shared by loading, the zoom handlers and
 * channel re-selection, and PlotChart applies them last so that a replot keeps the window. Unit
 * and channel choices are stored in AppConfig and saved after each change.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;
using System;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System.IO;
using FTManager_Bll.CalbeTro;
using CalbeTro.Utils;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using static Android.Views.View;
using Android.Content.PM;
using System.Timers;

namespace CalbeTro
{
    // SingleTask means a later open intent is delivered to OnNewIntent on the running instance.
    // The listed config changes keep the activity and its chart alive through rotation and
    // keyboard changes. The filters below accept .ftml paths over file, http, https and content
    // schemes, as well as shares sent with ActionSend.
    [Activity(Label = "@string/app_name", Exported = true,
        Icon = "@drawable/ic_app",
        LaunchMode = LaunchMode.SingleTask, MainLauncher = true, ScreenOrientation = ScreenOrientation.SensorLandscape,
        ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [IntentFilter(new[] { Android.Content.Intent.ActionMain }, Categories = new[] { Android.Content.Intent.CategoryLauncher }, Icon = "@drawable/ic_app")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView, Android.Content.Intent.ActionEdit }, DataPathPattern =  ".*\\\\.ftml", DataHost = "*", DataMimeType = "application/octet-stream", Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, Icon = "@drawable/ic_file")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView, Android.Content.Intent.ActionEdit }, DataPathPattern =  ".*\\\\.ftml", DataHost = "*", DataMimeType = "application/ftml", Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, Icon = "@drawable/ic_file")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, DataScheme = "file", DataPathPattern = ".*\\\\.ftml", DataHost = "*", DataMimeType = "application/ftml", Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, Icon = "@drawable/ic_file")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, DataScheme = "http", DataPathPattern = ".*\\\\.ftml", DataHost = "*", DataMimeType = "application/octet-stream", Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, Icon = "@drawable/ic_file")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, DataScheme = "https", DataPathPattern = ".*\\\\.ftml", DataHost = "*", DataMimeType = "application/octet-stream", Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, Icon = "@drawable/ic_file")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, DataScheme = "content", DataPathPattern = ".*\\\\.ftml", DataHost = "*", DataMimeType = "application/octet-stream", Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, Icon = "@drawable/ic_file")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, DataScheme = "content", DataPathPattern = ".*\\\\.ftml", DataHost = "*", DataMimeType = "application/ftml", Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, Icon = "@drawable/ic_file")]
    [IntentFilter(new[] { Android.Content.Intent.ActionSend }, DataPathPattern = ".*\\\\.ftml", DataMimeType = "application/octet-stream", Categories = new[] { Android.Content.Intent.CategoryDefault }, Icon = "@drawable/ic_file")]
    public class MainActivity : Activity
    {
        const string TAG = "MainActivity";

        // These request codes are passed to StartActivityForResult and matched again in
        // OnActivityResult. Codes 11 to 14 stand for chart slots 1 to 4 and are kept apart from
        // the document-open code.
        const int REQUEST_DOC_OPEN = 1337;
        const int REQUEST_CHANNEL_MEASURE_1 = 11;
        const int REQUEST_CHANNEL_MEASURE_2 = 12;
        const int REQUEST_CHANNEL_MEASURE_3 = 13;
        const int REQUEST_CHANNEL_MEASURE_4 = 14;

        Android.Widget.Toolbar toolbar;
        // These are captured in OnCreateOptionsMenu. PlotChart retitles and shows them, so they
        // must be set before a log is plotted.
        IMenuItem menuSerie_1;
        IMenuItem menuSerie_2;
        IMenuItem menuSerie_3;
        IMenuItem menuSerie_4;

        // These are the value readouts for the four slots. PlotChart hands each one to its series
        // as CurrentValue so that AfterDraw can write the cursor value into it.
        CurrentValueCtrl txt_serie_1;
        CurrentValueCtrl txt_serie_2;
        CurrentValueCtrl txt_serie_3;
        CurrentValueCtrl txt_serie_4;

        // The field is static, so the loaded log outlives this activity instance and can be
        // reached from elsewhere in the assembly. It is null until the first load, and each load
        // replaces it wholesale. A load that returns null also sets it to null.
        internal static DataloggerFile LogFile;
        private TChart tChart;

        // Rebuilt on every PlotChart call, after the Tools collection has been cleared.
        private ColorBand colorBand1;

        // A slot's field stays null when its configured measure is not present in the log, so
        // every use of these fields checks for null first.
        MyFastLine fastLine_1 = null;
        MyFastLine fastLine_2 = null;
        MyFastLine fastLine_3 = null;
        MyFastLine fastLine_4 = null;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Settings are loaded first because the menu and PlotChart read AppConfig for units
            // and slot measures.
            AppConfig.LoadSettings(ApplicationContext);

            base.OnCreate(savedInstanceState);

            // Xamarin.Essentials must be initialised before CheckAndRequestStoragePermission uses
            // its Permissions API.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.SetTitle(Resource.String.str_appname);
            toolbar.SetTitleTextColor(Android.Graphics.Color.White);
            SetActionBar(toolbar);

            txt_serie_1 = FindViewById<CurrentValueCtrl>(Resource.Id.serie_1);
            // Tapping readout 1 leaves slot 1's axis as the only visible custom axis. The chart is
            // then repainted explicitly, because AutoRepaint is normally off.
            txt_serie_1.Click += (e, g) =>
            {
                if (fastLine_1 != null) fastLine_1.CustomVertAxis.Visible = true;
                if (fastLine_2 != null) fastLine_2.CustomVertAxis.Visible = false;
                if (fastLine_3 != null) fastLine_3.CustomVertAxis.Visible = false;
                if (fastLine_4 != null) fastLine_4.CustomVertAxis.Visible = false;

                ChartRefresh();
            };

            txt_serie_2 = FindViewById<CurrentValueCtrl>(Resource.Id.serie_2);
            // The same pattern applies to slot 2: its axis is shown and the others are hidden.
            txt_serie_2.Click += (e, g) =>
            {
                if (fastLine_1 != null) fastLine_1.CustomVertAxis.Visible = false;
                if (fastLine_2 != null) fastLine_2.CustomVertAxis.Visible = true;
                if (fastLine_3 != null) fastLine_3.CustomVertAxis.Visible = false;
                if (fastLine_4 != null) fastLine_4.CustomVertAxis.Visible = false;

                ChartRefresh();
            };

            txt_serie_3 = FindViewById<CurrentValueCtrl>(Resource.Id.serie_3);
            // The same pattern applies to slot 3.
            txt_serie_3.Click += (e, g) =>
            {
                if (fastLine_1 != null) fastLine_1.CustomVertAxis.Visible = false;
                if (fastLine_2 != null) fastLine_2.CustomVertAxis.Visible = false;
                if (fastLine_3 != null) fastLine_3.CustomVertAxis.Visible = true;
                if (fastLine_4 != null) fastLine_4.CustomVertAxis.Visible = false;

                ChartRefresh();
            };

            txt_serie_4 = FindViewById<CurrentValueCtrl>(Resource.Id.serie_4);
            // The same pattern applies to slot 4.
            txt_serie_4.Click += (e, g) =>
            {
                if (fastLine_1 != null) fastLine_1.CustomVertAxis.Visible = false;
                if (fastLine_2 != null) fastLine_2.CustomVertAxis.Visible = false;
                if (fastLine_3 != null) fastLine_3.CustomVertAxis.Visible = false;
                if (fastLine_4 != null) fastLine_4.CustomVertAxis.Visible = true;

                ChartRefresh();
            };

            // This builds an empty, styled chart. Series are only added once a log is loaded.
            CreateChartDoc();

            // ShowDownload stays true until the user answers No or a download completes, so the
            // offer repeats on each launch until then.
            if (AppConfig.ShowDownload)
            {
                DownloadSampleLog();
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // The result is forwarded so that a pending Permissions.RequestAsync in
            // CheckAndRequestStoragePermission can complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        #region Menu

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.main_menu, menu);

            // The four slot items are kept for PlotChart, which sets their titles and visibility.
            menuSerie_1 = menu.FindItem(Resource.Id.menuserie_1);
            menuSerie_2 = menu.FindItem(Resource.Id.menuserie_2);
            menuSerie_3 = menu.FindItem(Resource.Id.menuserie_3);
            menuSerie_4 = menu.FindItem(Resource.Id.menuserie_4);

            IMenuItem ecu = menu.FindItem(Resource.Id.menuecu);
            // The ECU item's check mark mirrors the stored AppConfig flag.
            ecu.SetChecked(AppConfig.DataloggerUnitsECU);

            // Each unit pair has one item checked: PSI only when stored as PSI, otherwise bar. The
            // pairs that follow work the same way.
            if (AppConfig.DefaultPress == Units.AppUnitsEnum.Press_PSI)
            {
                IMenuItem psi = menu.FindItem(Resource.Id.menu_psi);
                psi.SetChecked(true);
            }
            else
            {
                IMenuItem bar = menu.FindItem(Resource.Id.menu_bar);
                bar.SetChecked(true);
            }

            if (AppConfig.DefaultTemp == Units.AppUnitsEnum.Temp_Fahrenheit)
            {
                IMenuItem fahrenheit = menu.FindItem(Resource.Id.menu_fahrenheit);
                fahrenheit.SetChecked(true);
            }
            else
            {
                IMenuItem celsius = menu.FindItem(Resource.Id.menu_celsius);
                celsius.SetChecked(true);
            }

            if (AppConfig.DefaultSonda == Units.AppUnitsEnum.Oxy_AFR)
            {
                IMenuItem afr = menu.FindItem(Resource.Id.menu_afr);
                afr.SetChecked(true);
            }
            else
            {
                IMenuItem lambda = menu.FindItem(Resource.Id.menu_lambda);
                lambda.SetChecked(true);
            }

            if (AppConfig.DefaultSpeed == Units.AppUnitsEnum.Speed_MPH)
            {
                IMenuItem mph = menu.FindItem(Resource.Id.menu_mph);
                mph.SetChecked(true);
            }
            else
            {
                IMenuItem kmh = menu.FindItem(Resource.Id.menu_kmh);
                kmh.SetChecked(true);
            }

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menuopen:
                    PerformFileSearch();
                    break;
                case Resource.Id.menuevent:
                    // With no log loaded, LogFile?. yields a null int?, and null > 0 is false, so
                    // the events screen opens only for a log with at least one StatusEventIndex
                    // channel.
                    if (LogFile?.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.StatusEventIndex).Count() > 0)
                    {
                        this.StartActivity(typeof(StatusEventsActivity));
                    }
                    break;
                case Resource.Id.menuserie_1:
                    SelectActiveChannels(1);
                    break;
                case Resource.Id.menuserie_2:
                    SelectActiveChannels(2);
                    break;
                case Resource.Id.menuserie_3:
                    SelectActiveChannels(3);
                    break;
                case Resource.Id.menuserie_4:
                    SelectActiveChannels(4);
                    break;
                case Resource.Id.menuecu:
                    // The new value is the inverse of the current check state, and the check mark
                    // is then set to match it.
                    AppConfig.DataloggerUnitsECU = !item.IsChecked;
                    item.SetChecked(AppConfig.DataloggerUnitsECU);
                    AppConfig.SaveSettings(ApplicationContext);
                    break;
                case Resource.Id.menu_psi:
                    // Unit choices are checked and saved here, but no replot is triggered from
                    // this handler.
                    item.SetChecked(true);
                    AppConfig.DefaultPress = Units.AppUnitsEnum.Press_PSI;
                    AppConfig.SaveSettings(ApplicationContext);
                    break;
                case Resource.Id.menu_bar:
                    item.SetChecked(true);
                    AppConfig.DefaultPress = Units.AppUnitsEnum.Press_BAR;
                    AppConfig.SaveSettings(ApplicationContext);
                    break;
                case Resource.Id.menu_fahrenheit:
                    item.SetChecked(true);
                    AppConfig.DefaultTemp = Units.AppUnitsEnum.Temp_Fahrenheit;
                    AppConfig.SaveSettings(ApplicationContext);
                    break;
                case Resource.Id.menu_celsius:
                    item.SetChecked(true);
                    AppConfig.DefaultTemp = Units.AppUnitsEnum.Temp_Celsius;
                    AppConfig.SaveSettings(ApplicationContext);
                    break;
                case Resource.Id.menu_afr:
                    item.SetChecked(true);
                    AppConfig.DefaultSonda = Units.AppUnitsEnum.Oxy_AFR;
                    AppConfig.SaveSettings(ApplicationContext);
                    break;
                case Resource.Id.menu_lambda:
                    item.SetChecked(true);
                    AppConfig.DefaultSonda = Units.AppUnitsEnum.Oxy_Lambda;
                    AppConfig.SaveSettings(ApplicationContext);
                    break;
                case Resource.Id.menu_mph:
                    item.SetChecked(true);
                    AppConfig.DefaultSpeed = Units.AppUnitsEnum.Speed_MPH;
                    AppConfig.SaveSettings(ApplicationContext);
                    break;
                case Resource.Id.menu_kmh:
                    item.SetChecked(true);
                    AppConfig.DefaultSpeed = Units.AppUnitsEnum.Speed_KMH;
                    AppConfig.SaveSettings(ApplicationContext);
                    break;
                case Resource.Id.menudownload:
                    DownloadSampleLog();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        #endregion

        #region Chart Config And Draw

        private void CreateChartDoc()
        {
            this.tChart = new TChart(this);

            // The header starts empty. PlotChart later puts the log title in it.
            tChart.Header.Text = "";
            tChart.Header.Visible = true;
            tChart.Header.Font.Color = System.Drawing.Color.Black;
            tChart.Header.Font.Size = 9;
            tChart.Header.AutoSize = false;
            tChart.Header.Gradient.Visible = true;
            tChart.Header.Gradient.StartColor = System.Drawing.Color.Magenta;

            tChart.Aspect.View3D = false;

            LinearLayout layout = (LinearLayout)FindViewById(Resource.Id.chartlayout);
            layout.AddView(tChart, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                    ViewGroup.LayoutParams.MatchParent));

            // The zoom direction is None and panning is vertical only, so horizontal scaling of
            // the time axis comes from ApplyZoom in the touch handler.
            tChart.Zoom.Style = ZoomStyles.InChart;
            tChart.Zoom.Direction = ZoomDirections.None;
            tChart.Zoom.AllowDoubleTap = false;
            tChart.Panning.Allow = ScrollModes.Vertical;

            tChart.Axes.Bottom.AxisPen.Transparency = 50;
            tChart.Axes.Bottom.AxisPen.Visible = true;
            tChart.Axes.Bottom.Grid.Style = Steema.TeeChart.Drawing.DashStyle.Solid;
            tChart.Axes.Bottom.Grid.Transparency = 50;
            // The time axis uses a one-second label step with HH:mm:ss labels.
            tChart.Axes.Bottom.Increment = Steema.TeeChart.Utils.GetDateTimeStep(DateTimeSteps.OneSecond);
            tChart.Axes.Bottom.Labels.DateTimeFormat = "HH:mm:ss";
            tChart.Axes.Bottom.MaximumOffset = 5;
            tChart.Axes.Bottom.MinimumOffset = 1;
            tChart.Axes.Bottom.MaximumOffset = 1;

            tChart.Axes.Left.AxisPen.Transparency = 50;
            tChart.Axes.Left.AxisPen.Visible = true;
            tChart.Axes.Left.Grid.Style = Steema.TeeChart.Drawing.DashStyle.Solid;
            tChart.Axes.Left.Grid.Transparency = 50;
            // The default left axis is styled, but each series gets its own custom axis in
            // MakeFastLine.
            tChart.Axes.Left.Labels.Angle = 90;
            tChart.Axes.Left.Title.Visible = true;
            tChart.Axes.Left.Title.Angle = 90;
            tChart.Axes.Left.Title.Font.Bold = true;

            tChart.Axes.Automatic = true;

            tChart.Axes.Right.Visible = false;
            tChart.Axes.Top.Visible = false;

            tChart.Legend.Visible = false;

            // Margins are in pixels, and the 60 px on the left leaves room for the rotated
            // custom-axis labels and title.
            tChart.Panel.MarginUnits = PanelMarginUnits.Pixels;
            tChart.Panel.MarginLeft = 60;
            tChart.Panel.MarginRight = 10;
            tChart.Panel.MarginTop = 10;
            tChart.Panel.MarginBottom = 10;

            // AfterDraw paints the cursor and drag markers, Touch sorts gestures, and Zoomed and
            // UndoneZoom keep iniTime and endTime in step with the axis.
            this.tChart.AfterDraw += TChart1_AfterDraw;
            tChart.Touch += TChart1_Touch;

            this.tChart.Zoomed += TChart_Zoomed;
            this.tChart.UndoneZoom += TChart_UndoneZoom;

            // AutoRepaint is switched on only around the invalidate. This is the same pattern
            // ChartRefresh uses, so that other property changes do not each trigger a redraw.
            this.tChart.AutoRepaint = true;
            this.tChart.Chart.Invalidate();
            this.tChart.AutoRepaint = false;
        }

        // checkTime is true after a fresh load, which clamps the stored window to the data. It is
        // false after a channel change, where the current axis range is kept as it is.
        private void PlotChart(bool checkTime)
        {   
            // Series, custom axes and tools are all cleared, so each call rebuilds the whole
            // chart, and the fastLine fields are reassigned below.
            this.tChart.Series.Clear();
            this.tChart.Axes.Custom.Clear();
            this.tChart.Tools.Clear();

            this.tChart.Header.Text = Utils.Util.GetLogTitle(LogFile.FileInfo.Nome) + "\r\n";
            this.tChart.Header.Font.Color = System.Drawing.Color.DimGray;

            // The bottom axis is left automatic while series are added, so that MinXValue and
            // MaxXValue reflect the data for the band and the clamp below.
            this.tChart.Axes.Bottom.Automatic = true;

            // Slot 1 takes the first channel whose type equals the configured measure. Only slot
            // 1's axis is shown at first, and its menu item is checked.
            DataloggerChannel channel1 = LogFile.Channels.Where(x => x.ChannelType == AppConfig.MeasureSerie_1).FirstOrDefault();
            if (channel1 != null)
            {
                fastLine_1 = MakeFastLine(channel1, System.Drawing.Color.Green);
                fastLine_1.CustomVertAxis.Visible = true;
                this.tChart.Axes.Custom.Add(fastLine_1.CustomVertAxis);
                this.tChart.Series.Add(fastLine_1);

                menuSerie_1.SetTitle(fastLine_1.Name);
                menuSerie_1.SetVisible(true);
                menuSerie_1.SetChecked(true);

                txt_serie_1.ChannelName = fastLine_1.Name;
                txt_serie_1.Unidade = fastLine_1.Unidade;
                txt_serie_1.Valor = "";
                fastLine_1.CurrentValue = txt_serie_1;
            }
            else
            {
                // For an empty slot the field is nulled and the readout cleared. The slot's menu
                // item is not hidden or retitled here.
                fastLine_1 = null;
                txt_serie_1.ChannelName = "";
                txt_serie_1.Unidade = "";
                txt_serie_1.Valor = "";
            }

            DataloggerChannel channel2 = LogFile.Channels.Where(x => x.ChannelType == AppConfig.MeasureSerie_2).FirstOrDefault();
            if (channel2 != null)
            {
                // Slots 2 to 4 follow slot 1, except that their axes stay hidden until their
                // readout is tapped.
                fastLine_2 = MakeFastLine(channel2, System.Drawing.Color.Blue);
                this.tChart.Axes.Custom.Add(fastLine_2.CustomVertAxis);
                this.tChart.Series.Add(fastLine_2);

                menuSerie_2.SetTitle(fastLine_2.Name);
                menuSerie_2.SetVisible(true);
                
                txt_serie_2.ChannelName = fastLine_2.Name;
                txt_serie_2.Unidade = fastLine_2.Unidade;
                txt_serie_2.Valor = "";
                fastLine_2.CurrentValue = txt_serie_2;
            }
            else
            {
                fastLine_2 = null;
                txt_serie_2.ChannelName = "";
                txt_serie_2.Unidade = "";
                txt_serie_2.Valor = "";
            }

            DataloggerChannel channel3 = LogFile.Channels.Where(x => x.ChannelType == AppConfig.MeasureSerie_3).FirstOrDefault();
            if (channel3 != null)
            {
                fastLine_3 = MakeFastLine(channel3, System.Drawing.Color.Red);
                this.tChart.Axes.Custom.Add(fastLine_3.CustomVertAxis);
                this.tChart.Series.Add(fastLine_3);

                menuSerie_3.SetTitle(fastLine_3.Name);
                menuSerie_3.SetVisible(true);

                txt_serie_3.ChannelName = fastLine_3.Name;
                txt_serie_3.Unidade = fastLine_3.Unidade;
                txt_serie_3.Valor = "";
                fastLine_3.CurrentValue = txt_serie_3;
            }
            else
            {
                fastLine_3 = null;
                txt_serie_3.ChannelName = "";
                txt_serie_3.Unidade = "";
                txt_serie_3.Valor = "";
            }

            DataloggerChannel channel4 = LogFile.Channels.Where(x => x.ChannelType == AppConfig.MeasureSerie_4).FirstOrDefault();
            if (channel4 != null)
            {
                fastLine_4 = MakeFastLine(channel4, System.Drawing.Color.Magenta);
                this.tChart.Axes.Custom.Add(fastLine_4.CustomVertAxis);
                this.tChart.Series.Add(fastLine_4);

                menuSerie_4.SetTitle(fastLine_4.Name);
                menuSerie_4.SetVisible(true);

                txt_serie_4.ChannelName = fastLine_4.Name;
                txt_serie_4.Unidade = fastLine_4.Unidade;
                txt_serie_4.Valor = "";
                fastLine_4.CurrentValue = txt_serie_4;
            }
            else
            {
                fastLine_4 = null;
                txt_serie_4.ChannelName = "";
                txt_serie_4.Unidade = "";
                txt_serie_4.Valor = "";
            }

            // The band spans from the bottom axis minimum to time 0 and is drawn behind the
            // series. For data starting at -2.5 s it shades -2.5 to 0, which is the part before
            // time zero.
            this.colorBand1 = new ColorBand();
            this.colorBand1.Axis = this.tChart.Axes.Bottom;
            this.colorBand1.End = 0;
            this.colorBand1.Start = this.tChart.Axes.Bottom.MinXValue;
            this.colorBand1.ResizeEnd = false;
            this.colorBand1.ResizeStart = false;
            this.colorBand1.DrawBehind = true;
            this.colorBand1.Brush.Color = System.Drawing.Color.FromArgb(30, System.Drawing.Color.Silver);
            this.colorBand1.EndLinePen.Visible = false;
            this.colorBand1.StartLinePen.Visible = false;
            this.colorBand1.Pen.Visible = false;
            this.tChart.Tools.Add(this.colorBand1);

            // The window is narrowed to the data's time span. After a load the window is -1..10.
            // Data covering 0..6.2 s gives 0..6.2, and data covering -3..40 s stays at -1..10.
            if (checkTime)
            {
                if (this.tChart.Axes.Bottom.MinXValue > iniTime) iniTime = this.tChart.Axes.Bottom.MinXValue;
                if (this.tChart.Axes.Bottom.MaxXValue < endTime) endTime = this.tChart.Axes.Bottom.MaxXValue;
            }

            // Automatic is turned off before SetMinMax so the stored window survives the repaint
            // instead of being replaced by the full data range.
            this.tChart.Axes.Bottom.Automatic = false;
            this.tChart.Axes.Bottom.SetMinMax(iniTime, endTime);

            ChartRefresh();
        }

        // AutoRepaint is otherwise off, so changes appear only through this explicit invalidate.
        // The one exception is during a touch gesture, when TChart1_Touch leaves it on.
        private void ChartRefresh()
        {
            this.tChart.AutoRepaint = true;
            this.tChart.Chart.Invalidate();
            this.tChart.AutoRepaint = false;
        }

        // Builds one series from a channel, together with a matching custom vertical axis coloured
        // like the line. The two are linked to each other at the end.
        private MyFastLine MakeFastLine(DataloggerChannel channel, Color cor)
        {
            MyFastLine fline = new MyFastLine();
            fline.Name = MeasureTypeUtils.GetMeasureTitle(channel.ChannelType, LogFile.Adjust);
            fline.ChartName = tChart.Chart.Title.Text;
            fline.Title = string.Format("{0}_{1}", fline.ChartName, fline.Name);
            fline.Color = cor;
            fline.Channel = channel;
            fline.ChannelIndex = 0;
            fline.Index = tChart.Series.Count;
            // Non-analog channels are drawn as stairs, so a value holds until the next sample, and
            // their axis gets a step of 1 further down.
            fline.Stairs = channel.ChannelValueType != DataloggerChannel.ChannelValueTypeEnum.Analog;
            fline.Unidade = MeasureTypeUtils.GetUnitToDatalogger(channel.ChannelType, LogFile.Adjust);
            fline.Group = channel.Group;
            fline.Order = channel.Order;
            fline.Visible = true;
            // The format string comes from the measure's decimal digits. For example, 2 digits
            // gives "F2", so 12.345 is shown as 12.35.
            fline.ValueFormat = "F" + Utils.MeasureTypeUtils.NumberDecimalDigits(channel.ChannelType, LogFile.Adjust).ToString();
            fline.StringValueFormat = "F" + Utils.MeasureTypeUtils.NumberDecimalDigits(fline.Channel.ChannelType, LogFile.Adjust).ToString();
            fline.DrawAllPoints = false;
            // Each raw sample is converted to display units by GetValueToDatalogger and then
            // divided by the channel's Factor. The offset uses the same conversion with the last
            // argument true.
            fline.YValuesRaw = channel.Values.Select(x => MeasureTypeUtils.GetValueToDatalogger(channel.ChannelType, x, LogFile.Adjust, false) / channel.Factor).ToArray();
            fline.YValueOffset = MeasureTypeUtils.GetValueToDatalogger(channel.ChannelType, channel.ValOffset, LogFile.Adjust, true);
            fline.OffSetTime = LogFile.OffSetTime;
            fline.MakeLine();

            // The axis starts hidden. PlotChart shows slot 1's axis, and tapping a readout
            // switches which axis is visible.
            MyAxis axis = new MyAxis();
            axis.Labels.Angle = 90;
            axis.Labels.ValueFormat = fline.ValueFormat;
            axis.AxisPen.Width = 1;
            axis.Grid.Visible = false;
            axis.Grid.Style = Steema.TeeChart.Drawing.DashStyle.Solid;
            axis.Grid.Transparency = 50;
            axis.Title.Visible = true;
            axis.Title.Caption = fline.Name;
            axis.Title.Angle = 90;
            axis.Visible = false;
            axis.MaximumOffset = 1;
            axis.MinimumOffset = 1;
            axis.Automatic = false;
            axis.ChannelType = channel.ChannelType;
            axis.Group = channel.Group;
            axis.Order = channel.Order;
            axis.MinorTicks.Visible = false;
            axis.Title.Font.Color = cor;
            axis.Labels.Font.Color = cor;
            axis.AxisPen.Color = cor;
            if (fline.Stairs) axis.Increment = 1;

            // The starting range is the channel's configured MinValue and MaxValue, converted in
            // the same way as the samples.
            axis.Minimum = MeasureTypeUtils.GetValueToDatalogger(channel.ChannelType, channel.MinValue, LogFile.Adjust, false);
            axis.Maximum = MeasureTypeUtils.GetValueToDatalogger(channel.ChannelType, channel.MaxValue, LogFile.Adjust, false);

            // FixScale keeps exactly that range. Otherwise each end is automatic, unless MinAuto
            // or MaxAuto is false, in which case the configured end is kept but widened to include
            // the data.
            if (channel.FixScale)
            {
                axis.AutomaticMinimum = false;
                axis.AutomaticMaximum = false;
            }
            else
            {
                axis.AutomaticMinimum = true;
                axis.AutomaticMaximum = true;

                if (!channel.MinAuto)
                {
                    axis.AutomaticMinimum = false;
                    // For example, with a configured minimum of 0, data reaching -3 gives an axis
                    // minimum of -3, while data whose lowest value is 5 leaves it at 0.
                    if (fline.YValuesRaw.Min() < axis.Minimum) axis.Minimum = fline.YValuesRaw.Min();
                }

                if (!channel.MaxAuto)
                {
                    axis.AutomaticMaximum = false;
                    if (fline.YValuesRaw.Max() > axis.Maximum) axis.Maximum = fline.YValuesRaw.Max();
                }
            }

            // The series and axis reference each other, so AfterDraw can reach the axis range from
            // the line.
            fline.CustomVertAxis = axis;
            axis.Line = fline;

            return fline;
        }
        #endregion

        #region Eventos do TChart
        // actualTime is the cursor position on the time axis, shown in seconds. A new load resets
        // it to 0.
        double actualTime = 0;
        // isPan and isZoom are gesture flags set in TChart1_Touch. A release with both flags false
        // counts as a tap.
        bool isPan = false;
        bool isZoom = false;
        // iniTime and endTime hold the visible time window. The defaults of -1 and 10 are the same
        // values LoadFile restores before PlotChart clamps them.
        double iniTime = -1;
        double endTime = 10;
        // zoomIniTime and zoomEndTime are snapshots of the window taken when the second finger
        // lands. ApplyZoom maps pixels through this snapshot and not through the current window.
        double zoomIniTime;
        double zoomEndTime;
        // zoomSIniTime and zoomSEndTime are the axis values under the two fingers at the start of
        // a pinch, stored smaller first.
        double zoomSIniTime;
        double zoomSEndTime;
        
        private void TChart1_Touch(object sender, TouchEventArgs e)
        {
            // A second finger landing starts a pinch. The current window is snapshotted, and the
            // times under the first and last pointers are sorted into SIni and SEnd.
            if (e.Event.ActionMasked == MotionEventActions.PointerDown)
            {
                isPan = false;
                isZoom = true;

                zoomIniTime = iniTime;
                zoomEndTime = endTime;

                if (e.Event.PointerCount > 1)
                {
                    double ep1 = e.Event.GetX(0);
                    double ep2 = e.Event.GetX(e.Event.PointerCount - 1);

                    if (ep1 < ep2)
                    {
                        zoomSIniTime = this.tChart.Axes.Bottom.CalcPosPoint((int)ep1);
                        zoomSEndTime = this.tChart.Axes.Bottom.CalcPosPoint((int)ep2);
                    }
                    else
                    {
                        zoomSIniTime = this.tChart.Axes.Bottom.CalcPosPoint((int)ep2);
                        zoomSEndTime = this.tChart.Axes.Bottom.CalcPosPoint((int)ep1);
                    }
                }
            }
            else if (e.Event.ActionMasked == MotionEventActions.PointerUp)
            {
                // Lifting one finger of a pinch ends the zoom.
                isZoom = false;
            }
            else if (e.Event.Action == MotionEventActions.Down)
            {
                this.tChart.AutoRepaint = true;
            }
            else if (e.Event.ActionMasked == MotionEventActions.Move)
            {
                if (!isZoom)
                {
                    // A single-finger move counts as a pan only once an event batches more than
                    // five historical samples, so small jitter still counts as a tap.
                    if (e.Event.HistorySize > 5)
                    {
                        isPan = true;
                    }
                }
                else
                {
                    if (e.Event.PointerCount > 1)
                    {
                        double ep1 = e.Event.GetX(0);
                        double ep2 = e.Event.GetX(e.Event.PointerCount - 1);

                        ApplyZoom(ep1, ep2);
                    }
                }
            }
            else if (e.Event.ActionMasked == MotionEventActions.Up)
            {
                // A release that was neither a pan nor a pinch counts as a tap and moves the
                // cursor.
                if (!isPan && !isZoom)
                {
                    DrawTimeLine(e.Event);
                }

                isPan = false;
                isZoom = false;

                // AutoRepaint is switched off again at the end of every gesture.
                this.tChart.AutoRepaint = false;
            }

            // Handled is left false so TeeChart still processes the touch for its own vertical
            // panning.
            e.Handled = false;
        }

        // Converts the tap's pixel x into a time-axis value and repaints. AfterDraw then draws the
        // cursor there. Nothing happens when no series are plotted.
        private void DrawTimeLine(MotionEvent evt)
        {
            if (this.tChart.Series.Count > 0)
            {
                int x = Convert.ToInt32(evt.GetX());
                actualTime = this.tChart.Axes.Bottom.CalcPosPoint(x);
                ChartRefresh();
            }
        }

        private void ApplyZoom(double xIni, double xEnd)
        {
            // Pixels are mapped to time through the pinch-start window, with IStartPos going to
            // zoomIniTime and IEndPos to zoomEndTime, and Interpolate mapping linearly between
            // those two points.
            double interpIni = FTManager_Bll.Util.MathUtils.Interpolate(this.tChart.Axes.Bottom.IStartPos, zoomIniTime, this.tChart.Axes.Bottom.IEndPos, zoomEndTime, xIni);
            double interpEnd = FTManager_Bll.Util.MathUtils.Interpolate(this.tChart.Axes.Bottom.IStartPos, zoomIniTime, this.tChart.Axes.Bottom.IEndPos, zoomEndTime, xEnd);

            // Swapping the values keeps interpIni at or below interpEnd whatever the finger order.
            if (interpIni > interpEnd)
            {
                interpIni = FTManager_Bll.Util.MathUtils.Interpolate(this.tChart.Axes.Bottom.IStartPos, zoomIniTime, this.tChart.Axes.Bottom.IEndPos, zoomEndTime, xEnd);
                interpEnd = FTManager_Bll.Util.MathUtils.Interpolate(this.tChart.Axes.Bottom.IStartPos, zoomIniTime, this.tChart.Axes.Bottom.IEndPos, zoomEndTime, xIni);
            }

            // The window is shifted so the times first under the fingers stay under them. For
            // example, with a start window of 0..10 over pixels 100..1100 and fingers starting at
            // 400 and 600 (3 and 5 s), fingers moving to 300 and 700 give interp 2 and 6, so the
            // window becomes 0+(3-2)=1 to 10-(6-5)=9.
            double minX = zoomIniTime + (zoomSIniTime - interpIni);
            double maxX = zoomEndTime - (interpEnd - zoomSEndTime);

            this.tChart.Axes.Bottom.SetMinMax(minX, maxX);
            // The new window is stored so that PlotChart and later gestures start from it.
            iniTime = minX;
            endTime = maxX;
            ChartRefresh();
        }

        private void TChart_UndoneZoom(object sender, EventArgs e)
        {
            // After an undo, the stored window is taken back from the axis.
            iniTime = this.tChart.Axes.Bottom.Minimum;
            endTime = this.tChart.Axes.Bottom.Maximum;
        }

        // While a pinch is active, this handler leaves the stored range to ApplyZoom, which scales
        // from the PointerDown snapshot. Otherwise the new axis range becomes the remembered window.
        private void TChart_Zoomed(object sender, EventArgs e)
        {
            if (!isZoom)
            {
                iniTime = this.tChart.Axes.Bottom.Minimum;
                endTime = this.tChart.Axes.Bottom.Maximum;
            }
        }

        private void TChart1_AfterDraw(object sender, Graphics3D g)
        {
            try
            {
                // This runs after every repaint. It converts the cursor time to a pixel and draws
                // a black line across the left axis's pixel span, with a dot and a seconds label
                // at its IStartPos end.
                int actualTimePos = this.tChart.Axes.Bottom.CalcXPosValue(actualTime);

                g.Brush.Visible = true;
                g.Brush.Solid = true;

                int axY;

                int axYmin = this.tChart.Axes.Left.IEndPos;
                int axYmax = this.tChart.Axes.Left.IStartPos;

                g.Pen.Color = Color.Black;
                g.Brush.Color = Color.Black;
                g.VerticalLine(actualTimePos, axYmin, axYmax);
                g.Ellipse(new System.Drawing.Rectangle(actualTimePos - 2, axYmax - 2, 5, 5));
                g.Font.Color = Color.Black;
                string txt = actualTime.ToString("F2") + " s";
                g.RotateLabel(actualTimePos + 2, axYmax - 22, txt, 0);

                // Only visible MyFastLine series whose time span contains the cursor are handled.
                // Each one's readout is updated even when the value falls outside its axis range.
                for (int i = 0; i < this.tChart.Series.Count; i++)
                {
                    MyFastLine line = this.tChart.Series[i] as MyFastLine;

                    if (line != null && line.Visible)
                    {
                        if (actualTime >= line.XValues.Minimum && actualTime <= line.XValues.Maximum)
                        {
                            double real = Util.InterpolateLineSeries(line, actualTime);

                            line.CurrentValue.Valor = real.ToString(line.ValueFormat);

                            // A dot and value label are drawn only when the value lies within the
                            // series' own axis range. For example, 13.26 with "F1" and a unit of
                            // bar is labelled "13.3 bar".
                            if (real >= line.CustomVertAxis.Minimum && real <= line.CustomVertAxis.Maximum)
                            {
                                axY = line.GetVertAxis.CalcYPosValue(real);
                                g.Pen.Color = line.Color;
                                g.Brush.Color = line.Color;
                                g.Ellipse(new System.Drawing.Rectangle(actualTimePos - 2, axY - 2, 4, 4));
                                g.Font.Color = line.Color;

                                string txtv = string.Format("{0} {1}", real.ToString(line.ValueFormat),line.Unidade);
                                g.RotateLabel(actualTimePos + 2, axY, txtv, 0);
                            }
                        }
                    }
                }

                // Drag-run markers are drawn last, on top of the cursor.
                ShowTimeLines(g, true);
            }
            catch (Exception e)
            {
                // Any exception while drawing is written to the console so it does not propagate
                // out of the paint event.
                System.Console.WriteLine(e.ToString());
            }
        }

        private void ShowTimeLines(Graphics3D g, bool showLabels)
        {
            // Nothing is drawn unless a log is loaded and its time info has been edited. Only the
            // Drag run type draws markers.
            if (LogFile == null || LogFile.Times.IsEditedInfo == false) return;

            if (LogFile.Times.RunType == DataloggerFileTimes.RunTypeEnum.Drag)
            {
                // Each of the 60 ft, 660 ft and 1320 ft markers appears when its show flag is set
                // and its time is positive. The time is formatted to three decimals, so 6.5
                // becomes 6.500s.
                if (LogFile.Times.RunDrag.ShowTime60ft && LogFile.Times.RunDrag.Time60ft > 0) PlotaLabelLinhas(tChart, string.Format("{0} - {1:0.000}s", "drag_60ft".Translate(), LogFile.Times.RunDrag.Time60ft), LogFile.Times.RunDrag.Time60ft, LogFile.Times.RunDrag.TimeRollout, g, 7);
                if (LogFile.Times.RunDrag.ShowTime660ft && LogFile.Times.RunDrag.Time660ft > 0) PlotaLabelLinhas(tChart, string.Format("{0} - {1:0.000}s@{2:0.0}", "drag_660ft".Translate(), LogFile.Times.RunDrag.Time660ft, LogFile.Times.RunDrag.Speed660ft), LogFile.Times.RunDrag.Time660ft, LogFile.Times.RunDrag.TimeRollout, g, 7);
                if (LogFile.Times.RunDrag.ShowTime1320ft && LogFile.Times.RunDrag.Time1320ft > 0) PlotaLabelLinhas(tChart, string.Format("{0} - {1:0.000}s@{2:0.0}", "drag_1320ft".Translate(), LogFile.Times.RunDrag.Time1320ft, LogFile.Times.RunDrag.Speed1320ft), LogFile.Times.RunDrag.Time1320ft, LogFile.Times.RunDrag.TimeRollout, g, 7);
            }
        }

        // Draws a dotted grey vertical line across the chart rectangle at value + rollout on the
        // time axis, with a label beside it near the top. The font and pen settings stay on g for
        // whatever is drawn next.
        private void PlotaLabelLinhas(TChart tChart1, string texto, double value, double rollout, Graphics3D g, int lblSize)
        {
            g.Font.Size = lblSize;
            g.Font.Color = Color.Black;

            SizeF sz = g.MeasureString(g.Font, texto);

            System.Drawing.Rectangle r = tChart1.Chart.ChartRect;

            int x = tChart1.Axes.Bottom.CalcPosValue(value + rollout);
            int ytop = r.Top;
            int ybot = r.Bottom;

            g.RotateLabel(x + 2, ytop + 2, texto, 0);

            g.Pen.Color = Color.Gray;
            g.Pen.Style = Steema.TeeChart.Drawing.DashStyle.Dot;
            g.Pen.UseStyling = true;
            g.Pen.Width = 2;
            g.VerticalLine(x, ytop, ybot);
        }
        #endregion

        #region Open Log

        protected override void OnStart()
        {
            base.OnStart();
            // After a file is loaded from the intent, its data is cleared so that a later OnStart
            // on the same intent does not load it again.
            if (Android.Content.Intent.ActionView.Equals(Intent.Action))
            {
                if (Intent.Data != null)
                {
                    this.LoadFile(Intent.Data);

                    Intent.SetData(null);
                }
            }
            else if (Android.Content.Intent.ActionSend.Equals(Intent.Action))
            {
                // For shares, only a Uri in the stream extra is loaded. The extra is then removed
                // for the same reason as above.
                Bundle b = Intent.Extras;
                if (b.ContainsKey("android.intent.extra.STREAM"))
                {
                    Java.Lang.Object o = b.GetParcelable("android.intent.extra.STREAM");

                    if (o as Android.Net.Uri != null)
                    {
                        Android.Net.Uri uri = o as Android.Net.Uri;

                        this.LoadFile(uri);

                        Intent.RemoveExtra("android.intent.extra.STREAM");
                    }
                }
            }
        }

        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);
            // The activity's Intent is replaced, so the checks in OnStart read the newest intent.
            Intent = intent;
        }

        public void PerformFileSearch()
        {
            // Opens the system document picker for openable octet-stream documents. The chosen Uri
            // comes back in OnActivityResult under REQUEST_DOC_OPEN.
            Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionOpenDocument);
            intent.SetType("application/octet-stream");
            intent.AddCategory(Android.Content.Intent.CategoryOpenable);

            StartActivityForResult(intent, REQUEST_DOC_OPEN);
        }

        // Failures to open the Uri are shown in a dialog here. Parse failures are reported by the
        // Stream overload.
        private void LoadFile(Android.Net.Uri fileUri)
        {
            System.IO.Stream stream = null;

            try
            {
                stream = this.ContentResolver.OpenInputStream(fileUri);
                this.LoadFile(stream);
            }
            catch (Exception e)
            {
                ShowMessage("Error on open file", e.Message, Android.Resource.Drawable.IcDialogAlert);
            }
        }

        private void LoadFile(Stream stream)
        {
            // A spinner is shown while the file is parsed on a separate thread, and all UI work is
            // marshalled back with RunOnUiThread.
            ProgressDialog progress = new ProgressDialog(this);
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetTitle("Loading...");
            progress.SetMessage("Working to open the selected file...");
            progress.Show();

            new Thread(new ThreadStart(() =>
            {
                Exception error = null;

                // LogFile is assigned from the worker thread. The chart is only touched
                // afterwards, on the UI thread.
                LogFile = DataloggerFileUtils.Load(stream, out error);

                RunOnUiThread(() =>
                {
                    progress.Dismiss();

                    if (LogFile != null)
                    {
                        // On success, the window is reset to -1..10 and the cursor to 0.
                        // PlotChart(true) then clamps the window to the data.
                        this.iniTime = -1;
                        this.endTime = 10;
                        this.actualTime = 0;
                        this.PlotChart(true);
                    }
                    else if (error != null)
                    {
                        ShowMessage("Error on open file", error.Message,Android.Resource.Drawable.IcDialogAlert);
                    }
                });
            })).Start();
        }

        private void ShowMessage(string title, string message, int ic_res)
        {
            var dialog = new AlertDialog.Builder(this).Create();
            dialog.SetTitle(title);
            dialog.SetIcon(ic_res);
            dialog.SetMessage(message);

            dialog.SetButton("OK", (s, e) =>
            {
                // The OK button disposes the dialog.
                dialog.Dispose();
            });
            dialog.Show();
        }
        #endregion

        private void SelectActiveChannels(int channelIndex)
        {
            // The slot is encoded in the request code, and nothing happens without a loaded log.
            // Values outside 1 to 4 start nothing.
            if (LogFile != null)
            {
                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(ChannelListActivity));

                switch (channelIndex)
                {
                    case 1: StartActivityForResult(intent, REQUEST_CHANNEL_MEASURE_1); break;
                    case 2: StartActivityForResult(intent, REQUEST_CHANNEL_MEASURE_2); break;
                    case 3: StartActivityForResult(intent, REQUEST_CHANNEL_MEASURE_3); break;
                    case 4: StartActivityForResult(intent, REQUEST_CHANNEL_MEASURE_4); break;
                }
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Android.Content.Intent data)
        {
            // Only results with Ok are handled. A document result with no data is ignored.
            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    case REQUEST_DOC_OPEN:
                        if (data != null)
                        {
                            this.LoadFile(data.Data);
                        }
                        break;

                    case REQUEST_CHANNEL_MEASURE_1:
                        // The "measure" extra is parsed as a MeasureTypeEnum member name, stored
                        // for slot 1 and saved.
                        string s1 = data.GetStringExtra("measure");
                        InSensor.MeasureTypeEnum mtype1 = InSensor.MeasureTypeEnum.Nenhum;
                        System.Enum.TryParse(s1, out mtype1);

                        AppConfig.MeasureSerie_1 = mtype1;
                        AppConfig.SaveSettings(ApplicationContext);

                        // The current axis range is captured so that PlotChart(false) keeps the
                        // same time window after the series change.
                        this.iniTime = this.tChart.Axes.Bottom.Minimum;
                        this.endTime = this.tChart.Axes.Bottom.Maximum;
                        this.PlotChart(false);

                        break;

                    case REQUEST_CHANNEL_MEASURE_2:
                        // Slot 2 works the same way as slot 1.
                        string s2 = data.GetStringExtra("measure");
                        InSensor.MeasureTypeEnum mtype2 = InSensor.MeasureTypeEnum.Nenhum;
                        System.Enum.TryParse(s2, out mtype2);
                        
                        AppConfig.MeasureSerie_2 = mtype2;
                        AppConfig.SaveSettings(ApplicationContext);

                        this.iniTime = this.tChart.Axes.Bottom.Minimum;
                        this.endTime = this.tChart.Axes.Bottom.Maximum;
                        this.PlotChart(false);

                        break;

                    case REQUEST_CHANNEL_MEASURE_3:
                        // Slot 3 works the same way as slot 1.
                        string s3 = data.GetStringExtra("measure");
                        InSensor.MeasureTypeEnum mtype3 = InSensor.MeasureTypeEnum.Nenhum;
                        System.Enum.TryParse(s3, out mtype3);

                        AppConfig.MeasureSerie_3 = mtype3;
                        AppConfig.SaveSettings(ApplicationContext);

                        this.iniTime = this.tChart.Axes.Bottom.Minimum;
                        this.endTime = this.tChart.Axes.Bottom.Maximum;
                        this.PlotChart(false);

                        break;

                    case REQUEST_CHANNEL_MEASURE_4:
                        // Slot 4 works the same way as slot 1.
                        string s4 = data.GetStringExtra("measure");
                        InSensor.MeasureTypeEnum mtype4 = InSensor.MeasureTypeEnum.Nenhum;
                        System.Enum.TryParse(s4, out mtype4);

                        AppConfig.MeasureSerie_4 = mtype4;
                        AppConfig.SaveSettings(ApplicationContext);

                        this.iniTime = this.tChart.Axes.Bottom.Minimum;
                        this.endTime = this.tChart.Axes.Bottom.Maximum;
                        this.PlotChart(false);

                        break;
                }
            }
        }

        private void DownloadSampleLog()
        {
            // Yes starts the download. No turns off the startup offer. Dismissing the dialog any
            // other way leaves ShowDownload on, so the offer returns on the next launch.
            var dialog = new AlertDialog.Builder(this).Create();
            dialog.SetTitle("Sample log");
            dialog.SetIcon(Android.Resource.Drawable.IcDialogInfo);
            dialog.SetMessage("Do you want to download a sample log?");

            dialog.SetButton("Yes", (s, e) =>
            {
                DoDownloadAsync(AppConfig.SampleLogUrl);
            });

            dialog.SetButton2("No", (s, e) =>
            {
                AppConfig.ShowDownload = false;
                AppConfig.SaveSettings(ApplicationContext);
            });

            dialog.Show();
        }

        // async void lets this run straight from a dialog button handler. Any exception escaping
        // it after the guarded download would not be observed by a caller.
        private async void DoDownloadAsync(string url)
        {
            System.Uri uri = new System.Uri(url);

            ProgressDialog dialog = new ProgressDialog(this);
            dialog.SetMessage("Downloading file. Please wait...");
            dialog.Indeterminate = false;
            dialog.Max = 100;
            dialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
            dialog.SetCancelable(true);
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Show();

            var webClient = new System.Net.WebClient();
            // WebClient progress events drive the 0–100 horizontal progress bar.
            webClient.DownloadProgressChanged += (s, e) => { dialog.Progress = e.ProgressPercentage; };

            byte[] bytes;

            try
            {
                bytes = await webClient.DownloadDataTaskAsync(url);
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            {
                Toast.MakeText(this, "Task Canceled!", ToastLength.Long).Show();
                dialog.Dismiss();
                return;
            }
            catch (Exception e)
            {
                // The inner exception's message is preferred when there is one.
                Toast.MakeText(this, (e.InnerException ?? e).Message, ToastLength.Long).Show();
                dialog.Dismiss();
                return;
            }

            // The file is saved under the app's external files directory as LogSample.ftml.
            var documentsPath = Android.App.Application.Context.GetExternalFilesDir("").AbsolutePath;

            string localPath = System.IO.Path.Combine(documentsPath, "LogSample.ftml");

            dialog.SetTitle("Download Complete");

            Stream fs;

            // With write permission the bytes are written to that file and read back from it;
            // otherwise they are only kept in memory. In both cases the position is reset to 0 so
            // LoadFile reads from the start.
            var status = await CheckAndRequestStoragePermission();
            if(status == PermissionStatus.Granted)
            {
                fs = new FileStream(localPath, FileMode.OpenOrCreate);
                await fs.WriteAsync(bytes, 0, bytes.Length);
                fs.Position = 0;
            }
            else
            {
                fs = new MemoryStream();
                await fs.WriteAsync(bytes, 0, bytes.Length);
                fs.Position = 0;
            }

            dialog.Dismiss();

            this.LoadFile(fs);

            // The startup offer is turned off only after a successful download.
            AppConfig.ShowDownload = false;
            AppConfig.SaveSettings(ApplicationContext);
        }

        private async Task<PermissionStatus> CheckAndRequestStoragePermission()
        {
            // An already granted permission is returned at once, without a prompt.
            PermissionStatus status = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.StorageWrite>();
            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                var dialog = new AlertDialog.Builder(this).Create();
                dialog.SetTitle("Storage permission");
                dialog.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                dialog.SetMessage("To save the file, you need to allow the write permission.");

                dialog.SetButton("OK", (s, e) =>
                {
                });

                dialog.Show();
                return status;
            }

            // In every other case the system request is made and its result is returned as it
            // comes.
            status = await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.StorageWrite>();
            return status;
        }
    }
}
