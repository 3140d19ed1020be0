// Stand-in for Android.Views and Android.Widget: the views keep what the app sets (text, title,
// items, visibility) so a run can read it back. LayoutInflater builds the view tree from the
// app's layout XML, MenuInflater the menu from its menu XML (see ResourceTable.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Util
{
    public interface IAttributeSet { string GetAttributeValue(string ns, string name); }

    // The attributes of one layout element.
    internal sealed class XmlAttributeSet : IAttributeSet
    {
        readonly XElement element;
        public XmlAttributeSet(XElement element) { this.element = element; }
        public string GetAttributeValue(string ns, string name) => (string)element.Attribute(XNamespace.Get(ns ?? "") + name);
    }
}

namespace Android.Views
{
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, PointerDown = 5, PointerUp = 6, Mask = 0xff }

    public class MotionEvent
    {
        MotionEventActions action;
        float[] xs;
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) =>
            new MotionEvent { action = action, xs = new[] { x } };
        public MotionEventActions Action => action;
        public MotionEventActions ActionMasked => action & MotionEventActions.Mask;
        public int PointerCount => xs.Length;
        public int HistorySize { get; set; }
        public float GetX() => xs[0];
        public float GetX(int pointerIndex) => xs[pointerIndex];
    }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) { }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        /// <summary>
        /// These are fixed defaults that the code can set, while on Android Width and Height are
        /// read-only and give the laid-out size, which is 0 before layout.
        /// </summary>
        public int Width { get; set; } = 1000;
        public int Height { get; set; } = 500;

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public bool PerformClick() { Click?.Invoke(this, EventArgs.Empty); return Click != null; }

        public bool DispatchTouchEvent(MotionEvent e)
        {
            var args = new TouchEventArgs(true, e);
            Touch?.Invoke(this, args);
            return args.Handled;
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public virtual View FindViewById(int id) => Id == id ? this : null;

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => children[index];
        public void AddView(View child) => children.Add(child);
        /// <summary>
        /// The layout parameters are dropped, while Android stores them on the child.
        /// </summary>
        public void AddView(View child, LayoutParams @params) => AddView(child);
        public void RemoveAllViews() => children.Clear();

        public override View FindViewById(int id) => base.FindViewById(id) ?? children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public LayoutParams(int width, int height) { }
        }
    }

    public class LayoutInflater
    {
        readonly Context context;
        public LayoutInflater(Context context) { this.context = context; }

        public View Inflate(int resource, ViewGroup root)
        {
            View view = Create(ResourceTable.Load("layout", "Layout", resource));
            // This returns the inflated view even when a root is given, while Android's
            // two-argument Inflate attaches the view and then returns the root itself.
            root?.AddView(view);
            return view;
        }

        View Create(XElement e)
        {
            Type type = FindViewType(e.Name.LocalName);
            var attrs = new XmlAttributeSet(e);
            View view = (View)Activator.CreateInstance(type, context, attrs);
            string id = (string)e.Attribute(ResourceTable.AndroidNs + "id");
            if (id != null) view.Id = ResourceTable.ParseId(id);
            // Only android:id and, on text views, android:text are applied, while Android applies
            // every attribute the view supports.
            if (view is Android.Widget.TextView tv && e.Attribute(ResourceTable.AndroidNs + "text") != null)
                tv.Text = ResourceTable.Text((string)e.Attribute(ResourceTable.AndroidNs + "text"));
            if (view is ViewGroup group)
                foreach (var child in e.Elements()) group.AddView(Create(child));
            return view;
        }

        // Framework views by their short tag, app views by their registered (Java) name.
        static Type FindViewType(string tag)
        {
            var types = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                .Where(t => typeof(View).IsAssignableFrom(t));
            return tag.Contains('.')
                ? types.First(t => t.GetCustomAttribute<RegisterAttribute>()?.Name == tag || t.FullName == tag)
                : types.First(t => t.Name == tag && (t.Namespace == "Android.Widget" || t.Namespace == "Android.Views"));
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        bool IsChecked { get; }
        bool IsVisible { get; }
        bool HasSubMenu { get; }
        IMenu SubMenu { get; }
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetTitle(string title);
        IMenuItem SetVisible(bool visible);
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
    }

    // The menu the framework hands to OnCreateOptionsMenu (MenuBuilder on Android).
    public class MenuBuilder : IMenu
    {
        internal readonly List<MenuItemImpl> Items = new List<MenuItemImpl>();
        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
        public IMenuItem FindItem(int id) =>
            Items.FirstOrDefault(i => i.ItemId == id) ?? Items.Where(i => i.HasSubMenu).Select(i => i.SubMenu.FindItem(id)).FirstOrDefault(i => i != null);
    }

    public class MenuItemImpl : IMenuItem
    {
        internal MenuBuilder Owner;
        internal int Group;
        internal bool SingleChoice;
        public int ItemId { get; internal set; }
        public string Title { get; private set; }
        public bool IsChecked { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool HasSubMenu => SubMenu != null;
        public IMenu SubMenu { get; internal set; }

        // In a group with checkableBehavior="single", checking one item unchecks the others.
        public IMenuItem SetChecked(bool @checked)
        {
            if (@checked && SingleChoice)
                foreach (var other in Owner.Items.Where(i => i != this && i.SingleChoice && i.Group == Group)) other.IsChecked = false;
            IsChecked = @checked;
            return this;
        }
        public IMenuItem SetTitle(string title) { Title = title; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
    }

    public class MenuInflater
    {
        /// <summary>
        /// The cast throws InvalidCastException for any IMenu that is not a MenuBuilder, while
        /// Android inflates into any Menu.
        /// </summary>
        public void Inflate(int menuRes, IMenu menu) => Fill((MenuBuilder)menu, ResourceTable.Load("menu", "Menu", menuRes), 0, false);

        static void Fill(MenuBuilder menu, XElement e, int group, bool single)
        {
            XNamespace a = ResourceTable.AndroidNs;
            foreach (var child in e.Elements())
            {
                if (child.Name.LocalName == "group")
                {
                    // The group number is the item count plus one (after two items it is 3), not
                    // the group's android:id that Android uses.
                    Fill(menu, child, menu.Items.Count + 1, (string)child.Attribute(a + "checkableBehavior") == "single");
                    continue;
                }
                var item = new MenuItemImpl
                {
                    Owner = menu, Group = group, SingleChoice = single,
                    ItemId = ResourceTable.ParseId((string)child.Attribute(a + "id")),
                };
                item.SetTitle(ResourceTable.Text((string)child.Attribute(a + "title")));
                item.SetVisible((bool?)child.Attribute(a + "visible") ?? true);
                item.SetChecked((bool?)child.Attribute(a + "checked") ?? false);
                var sub = child.Element("menu");
                if (sub != null) { var subMenu = new MenuBuilder(); Fill(subMenu, sub, 0, false); item.SubMenu = subMenu; }
                menu.Items.Add(item);
            }
        }
    }
}
