// Stand-in for Android.App (Application, Activity and its manifest attributes, AlertDialog,
// ProgressDialog) and the framework ids in Android.Resource. Activity keeps what the app did
// (content view, action bar, activities started, result set); the Perform*/Dispatch* methods are
// the calls the OS makes into an activity.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class Resource
    {
        public static class Drawable
        {
            public const int IcDialogAlert = 0x01080027;
            public const int IcDialogInfo = 0x0108009b;
        }
    }
}

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }
    public enum LaunchMode { SingleTask = 2 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool Exported { get; set; }
        public bool MainLauncher { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { }
        public string[] Categories { get; set; }
        public string Icon { get; set; }
        public string DataHost { get; set; }
        public string DataMimeType { get; set; }
        public string DataPathPattern { get; set; }
        public string DataScheme { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
        // The app's private data folder (shared_prefs/, files/). A run points it where it likes.
        public static string DataDirectory { get; set; } = Path.Combine(Path.GetTempPath(), "calbetro-data");
        public override Context ApplicationContext => this;
    }

    public class Activity : Context
    {
        public Activity() { LayoutInflater = new LayoutInflater(this); }

        public Intent Intent { get; set; } = new Intent(Intent.ActionMain);
        public LayoutInflater LayoutInflater { get; }
        public MenuInflater MenuInflater { get; } = new MenuInflater();
        public View ContentView { get; private set; }
        public Toolbar ActionBar { get; private set; }
        public Result ResultCode { get; private set; } = Result.Canceled;
        public Intent ResultData { get; private set; }
        // Each StartActivity/StartActivityForResult call: the intent and its request code (-1 without).
        public List<(Intent Intent, int RequestCode)> Started { get; } = new List<(Intent, int)>();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        // Starting the activity: OnCreate, then OnStart, as Android does.
        public void PerformCreate(Bundle savedInstanceState) { OnCreate(savedInstanceState); OnStart(); }
        public void DispatchActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID, null);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public void SetActionBar(Toolbar toolbar) => ActionBar = toolbar;

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        /// <summary>
        /// Only records the intent and launches nothing, unlike Android, which starts the activity.
        /// </summary>
        public void StartActivity(Intent intent) => Started.Add((intent, -1));
        public void StartActivityForResult(Intent intent, int requestCode) => Started.Add((intent, requestCode));
        public void SetResult(Result resultCode) => SetResult(resultCode, null);
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        /// <summary>
        /// Does nothing in this stub, unlike Android, which closes the activity and hands its
        /// result back to the caller.
        /// </summary>
        public void Finish() { }

        public void RunOnUiThread(Action action)
        {
            var looper = Looper.MainLooper;
            // With no main looper prepared, the action runs at once on the calling thread, which
            // Android never does.
            if (looper == null || looper.Thread == System.Threading.Thread.CurrentThread) action();
            else looper.Post(action);
        }
    }

    public class DialogClickEventArgs : EventArgs { }

    public enum DialogButtonType { Positive = -1, Negative = -2 }

    public class AlertDialog : Java.Lang.Object
    {
        // Every dialog shown during the run, oldest first.
        public static readonly List<AlertDialog> Shown = new List<AlertDialog>();
        readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();
        protected readonly Context context;

        protected AlertDialog(Context context) { this.context = context; }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public bool IsShowing { get; private set; }

        public void SetTitle(string title) => Title = title;
        public void SetMessage(string message) => Message = message;
        /// <summary>
        /// Ignored in this stub, unlike Android, which sets the dialog's icon.
        /// </summary>
        public void SetIcon(int resId) { }
        public void SetCancelable(bool flag) { }
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => AddButton(DialogButtonType.Positive, text, handler);
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => AddButton(DialogButtonType.Negative, text, handler);

        void AddButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var b = new Button(context) { Text = text };
            b.Click += (s, e) => { handler?.Invoke(this, new DialogClickEventArgs()); Dismiss(); };
            buttons[(int)which] = b;
        }

        public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var b) ? b : null;
        /// <summary>
        /// Displays nothing and only records the dialog, unlike Android, which puts it on screen.
        /// </summary>
        public void Show() { IsShowing = true; lock (Shown) Shown.Add(this); }
        public void Dismiss() => IsShowing = false;

        public class Builder
        {
            readonly Context context;
            public Builder(Context context) { this.context = context; }
            public AlertDialog Create() => new AlertDialog(context);
        }
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        public int Max { get; set; }
        public int Progress { get; set; }
        /// <summary>
        /// Ignored in this stub, unlike Android, which switches between a spinner and a bar.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }
    }
}
