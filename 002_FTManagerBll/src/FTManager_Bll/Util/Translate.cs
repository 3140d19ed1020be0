using System.Globalization;
using System.Resources;

namespace FTManager_Bll.Util
{
    /// <summary>
    /// Looks up the library's localized texts (Properties/Resources.resx) by key, in the current
    /// UI culture.
    /// </summary>
    public static class Translate
    {
        private static readonly ResourceManager Resources = new ResourceManager("FTManager_Bll.Properties.Resources", typeof(Translate).Assembly);

        /// <summary>
        /// The resource stored under key. A key with no resource, or one whose value is not a T,
        /// gives the key itself when T is string and default(T) otherwise.
        /// </summary>
        public static T GetText<T>(string key)
        {
            object value = null;
            try
            {
                value = Resources.GetObject(key, CultureInfo.CurrentUICulture);
            }
            catch (MissingManifestResourceException)
            {
                value = null;
            }
            if (value is T text) return text;
            if (typeof(T) == typeof(string)) return (T)(object)key;
            return default(T);
        }
    }
}
