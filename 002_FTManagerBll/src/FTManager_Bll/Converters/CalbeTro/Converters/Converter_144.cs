using FTManager_Bll.CalbeTro;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Version 144 logs share the layout of 145: 143 and 145 read the same header, and 145 also
    /// decodes the newer cut types.
    /// </summary>
    public class Converter_144 : Converter_145
    {
        public Converter_144(DataloggerFile logFile) : base(logFile) { }
    }
}
