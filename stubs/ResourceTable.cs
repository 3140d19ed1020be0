// Stand-in for the compiled resource table (resources.arsc) that aapt builds on Android: ids are
// read from the app's generated Resource class, and the layouts, menus and strings from the XML
// files the app ships under Resources/ (copied next to the app's assembly).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public class Resources
    {
        public class NotFoundException : Exception { public NotFoundException(string message) : base(message) { } }
    }

    internal static class ResourceTable
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        // Folder holding layout/, menu/, values/. A run may point it elsewhere.
        internal static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        static Type resourceClass;
        static Dictionary<string, string> strings;

        // The app's generated Resource class: the one with nested Layout and String classes.
        static Type ResourceClass => resourceClass ??= AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
            .First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null && t.GetNestedType("String") != null);

        static IEnumerable<FieldInfo> Fields(string kind) =>
            ResourceClass.GetNestedType(kind)?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo[0];

        internal static string NameOf(string kind, int id) =>
            Fields(kind).FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name
            ?? throw new Resources.NotFoundException($"Resource ID #0x{id:x} ({kind})");

        internal static int IdOf(string kind, string name) =>
            (int?)Fields(kind).FirstOrDefault(f => f.Name == name)?.GetValue(null)
            ?? throw new Resources.NotFoundException($"{kind}/{name} is not in the Resource class");

        // "@+id/x" or "@id/x" -> the id's value.
        internal static int ParseId(string value) => IdOf("Id", value.Substring(value.IndexOf('/') + 1));

        internal static XElement Load(string folder, string kind, int id)
        {
            string name = NameOf(kind, id);
            string path = Path.Combine(Folder, folder, name + ".xml");
            if (!File.Exists(path)) throw new Resources.NotFoundException($"{folder}/{name}.xml not found in {Folder}");
            return XDocument.Load(path).Root;
        }

        internal static string GetString(int id)
        {
            strings ??= XDocument.Load(Path.Combine(Folder, "values", "strings.xml")).Root.Elements("string")
                .ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            string name = NameOf("String", id);
            return strings.TryGetValue(name, out var s) ? s : throw new Resources.NotFoundException($"String resource '{name}' has no value");
        }

        // A text attribute: "@string/name" is looked up, anything else is literal.
        internal static string Text(string value) =>
            value != null && value.StartsWith("@string/") ? GetString(IdOf("String", value.Substring(8))) : value;
    }
}
