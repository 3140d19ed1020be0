/*
 * Adds the != operator to the partial Config class by negating its == operator.
 */
using System.Xml.Serialization;

namespace FTManager_Bll.FTAdjust.Configuration
{
    public partial class Config
    {
       
         /// <summary>
        /// Compara os objetos
        /// </summary>
        public static bool operator !=(Config objeto1, Config objeto2)
        {
            // Because this returns the negation of ==, the two operators always give opposite
            // results for the same pair.
            return !(objeto1 == objeto2);
        }
       
    }
}
