/*
 * Feeds ChannelListItem rows to an Android list view and narrows them by a case-insensitive search
 * on TextShow. Count, the indexer and GetView all read _items. The nested filter builds matches
 * from the full list in PerformFiltering, and PublishResults swaps them into _items. The full list
 * is saved in _originalData the first time a filter runs.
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
    #region "ChannelListAdapter"
	public class ChannelListAdapter : BaseAdapter<ChannelListItem>, IFilterable
	{
		/// <summary>
		/// Full unfiltered list. It stays null until the first filter pass, then points at the
		/// constructor's list, which keeps all items because PublishResults assigns a new list to
		/// _items instead of changing it.
		/// </summary>
		List<ChannelListItem> _originalData;
		List<ChannelListItem> _items;
		readonly Activity _context;

        public new Android.Widget.Filter Filter
        {
            get;
            private set;
        }

		public ChannelListAdapter (Activity activity, IEnumerable<ChannelListItem> items)
		{
            _items = items.ToList();
            _context = activity;

			Filter = new ChannelListFilter(this);
		}

        public override long GetItemId(int position)
        {
            // Ids are positions in the current filtered list, so a row's id changes after
            // filtering.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Reuses convertView when the list offers one and inflates a new row only otherwise.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.listview_item_presets, null);

            ChannelListItem data = _items[position];
			TextView item1 = view.FindViewById<TextView>(Resource.Id.text_item1);
            item1.Text = data.TextShow;

            return view;
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override ChannelListItem this[int position]
        {
            get { return _items[position]; }
        }

        public override void NotifyDataSetChanged()
        {
            base.NotifyDataSetChanged();
        }

        class ChannelListFilter : Android.Widget.Filter
		{
			readonly ChannelListAdapter _adapter;

			public ChannelListFilter (ChannelListAdapter adapter)
			{
				_adapter = adapter;
			}

			/// <summary>
			/// Android runs this on a worker thread and then calls PublishResults on the UI thread.
			/// </summary>
			protected override FilterResults PerformFiltering(ICharSequence constraint)
			{
				var returnObj = new FilterResults();
				var valueList = new List<ChannelListItem>();

				if (_adapter._originalData == null)
					_adapter._originalData = _adapter._items;

				if (constraint == null)
				{
					returnObj.Values = FromArray(_adapter._originalData.Select(r => r.ToJavaObject()).ToArray());
					returnObj.Count = _adapter._originalData.Count;
					return returnObj;
				}

				if (_adapter._originalData != null && _adapter._originalData.Any())
				{
					// Matches substrings regardless of case, so constraint "temp" keeps "Temp 1"
					// and "ATEMP"; an empty constraint keeps every item.
					valueList.AddRange(_adapter._originalData.Where(baseitem => baseitem.TextShow.ToLower().Contains(constraint.ToString().ToLower())));
				}

				returnObj.Values = FromArray(valueList.Select(r => r.ToJavaObject()).ToArray());
				returnObj.Count = valueList.Count();

				constraint.Dispose();

				return returnObj;
			}

			protected override void PublishResults(ICharSequence constraint, FilterResults results)
			{
				// Rows come back as Java objects and are converted to ChannelListItem values again
				// before they replace the displayed list.
				using (var values = results.Values)
					_adapter._items = values.ToArray<Java.Lang.Object>().Select(r => r.ToNetObject<ChannelListItem>()).ToList();

				_adapter.NotifyDataSetChanged();

				// Don't do this and see GREF counts rising
				constraint?.Dispose();
				results.Dispose();
			}
		}
	}
    #endregion
}
