namespace CalbeTro.Utils
{
    /// <summary>Carries .NET list items through the Java-side filter results (see JavaHolder).</summary>
    public static class ObjectExtensions
    {
        public static Java.Lang.Object ToJavaObject<TObject>(this TObject value)
        {
            return new JavaHolder(value);
        }

        public static TObject ToNetObject<TObject>(this Java.Lang.Object value)
        {
            return value is JavaHolder holder ? (TObject)holder.Instance : default(TObject);
        }
    }
}
