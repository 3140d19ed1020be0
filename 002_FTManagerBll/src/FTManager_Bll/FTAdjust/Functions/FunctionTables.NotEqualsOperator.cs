/*
 * Defines FunctionTables inequality as the exact negation of its equality operator.
 */
#nullable enable
namespace FTManager_Bll.FTAdjust.Functions
{
    public partial class FunctionTables
    {

        public static bool operator !=(FunctionTables objeto1, FunctionTables objeto2)
        {

            return !(objeto1 == objeto2);
        }
    }
}
