using Android.Content;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;

namespace CalbeTro
{
    /// <summary>
    /// The app's settings: the display units, whether the log keeps the ECU's own units, the
    /// measure charted in each of the four series and the sample-log prompt. They live in the
    /// app's shared preferences and are read once at start (LoadSettings) and written whenever
    /// the user changes one (SaveSettings).
    /// </summary>
    public static class AppConfig
    {
        const string PREFS_NAME = "CalbeTro.Settings";

        public static bool ShowDownload { get; set; } = true;

        /// <summary>True shows every channel in the units the log was recorded in, whatever units are chosen below.</summary>
        public static bool DataloggerUnitsECU { get; set; } = false;

        public static Units.AppUnitsEnum DefaultPress { get; set; } = Units.AppUnitsEnum.Press_BAR;
        public static Units.AppUnitsEnum DefaultTemp { get; set; } = Units.AppUnitsEnum.Temp_Celsius;
        public static Units.AppUnitsEnum DefaultSonda { get; set; } = Units.AppUnitsEnum.Oxy_Lambda;
        public static Units.AppUnitsEnum DefaultSpeed { get; set; } = Units.AppUnitsEnum.Speed_KMH;

        public static InSensor.MeasureTypeEnum MeasureSerie_1 { get; set; } = InSensor.MeasureTypeEnum.RPMIndex;
        public static InSensor.MeasureTypeEnum MeasureSerie_2 { get; set; } = InSensor.MeasureTypeEnum.TPSIndex;
        public static InSensor.MeasureTypeEnum MeasureSerie_3 { get; set; } = InSensor.MeasureTypeEnum.MAPIndex;
        public static InSensor.MeasureTypeEnum MeasureSerie_4 { get; set; } = InSensor.MeasureTypeEnum.Lambda1Index;

        /// <summary>Where the sample log is downloaded from.</summary>
        public static string SampleLogUrl { get; set; } = "http://support.example/downloads/LogSample.ftml";

        // A value missing from the preferences, or an enum name this version does not know, keeps
        // the value already held.
        public static void LoadSettings(Context context)
        {
            ISharedPreferences prefs = context.GetSharedPreferences(PREFS_NAME, FileCreationMode.Private);

            ShowDownload = prefs.GetBoolean(nameof(ShowDownload), ShowDownload);
            DataloggerUnitsECU = prefs.GetBoolean(nameof(DataloggerUnitsECU), DataloggerUnitsECU);
            DefaultPress = ReadEnum(prefs, nameof(DefaultPress), DefaultPress);
            DefaultTemp = ReadEnum(prefs, nameof(DefaultTemp), DefaultTemp);
            DefaultSonda = ReadEnum(prefs, nameof(DefaultSonda), DefaultSonda);
            DefaultSpeed = ReadEnum(prefs, nameof(DefaultSpeed), DefaultSpeed);
            MeasureSerie_1 = ReadEnum(prefs, nameof(MeasureSerie_1), MeasureSerie_1);
            MeasureSerie_2 = ReadEnum(prefs, nameof(MeasureSerie_2), MeasureSerie_2);
            MeasureSerie_3 = ReadEnum(prefs, nameof(MeasureSerie_3), MeasureSerie_3);
            MeasureSerie_4 = ReadEnum(prefs, nameof(MeasureSerie_4), MeasureSerie_4);
            SampleLogUrl = prefs.GetString(nameof(SampleLogUrl), SampleLogUrl);
        }

        public static void SaveSettings(Context context)
        {
            ISharedPreferencesEditor editor = context.GetSharedPreferences(PREFS_NAME, FileCreationMode.Private).Edit();

            editor.PutBoolean(nameof(ShowDownload), ShowDownload);
            editor.PutBoolean(nameof(DataloggerUnitsECU), DataloggerUnitsECU);
            editor.PutString(nameof(DefaultPress), DefaultPress.ToString());
            editor.PutString(nameof(DefaultTemp), DefaultTemp.ToString());
            editor.PutString(nameof(DefaultSonda), DefaultSonda.ToString());
            editor.PutString(nameof(DefaultSpeed), DefaultSpeed.ToString());
            editor.PutString(nameof(MeasureSerie_1), MeasureSerie_1.ToString());
            editor.PutString(nameof(MeasureSerie_2), MeasureSerie_2.ToString());
            editor.PutString(nameof(MeasureSerie_3), MeasureSerie_3.ToString());
            editor.PutString(nameof(MeasureSerie_4), MeasureSerie_4.ToString());
            editor.PutString(nameof(SampleLogUrl), SampleLogUrl);
            editor.Commit();
        }

        static T ReadEnum<T>(ISharedPreferences prefs, string key, T current) where T : struct
        {
            return Enum.TryParse(prefs.GetString(key, null), out T value) && Enum.IsDefined(typeof(T), value) ? value : current;
        }
    }
}
