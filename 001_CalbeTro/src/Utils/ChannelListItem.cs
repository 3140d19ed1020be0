/*
 * Plain data row for ChannelListAdapter, which displays and filters only by TextShow.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace CalbeTro.Utils
{
    #region "ChannelListItem"
    public class ChannelListItem
    {
        public string TextShow { get; set; }
        public string TextValue { get; set; }
    }
    #endregion


}
