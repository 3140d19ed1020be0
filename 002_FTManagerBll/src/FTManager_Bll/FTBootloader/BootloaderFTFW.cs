/*
 * Persists a firmware package description (name, version, product ids and a list of memory files)
 * as a BinaryFormatter graph encrypted with EncDec under a fixed key. SaveToBinaryFile serializes
 * and then encrypts; the load methods decrypt and then deserialize, and the path loader can also
 * fall back to an unencrypted graph. Every path sets BootloaderFTFWDeserializationBinder to
 * control the type names written and read. Failures come back through the out Exception with a
 * null or false result instead of being thrown.
 */
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Reflection;
using FTManager_Bll.SVN;

namespace FTManager_Bll.FTBootloader
{
    [Serializable]
    public class BootloaderFTFW
    {
        /// <summary>
        /// Save and both encrypted load paths pass this same key to EncDec, so all three must keep
        /// using it together.
        /// </summary>
        private readonly static byte[] CRYPT_PASS = Encoding.ASCII.GetBytes("<CRYPT_PASS_PLACEHOLDER>");

        public readonly static int FTFW_VERSION = 6;
        public int FtfwVersion { get; set; }
        public string Nome { get; set; }
        public string Serial { get; set; }
        public int Version { get; set; }
        public List<BootloaderMemoryFile> MemoryMapList {get; set; }
        public bool FwCAN { get; set; }
        public UInt16 ProductID { get; set; }
        public UInt16 ProductVar { get; set; }
        public UInt16 ModelID { get; set; }
        public string Path { get; set; }

        /// <summary>
        /// These defaults apply only to new instances; BinaryFormatter does not run this
        /// constructor, so a loaded object takes its values from the stream.
        /// </summary>
        public BootloaderFTFW()
        {
            Nome = "";
            Version =  0;
            MemoryMapList = new List<BootloaderMemoryFile>();
            ProductID = 500;
            ModelID = 640;
        }

        /// <summary>
        /// Copies the scalar properties and builds a new MemoryMapList over the same entries, so
        /// adding or removing entries on the copy leaves the original's list unchanged.
        /// </summary>
        public object Clone()
        {
            BootloaderFTFW retVal = new BootloaderFTFW();

            retVal.FtfwVersion = FtfwVersion;
            retVal.Nome = Nome;
            retVal.Version  = Version;
            retVal.MemoryMapList = new List<BootloaderMemoryFile>(MemoryMapList);
            retVal.FwCAN = FwCAN;
            retVal.ProductID = ProductID;
            retVal.ProductVar = ProductVar;
            retVal.ModelID = ModelID;
            retVal.Path = Path;

            return retVal;
        }

        /// <summary>
        /// Reads the whole stream into memory before decrypting. The finally block disposes the
        /// caller's stream on success and on failure, so the stream is unusable after this call.
        /// </summary>
        public static BootloaderFTFW LoadFromBinaryStream(FileStream stream, out Exception erro)
        {
            BootloaderFTFW retVal = null;

            try
            {
                //Descriptografar
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                byte[] descript = EncDec.Decrypt(ms.ToArray(), CRYPT_PASS);

                MemoryStream mstream = new MemoryStream(descript);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new BootloaderFTFWDeserializationBinder();
                retVal = bf.Deserialize(mstream) as BootloaderFTFW;
            }
            catch (Exception ex)
            {
                erro = ex;
                return null;
            }
            finally
            {
                stream?.Dispose();
            }

            erro = null;
            return retVal;
        }

        /// <summary>
        /// Tries the encrypted form first and, if that yields null, retries as a plain serialized
        /// graph. When both attempts fail, erro holds the exception from the plain attempt.
        /// </summary>
        public static BootloaderFTFW LoadFromBinaryFile(string path, out Exception erro)
        {
            BootloaderFTFW retVal = LoadFromBinaryFile(path, true, out erro);
            if (retVal == null)
                retVal = LoadFromBinaryFile(path, false, out erro);
            return retVal;
        }

        public static BootloaderFTFW LoadFromBinaryFile(string path, bool readEncrypted, out Exception erro)
        {
            BootloaderFTFW retVal = null;

            try
            {
                byte[] buffer = File.ReadAllBytes(path);
                if (readEncrypted)
                {
                    byte[] descript = EncDec.Decrypt(buffer, CRYPT_PASS);
                    MemoryStream mstream = new MemoryStream(descript);
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new BootloaderFTFWDeserializationBinder();
                    // The as cast yields null with no exception if the graph's root is another
                    // allowed type, and the two-argument overload treats that null as a failure
                    // and retries.
                    retVal = bf.Deserialize(mstream) as BootloaderFTFW;
                }
                else
                {
                    MemoryStream mstream = new MemoryStream(buffer);
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new BootloaderFTFWDeserializationBinder();
                    retVal = bf.Deserialize(mstream) as BootloaderFTFW;
                }
            }
            catch (Exception ex)
            {
                erro = ex;
                return null;
            }

            erro = null;
            return retVal;
        }

        public static bool SaveToBinaryFile(BootloaderFTFW ftfw, string path, out Exception erro)
        {
            try
            {
                MemoryStream ms = new MemoryStream();

                BinaryFormatter bf = new BinaryFormatter();
                // The binder is set on save as well, because BindToName stores the fixed assembly
                // name that BindToType later maps back to the running assembly.
                bf.Binder = new BootloaderFTFWDeserializationBinder();
                bf.Serialize(ms, ftfw);

                byte[] buffer = ms.ToArray();
                byte[] encript = EncDec.Encrypt(buffer, CRYPT_PASS);
                File.WriteAllBytes(path, encript);
            }
            catch (Exception ex)
            {
                erro = ex;
                return false;
            }

            erro = null;
            return true;
        }
    }

    /// <summary>
    /// Keeps files readable across assembly versions and limits what a file can create. A type that
    /// fails to resolve or is outside IsAllowedType raises a SerializationException, which the load
    /// methods catch and return as erro.
    /// </summary>
    internal class BootloaderFTFWDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (assemblyName != null && assemblyName.StartsWith("FTManager_Bll"))
                assemblyName = Assembly.GetExecutingAssembly().FullName;
            // Generic type names embed the assembly-qualified names of their arguments, such as
            // List of BootloaderMemoryFile, so the fixed name inside typeName is replaced as well.
            typeName = typeName.Replace("FTManager_Bll, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", Assembly.GetExecutingAssembly().FullName);
            Type typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
            if (typeToDeserialize == null || !IsAllowedType(typeToDeserialize))
                throw new SerializationException(String.Format("Tipo não permitido: {0}, {1}", typeName, assemblyName));
            return typeToDeserialize;
        }

        private static bool IsAllowedType(Type type)
        {
            // Arrays are judged by their element type and generics by every type argument. A
            // generic passes only as Nullable or a core-library System.Collections.Generic type;
            // otherwise it falls through to the checks below.
            if (type.IsArray)
                return IsAllowedType(type.GetElementType());
            if (type.IsGenericType)
            {
                foreach (Type arg in type.GetGenericArguments())
                    if (!IsAllowedType(arg))
                        return false;
                Type def = type.GetGenericTypeDefinition();
                if (def == typeof(Nullable<>))
                    return true;
                if (def.Assembly == typeof(object).Assembly && def.Namespace == "System.Collections.Generic")
                    return true;
            }
            if (type.Assembly == typeof(BootloaderFTFWDeserializationBinder).Assembly)
                return true;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid);
        }

        public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            assemblyName = serializedType.Assembly.FullName;
            if (assemblyName.StartsWith("FTManager"))
                assemblyName = "FTManager_Bll, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
            typeName = serializedType.FullName;
            typeName = typeName.Replace(Assembly.GetExecutingAssembly().FullName, "FTManager_Bll, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
        }
    }
}
