// Stand-in for Java.Lang (Object, String, ICharSequence) and Java.IO.File of Xamarin.Android:
// plain .NET objects, no JNI handles. Only the members the app calls.
using System;
using System.Linq;

namespace Java.Lang
{
    public interface ICharSequence : IDisposable { }

    public class Object : IDisposable
    {
        // What FromArray wraps: the array handed over to a Filter's results.
        internal object[] ArrayValue;

        public static Object FromArray<T>(T[] value) => new Object { ArrayValue = value.Cast<object>().ToArray() };

        public virtual void Dispose() { }
    }

    public class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() => value;
    }
}

namespace Java.IO
{
    public class File
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
        public string AbsolutePath { get; }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class RegisterAttribute : Attribute { public RegisterAttribute(string name) { Name = name; } public string Name { get; } }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        // On a device this copies the ids of referenced Android libraries into the app's Resource
        // class. The app here has no such libraries, so there is nothing to update.
        public static void UpdateIdValues() { }
    }

    public static class Extensions
    {
        public static T[] ToArray<T>(this Java.Lang.Object value) => (value?.ArrayValue ?? new object[0]).Cast<T>().ToArray();
    }
}
