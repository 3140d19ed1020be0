using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace zprop
{

     [Serializable]
    public sealed class Dyn : ISerializable
    {
        public readonly Dictionary<string, object?> Members = new(StringComparer.OrdinalIgnoreCase);

        private Dyn(SerializationInfo info, StreamingContext context)
        {
            var en = info.GetEnumerator();
            while (en.MoveNext())
            {
                var name = en.Name ?? ""; // dins del ctor mai és null, però ho acceptem
                object? val = en.Value;   // IMPORTANT: pot ser null
                Members[name] = val;      // A Dictionary<string, object?> això és vàlid
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
            => throw new NotSupportedException();
    }

    /// <summary>
    /// Binder que intenta resoldre per nom els tipus simples de .NET
    /// (primitius, enums, string, decimal, DateTime, Guid).
    /// Per a qualsevol altre tipus, retorna Dyn.
    /// </summary>
    public sealed class DynBinder : SerializationBinder
    {
        public override Type BindToType(string? assemblyName, string typeName)
        {
            // Si l'assembly és .NET o microsoft.*, intenta carregar el tipus real
            if (assemblyName is not null)
            {
                var lower = assemblyName.ToLowerInvariant();
                if (lower.StartsWith("mscorlib")
                    || lower.StartsWith("system")
                    || lower.StartsWith("microsoft"))
                {
                    // Intenta típic: "System.String, mscorlib"
                    var t = Type.GetType(typeName + ", " + assemblyName, throwOnError: false);
                    if (t is not null && IsSimpleType(t)) return t;
                }
            }

            // No coneixem el tipus: usem Dyn
            return typeof(Dyn);
        }

        private static bool IsSimpleType(Type t)
            => t.IsPrimitive
               || t.IsEnum
               || t == typeof(string)
               || t == typeof(decimal)
               || t == typeof(DateTime)
               || t == typeof(Guid);
    }

    internal static class Program
    {
        static int Main(string[] args)
        {
            // ---- Depuració: forçar args si no pots editar Properties/launchSettings.json
#if DEBUG
            if (args.Length < 1)
                args = new[] { "C:\\Fueltech\\Q3 894 2430 3646@327.ftml", "--field", "AdjustSream", "--out", "output.bin" };
#endif

            if (args.Length < 1)
            {
                Console.WriteLine("Use: zprop.exe <FileName> [--field FieldName] [--out output.bin]");
                return 2;
            }

            string file = args[0];
            string field = "Name"; // default
            string? outFile = null;
            bool list = false;

            // ---- Parse arguments
            for (int i = 1; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--field" when i + 1 < args.Length:
                        field = args[++i];
                        break;
                    case "--out" when i + 1 < args.Length:
                        outFile = args[++i];
                        break;
                    case "--list":
                        list = true;
                        break;
                    default:
                        break;
                }
            }

            field = NormalizeName(field);

            try
            {
                object? root;
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var ds = new DeflateStream(fs, CompressionMode.Decompress))
                {
                    var bf = new BinaryFormatter { Binder = new DynBinder() };
                    root = bf.Deserialize(ds);
                }

                // ---- Mode --list: dump all member names
                if (list)
                {
                    ListMembers(root);
                    return 0;
                }

                // ---- Normal path: find a property by name
                if (!TryFindProperty(root, field, out var answer))
                {
                    Console.WriteLine($"Field '{field}' not found.");
                    return 3;
                }

                // ---- If --out is not specified: print to stdout
                if (outFile is null)
                {
                    Console.OutputEncoding = Encoding.UTF8;
                    if (answer is byte[] bytes)
                    {
                        // Print as Base64 for control
                        Console.WriteLine(Convert.ToBase64String(bytes));
                        return 0;
                    }
                    else
                    {
                        Console.Write(answer);
                        return 0;
                    }
                }

                // ---- If --out is specified: write to file
                switch (answer)
                {
                    case byte[] bytes:
                        // Write the bytes as Base64 text.
                        File.WriteAllText(outFile, Convert.ToBase64String(bytes));
                        Console.WriteLine(outFile);
                        return 0;
                    case string s:
                        // Write plain text (UTF8) without BOM
                        File.WriteAllText(outFile, s, new UTF8Encoding(false));
                        Console.WriteLine(outFile);
                        return 0;
                    default:
                        // For other types, try native BinaryFormatter (assuming available at runtime)
                        using (var fs = File.Create(outFile))
                        {
                            var bf = new BinaryFormatter();
                            bf.Serialize(fs, answer!);
                        }
                        Console.WriteLine(outFile);
                        return 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return 1;
            }
        }

        // ------------------------
        // Utils
        // ------------------------

        /// Serializes an object to a byte[] (using BinaryFormatter). Returns null if obj is null.
        private static byte[]? ObjectToByteArray(object? obj)
        {
            if (obj is null) return null;
            using var ms = new MemoryStream();
            var bf = new BinaryFormatter();
            bf.Serialize(ms, obj);
            return ms.ToArray();
        }

        /// Tries to find the first member with the given name (case-insensitive),
        /// normalizing backing field names (<Foo>k__BackingField -> Foo).
        /// Enters Dyn, enumerables, fields and properties without loops.
        private static bool TryFindProperty(object? obj, string name, out object? found)
        {
            found = null;
            var visited = new HashSet<object>(ReferenceEqualityComparer.Instance);
            return Dfs(obj, name, visited, out found);
        }

        /// <summary>
        /// Recursive DFS.
        /// Traverses Dyn (members), enumerables, fields and properties (no parameters),
        /// avoids loops by reference, and stops when it finds the first target (case-insensitive).
        /// </summary>
        private static bool Dfs(object? obj, string targetName, HashSet<object> visited, out object? found)
        {
            found = null;
            if (obj is null) return false;

            // Primitives/opaque types: act as "leaves"
            if (obj is byte[])   return false;
            if (IsPrimitiveLike(obj)) return false;

            // Avoid loops with reference identity
            if (!visited.Add(obj)) return false;

            // 1) Special case: Dyn (members dictionary)
            if (obj is Dyn dyn)
            {
                foreach (var kv in dyn.Members)
                {
                    var key = NormalizeName(kv.Key ?? "");
                    var val = kv.Value;

                    if (string.Equals(key, targetName, StringComparison.OrdinalIgnoreCase))
                    {
                        found = val; // may be byte[] or any object — depends on caller
                        return true;
                    }
                }

                foreach (var kv in dyn.Members)
                {
                    if (Dfs(kv.Value, targetName, visited, out found))
                        return true;
                }
            }

            // 2) Enumerables (List<T>, T[], IEnumerable, etc.)
            if (obj is IEnumerable enumerable)
            {
                foreach (var item in enumerable)
                    if (Dfs(item, targetName, visited, out found))
                        return true;
            }

            var t = obj.GetType();

            // 3) Fields (directly by name, case-insensitive)
            var fi = t.GetField(targetName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
            if (fi is not null)
            {
                var val = fi.GetValue(obj);
                if (val is byte[] bytesHit)
                {
                    found = bytesHit;
                    return true;
                }

                if (Dfs(val, targetName, visited, out found))
                    return true;
            }

            // 4) Properties (directly by name, case-insensitive, no index parameters)
            var pi = t.GetProperty(targetName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
            if (pi is not null && pi.GetIndexParameters().Length == 0)
            {
                var val = SafeGet(() => pi.GetValue(obj, null));
                if (val is byte[] bytesHit)
                {
                    found = bytesHit;
                    return true;
                }
                if (Dfs(val, targetName, visited, out found))
                    return true;
            }

            // 5) All other fields/properties (for reference types)
            foreach (var m in t.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                switch (m)
                {
                    case FieldInfo f2:
                    {
                        var val = SafeGet(() => f2.GetValue(obj));
                        if (Dfs(val, targetName, visited, out found)) return true;
                        break;
                    }
                    case PropertyInfo p2 when p2.GetIndexParameters().Length == 0:
                    {
                        var val = SafeGet(() => p2.GetValue(obj, null));
                        if (Dfs(val, targetName, visited, out found)) return true;
                        break;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Prints the tree of member names/types (no --field...). If the object is Dyn,
        /// shows its dictionary; in other cases, it goes down fields/properties/enumerables.
        /// Each level is indented two spaces.
        /// </summary>
        private static void ListMembers(object? obj)
        {
            var visited = new HashSet<object>(ReferenceEqualityComparer.Instance);
            ListMembersRecursive(obj, visited, prefix: "");
        }

        private static void ListMembersRecursive(object? obj, HashSet<object> visited, string prefix)
        {
            if (obj is null) return;

            if (obj is byte[] b)
            {
                Console.WriteLine($"{prefix}(byte[{b.Length}])");
                return;
            }

            if (IsPrimitiveLike(obj))
            {
                Console.WriteLine($"{prefix}{obj.GetType().FullName}: {obj}");
                return;
            }

            if (!visited.Add(obj)) return; // avoid loops

            // Special case: Dyn (show members)
            if (obj is Dyn dyn)
            {
                foreach (var kv in dyn.Members)
                {
                    var rawKey = kv.Key ?? "";
                    var key    = NormalizeName(rawKey);
                    var val    = kv.Value;

                    var typeName = val?.GetType().FullName ?? "null";
                    var extra    = (val is byte[] bb) ? $" (byte[{bb.Length}])" : "";
                    Console.WriteLine($"{prefix}Dyn member: {rawKey} [{key}] ({typeName}){extra}");

                    // Recursive descent into the value
                    ListMembersRecursive(val, visited, prefix + "  ");
                }
                return;
            }

            // Enumerables (List<T>, T[], etc.)
            if (obj is IEnumerable enumerable && obj is not string)
            {
                // Note: here it doesn't show each item, just notifies the type (and Count if possible)
                var count = TryGetCount(obj);
                Console.Error.WriteLine($"{prefix}{obj.GetType().FullName} {(count is not null ? $"(Count={count})" : "(enumerable)")}");
                return;
            }

            // Objects with fields/properties
            var t = obj.GetType();
            foreach (var m in t.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object? val = null;
                try
                {
                    switch (m)
                    {
                        case FieldInfo f:
                            val = f.GetValue(obj);
                            break;
                        case PropertyInfo p when p.GetIndexParameters().Length == 0:
                            val = p.GetValue(obj);
                            break;
                            default:
                                continue;
                    }
                }
                catch
                {
                    // ignore members that fail on reflection
                    continue;
                }

                ListMembersRecursive(val, visited, prefix + "  ");
            }
        }

        // --- Helpers ---

        private static object? SafeGet(Func<object?> fn)
        {
            try { return fn(); } catch { return null; }
        }

        private static bool IsPrimitiveLike(object o)
        {
            var t = o.GetType();
            return t.IsPrimitive
                || t.IsEnum
                || t == typeof(string)
                || t == typeof(decimal)
                || t == typeof(DateTime)
                || t == typeof(Guid);
        }

        /// Normalize backing field names: "<Foo>k__BackingField" -> "Foo"
        private static string NormalizeName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name ?? "";
            if (name[0] == '<')
            {
                var end = name.IndexOf('>');
                if (end > 1 && name.IndexOf("k__BackingField", end + 1, StringComparison.OrdinalIgnoreCase) >= 0)
                    return name.Substring(1, end - 1);
            }
            return name;
        }

        private sealed class ReferenceEqualityComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceEqualityComparer Instance = new();
            public new bool Equals(object? x, object? y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }

        // --- Helper: extract Count without losing the public API and without hard-coding a type ---
        private static int? TryGetCount(object collection)
        {
            try
            {
                // 1) If it implements ICollection (List<T>, arrays, etc.), use it directly
                if (collection is System.Collections.ICollection c)
                    return c.Count;

                // 2) Otherwise, look for a public int "Count" property
                var pi = collection.GetType().GetProperty("Count",
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.Public);

                if (pi is not null && pi.PropertyType == typeof(int) && pi.GetIndexParameters().Length == 0)
                {
                    var val = pi.GetValue(collection, null);
                    if (val is int i) return i;
                }
            }
            catch
            {
                // ignore
            }

            return null; // No Count available
        }
    }
}
