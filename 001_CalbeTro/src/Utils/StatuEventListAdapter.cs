/*
 * Lists timed status events in an Android list view, sorted by time and narrowed by a
 * case-insensitive search on StatusText. The file also defines JavaHolder, a Java object that
 * wraps any .NET value. The adapter keeps the displayed rows in _items. Its filter saves the full
 * list to _originalData on first use and computes matches in PerformFiltering. PublishResults then
 * replaces _items with those matches and refreshes the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Android.Runtime;

namespace CalbeTro.Utils
{
   #region StatusEventListItem
    public class StatusEventListItem
    {
        public string StatusText { get; set; }
        public double StatusTime { get; set; }
    }
    #endregion

    #region "StatusEventListAdapter"
    public class StatusEventListAdapter : BaseAdapter<StatusEventListItem>, IFilterable
    {
        /// <summary>
        /// Full sorted list, null until the first filter pass. It is the constructor's list, which
        /// keeps all items because PublishResults assigns a new list to _items instead of changing
        /// it.
        /// </summary>
        List<StatusEventListItem> _originalData;
        List<StatusEventListItem> _items;
        readonly Activity _context;

        public new Android.Widget.Filter Filter
        {
            get;
            private set;
        }

        public StatusEventListAdapter(Activity activity, IEnumerable<StatusEventListItem> items)
        {
            // Sorting ascending here fixes the order for every later view, since filtering keeps
            // the relative order of the items it selects.
            _items = items.OrderBy(s => s.StatusTime).ToList();
            _context = activity;

            // Intance our custom filter that contains methods for returning search results and/or Publishing filtered results
            Filter = new StatusEventListFilter(this);
        }

        public override long GetItemId(int position)
        {
            // Row ids follow positions in the current filtered list.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.listview_item_status_events, null);

            StatusEventListItem data = _items[position];

            TextView text_des = view.FindViewById<TextView>(Resource.Id.text_des);
            text_des.Text = data.StatusText;

            TextView text_time = view.FindViewById<TextView>(Resource.Id.text_time);
            // Shows two decimals and a seconds suffix, so 3.14159 is displayed as "3.14 s".
            text_time.Text = data.StatusTime.ToString("F2") + " s";

            return view;
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override StatusEventListItem this[int position]
        {
            get { return _items[position]; }
        }

        public override void NotifyDataSetChanged()
        {
            base.NotifyDataSetChanged();
        }

        class StatusEventListFilter : Android.Widget.Filter
        {
            readonly StatusEventListAdapter _adapter;

            public StatusEventListFilter(StatusEventListAdapter adapter)
            {
                _adapter = adapter;
            }

            protected override FilterResults PerformFiltering(ICharSequence constraint)
            {
                var returnObj = new FilterResults();
                var valueList = new List<StatusEventListItem>();

                if (_adapter._originalData == null)
                    _adapter._originalData = _adapter._items;

                if (constraint == null)
                {
                    returnObj.Values = FromArray(_adapter._originalData.Select(r => r.ToJavaObject()).ToArray());
                    returnObj.Count = _adapter._originalData.Count;
                    return returnObj; // returned the unfiltered data
                }

                if (_adapter._originalData != null && _adapter._originalData.Any())
                {
                    // Keeps items whose text contains the constraint, ignoring case, so "err"
                    // matches "Sensor Error"; an empty constraint keeps every item.
                    valueList.AddRange(_adapter._originalData.Where(baseitem => baseitem.StatusText.ToLower().Contains(constraint.ToString().ToLower())));
                }

                returnObj.Values = FromArray(valueList.Select(r => r.ToJavaObject()).ToArray());
                returnObj.Count = valueList.Count();

                constraint.Dispose();
                
                return returnObj;
            }

            protected override void PublishResults(ICharSequence constraint, FilterResults results)
            {
                // Each Java object is converted back into a StatusEventListItem, and the using
                // block disposes the Java container afterwards.
                using (var values = results.Values)
                    _adapter._items = values.ToArray<Java.Lang.Object>().Select(r => r.ToNetObject<StatusEventListItem>()).ToList();

                _adapter.NotifyDataSetChanged();

                // Don't do this and see GREF counts rising
                constraint?.Dispose();
                results.Dispose();
            }
        }
    }
    #endregion

    /// <summary>
    /// Wraps any .NET object in a Java.Lang.Object so it can be passed where Android expects a Java
    /// object. The wrapped value is fixed at construction.
    /// </summary>
    public class JavaHolder : Java.Lang.Object
    {
        public readonly object Instance;

        public JavaHolder(object instance)
        {
            this.Instance = instance;
        }
    }
}
