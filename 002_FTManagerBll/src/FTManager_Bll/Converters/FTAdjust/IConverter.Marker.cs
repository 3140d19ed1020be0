/*
 * Declares IConverter as an interface with no members of its own.
 */
namespace FTManager_Bll.Converters.FTAdjust
{
    public interface IConverter
    {
    }
}
