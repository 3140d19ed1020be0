using Android.App;
using Android.OS;
using Android.Widget;
using CalbeTro.Utils;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalbeTro
{
    /// <summary>
    /// Lists the status events of the open log with their times. A status event channel logs the
    /// code of the active event (0 for none); each change to a known code is one entry.
    /// </summary>
    [Activity(Label = "@string/status_name")]
    public class StatusEventsActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.StatusEvents);

            var log = MainActivity.LogFile;
            var items = new List<StatusEventListItem>();

            foreach (var channel in log.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.StatusEventIndex))
            {
                int last = 0;
                for (int i = 0; i < channel.Values.Count; i++)
                {
                    int code = Convert.ToInt32(channel.Values[i]);
                    if (code != last && Enum.IsDefined(typeof(RealTimeStatusEvents.StatusEventEnum), code)
                        && code != (int)RealTimeStatusEvents.StatusEventEnum.NoneEventEnum)
                    {
                        items.Add(new StatusEventListItem
                        {
                            StatusText = ((RealTimeStatusEvents.StatusEventEnum)code).Translate(),
                            StatusTime = channel.GetTime(i, log.OffSetTime)
                        });
                    }
                    last = code;
                }
            }

            FindViewById<ListView>(Resource.Id.status_list).Adapter = new StatusEventListAdapter(this, items);
        }
    }
}
