/*
 * Contract for converters that expose a datalogger file, update data from a short buffer and
 * channel settings, and read an adjust ID.
 */
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.CalbeTro;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.CalbeTro
{
    public interface IConverter
    {
        DataloggerFile LogFile { get; set; }
        void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings);
        int GetAdjustID(List<short> buffer);
    }
}
