// Stand-in for Android.Widget (TextView, Button, LinearLayout, Toolbar, ListView, BaseAdapter,
// Filter, Toast) and Android.Graphics.Color. Views keep the text, title and rows the app sets.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Graphics
{
    public struct Color
    {
        /// <summary>
        /// Here White is the default Color value, not the opaque white of Android.
        /// </summary>
        public static Color White => default;
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs { }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        string text = "";
        public string Text { get => text; set { text = value; TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs()); } }
        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string Title { get; set; }
        public void SetTitle(int resId) => Title = Context.GetString(resId);
        /// <summary>
        /// The color is ignored, while Android applies it to the title text.
        /// </summary>
        public void SetTitleTextColor(Android.Graphics.Color color) { }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public interface IFilterable { Filter Filter { get; } }

    public abstract class Filter : Java.Lang.Object
    {
        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);
        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        // Android filters on a worker thread and publishes on the UI thread; here both run in turn.
        public void InvokeFilter(string constraint) =>
            PublishResults(new Java.Lang.String(constraint), PerformFiltering(new Java.Lang.String(constraint)));

        public class FilterResults : Java.Lang.Object
        {
            public Java.Lang.Object Values { get; set; }
            public int Count { get; set; }
        }
    }

    // Lays out one row per adapter item, again whenever the adapter reports a change.
    public class ListView : ViewGroup
    {
        BaseAdapter adapter;
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter
        {
            get => adapter;
            // A null adapter throws here, while Android accepts null.
            set { adapter = value; adapter.Changed += Layout; Layout(); }
        }

        void Layout()
        {
            RemoveAllViews();
            // Each set or change builds a row for every item with no view to reuse, while Android
            // creates only the visible rows and recycles them.
            for (int i = 0; i < adapter.Count; i++) AddView(adapter.GetView(i, null, this));
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }
    }

    public static class AdapterView
    {
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(View parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public View Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public enum ToastLength { Long = 1 }

    public class Toast
    {
        // Every toast shown during the run, oldest first.
        public static readonly List<string> Shown = new List<string>();
        string text;
        /// <summary>
        /// The context and duration are ignored, and only the text is kept.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        public void Show() { lock (Shown) Shown.Add(text); }
    }
}
