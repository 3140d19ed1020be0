using System.Reflection;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.FTAdjust.Functions
{
    public partial class FunctionTables
    {
        /// <summary>
        /// Gives every table back the state the constructor gives it: a fresh, empty EcuTable.
        /// GAP: the default axes and values of the function tables are in no file of the tree.
        /// </summary>
        public void GenerateDefaultValues()
        {
            foreach (PropertyInfo property in TableProperties())
                property.SetValue(this, new EcuTable());
        }

        /// <summary>
        /// A table missing from older saved data (null) is created empty, so code reading this set
        /// never meets a null table. Tables already present are left as they are.
        /// </summary>
        public void FixEmptyTables()
        {
            foreach (PropertyInfo property in TableProperties())
                if (property.GetValue(this) == null)
                    property.SetValue(this, new EcuTable());
        }

        private static System.Collections.Generic.IEnumerable<PropertyInfo> TableProperties()
        {
            foreach (PropertyInfo property in typeof(FunctionTables).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.PropertyType == typeof(EcuTable) && property.CanWrite)
                    yield return property;
        }
    }
}
