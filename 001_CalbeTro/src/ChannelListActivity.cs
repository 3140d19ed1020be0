using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using CalbeTro.Utils;
using System.Linq;

namespace CalbeTro
{
    /// <summary>
    /// Lists the channels of the open log; tapping one returns its measure to MainActivity in the
    /// "measure" extra. Typing in the search box narrows the list. Back leaves the result Canceled.
    /// </summary>
    [Activity(Label = "@string/channel_list")]
    public class ChannelListActivity : Activity
    {
        ChannelListAdapter adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ChannelList);

            var items = MainActivity.LogFile.Channels
                .Select(c => new ChannelListItem
                {
                    TextShow = MeasureTypeUtils.GetMeasureTitle(c.ChannelType, MainActivity.LogFile.Adjust),
                    TextValue = c.ChannelType.ToString()
                })
                .OrderBy(c => c.TextShow);

            adapter = new ChannelListAdapter(this, items);

            ListView list = FindViewById<ListView>(Resource.Id.channel_list);
            list.Adapter = adapter;
            list.ItemClick += (s, e) =>
            {
                Intent data = new Intent();
                data.PutExtra("measure", adapter[e.Position].TextValue);
                SetResult(Result.Ok, data);
                Finish();
            };

            EditText search = FindViewById<EditText>(Resource.Id.channel_search);
            search.TextChanged += (s, e) => adapter.Filter.InvokeFilter(search.Text);
        }
    }
}
