// Stand-in for Android.Content (Context, Intent, ContentResolver, ISharedPreferences),
// Android.Content.PM enums, Android.OS (Bundle, Looper) and Android.Net.Uri.
// Preferences are kept as Android keeps them: one XML map per name under shared_prefs/ of the
// app's data folder, so a run can read back what the app saved.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    public class Context
    {
        public virtual Context ApplicationContext => Android.App.Application.Context;

        public string GetString(int resId) => ResourceTable.GetString(resId);

        /// <summary>
        /// Points into the app data folder, not external storage as on Android, and always creates
        /// the folder.
        /// </summary>
        public Java.IO.File GetExternalFilesDir(string type)
        {
            string dir = Path.Combine(Android.App.Application.DataDirectory, "files", type ?? "");
            Directory.CreateDirectory(dir);
            return new Java.IO.File(dir);
        }

        /// <summary>
        /// Each call reads the file into a new object, unlike Android, which hands back one shared
        /// instance per name, so two instances here do not see each other's changes until a Commit
        /// and a fresh call.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) =>
            new SharedPreferences(Path.Combine(Android.App.Application.DataDirectory, "shared_prefs", name + ".xml"));

        public ContentResolver ContentResolver { get; } = new ContentResolver();
    }

    public class ContentResolver
    {
        // file: and content: uris both name a file on this machine here.
        public Stream OpenInputStream(Android.Net.Uri uri) => new FileStream(uri.Path, FileMode.Open, FileAccess.Read, FileShare.Read);
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
    }

    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string path;
        readonly Dictionary<string, XElement> map;

        public SharedPreferences(string path)
        {
            this.path = path;
            map = File.Exists(path) ? XDocument.Load(path).Root.Elements().ToDictionary(e => (string)e.Attribute("name")) : new Dictionary<string, XElement>();
        }

        public string GetString(string key, string defValue) => map.TryGetValue(key, out var e) ? e.Value : defValue;
        public bool GetBoolean(string key, bool defValue) => map.TryGetValue(key, out var e) ? (bool)e.Attribute("value") : defValue;
        /// <summary>
        /// Returns the same object, so a Put is visible to readers at once, unlike Android, where
        /// edits stay pending until commit or apply.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        ISharedPreferencesEditor Put(string tag, string key, object value, bool asText)
        {
            var e = new XElement(tag, new XAttribute("name", key));
            // A null string is stored as empty text, unlike Android, where putString with null
            // removes the key.
            if (asText) e.Value = value?.ToString() ?? ""; else e.Add(new XAttribute("value", value));
            map[key] = e;
            return this;
        }
        public ISharedPreferencesEditor PutString(string key, string value) => Put("string", key, value, true);
        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put("boolean", key, value, false);
        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(new XElement("map", map.Values)).Save(path);
            return true;
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionEdit = "android.intent.action.EDIT";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";

        public Intent() { }
        public Intent(string action) { Action = action; }
        /// <summary>
        /// The context and target type are ignored, so the intent names no component, unlike
        /// Android.
        /// </summary>
        public Intent(Context packageContext, Type type) { }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public Android.OS.Bundle Extras { get; private set; }

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        /// <summary>
        /// The category is dropped in this stub, unlike Android, which adds it to the intent.
        /// </summary>
        public Intent AddCategory(string category) => this;
        public Intent PutExtra(string name, string value) { (Extras ??= new Android.OS.Bundle()).PutString(name, value); return this; }
        public string GetStringExtra(string name) => Extras?.GetString(name);
        public void RemoveExtra(string name) => Extras?.Remove(name);
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { SensorLandscape = 6 }

    [Flags]
    public enum ConfigChanges { KeyboardHidden = 0x20, Orientation = 0x80, ScreenSize = 0x400 }

    public enum Permission { }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly System.Uri uri;
        Uri(System.Uri uri) { this.uri = uri; }
        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath));
        public string Path => uri.LocalPath;
        public override string ToString() => uri.ToString();
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public void Remove(string key) => values.Remove(key);
        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string : null;
        public Java.Lang.Object GetParcelable(string key) => values.TryGetValue(key, out var v) ? v as Java.Lang.Object : null;
    }

    // The UI thread's message queue. Prepare makes the calling thread the UI thread, and async
    // continuations started there come back to it, as on Android.
    public sealed class Looper
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        public Thread Thread { get; private set; }
        public static Looper MainLooper { get; private set; }

        public static void PrepareMainLooper()
        {
            MainLooper = new Looper { Thread = Thread.CurrentThread };
            SynchronizationContext.SetSynchronizationContext(new LooperContext(MainLooper));
        }

        public void Post(Action action) => queue.Add(action);

        // Runs queued messages until done() holds or the time is up; false when time ran out.
        public bool RunUntil(Func<bool> done, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (!done())
            {
                var left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero) return false;
                if (queue.TryTake(out var a, left < TimeSpan.FromMilliseconds(50) ? left : TimeSpan.FromMilliseconds(50))) a();
            }
            while (queue.TryTake(out var rest)) rest();
            return true;
        }

        sealed class LooperContext : SynchronizationContext
        {
            readonly Looper looper;
            public LooperContext(Looper looper) { this.looper = looper; }
            public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));
        }
    }
}
