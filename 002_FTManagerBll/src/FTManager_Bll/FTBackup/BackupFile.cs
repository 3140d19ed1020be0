using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace FTManager_Bll.FTBackup
{
    /// <summary>
    /// BinaryFormatter stores the auto-property backing fields by name. Renaming or retyping a
    /// property stops existing backup files from loading.
    /// </summary>
    [Serializable]
    public class BackupFile
    {
        #region Constructors

        /// <summary>
        /// Inicializa uma instância da classe <see cref="FTManager_Bll.FTBackup.BackupFile"/>. 
        /// Define como valor padrão para "FT_CLASS" a clase com nome "UNKNOWN".
        /// Define como valor padrão para "EcuBackup" e "LogBackup" novas instâncias de "ByteArray".
        /// </summary>
        public BackupFile()
        {
            // New instances always start at the current format version. Loaded files are
            // different: BinaryFormatter does not run this constructor, so they keep the version
            // stored in the file.
            this.BackupVersion = BACKUP_VERSION;
            this.FT_CLASS = Adjust.EcuClassEnum.UNKNOWN;
            this.EcuBackup = new ByteArray();
            this.LogBackup = new ByteArray();
        }

        #endregion Constructors

        #region Fields

        public static readonly int BACKUP_VERSION = 2;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Obtém um valor que representa a versão deste arquivo de backup.
        /// </summary>
        public int BackupVersion { get; private set; }

        /// <summary>
        /// Obtém ou define um valor que representa a versão do aplicativo para o qual este arquivo é destinado.
        /// </summary>
        public int AppVersion { get; set; }

        /// <summary>
        /// Obtém ou define um valor que representa a versão da ROM do veículo para o qual este arquivo é destinado.
        /// </summary>
        public int EcuVersion { get; set; }

        /// <summary>
        /// Obtém ou define um valor que representa a versão de uso geral deste arquivo.
        /// </summary>
        public int Versao_COMPAT { get; set; }

        /// <summary>
        /// Obtém ou define a classe de projeto do veículo para o qual este arquivo é destinado.
        /// </summary>
        public Adjust.EcuClassEnum FT_CLASS { get; set; }

        /// <summary>
        /// Obtém ou define um array que correponde ao conteúdo do arquivo de backup da ROM.
        /// </summary>
        public ByteArray EcuBackup { get; set; }

        /// <summary>
        /// Obtém ou define um array que correponde ao conteúdo do arquivo de backup do log.
        /// </summary>
        public ByteArray LogBackup { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Retorna uma cópia profunda desta instância. 
        /// Utilize este método para retornar uma cópia fiel deste objeto. 
        /// Os arrays de backup do objeto retornado serão cópias dos arrays deste, 
        /// assim não havendo referências para ele, 
        /// para criar uma cópia da forma tradicional utilize o método "MemberwiseClone"
        /// que retorna uma cópia superficial.
        /// </summary>
        /// <returns>A cópia instanciada deste objeto.</returns>
        public Object Clone()
        {
            BackupFile clone = new BackupFile();

            // This copies the source's version instead of keeping the constructor's current value,
            // so a clone of an older file reports that older version.
            clone.BackupVersion = this.BackupVersion;
            clone.AppVersion = this.AppVersion;
            clone.EcuVersion = this.EcuVersion;
            clone.Versao_COMPAT = this.Versao_COMPAT;
            clone.FT_CLASS = this.FT_CLASS;
            // The two backup arrays are copied through ByteArray.Clone, so changes to the clone's
            // arrays do not affect this instance.
            clone.EcuBackup = this.EcuBackup.Clone();
            clone.LogBackup = this.LogBackup.Clone();

            return clone;
        }

        public static bool operator !=(BackupFile objeto1, BackupFile objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(BackupFile objeto1, BackupFile objeto2)
        {
            if (Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // The casts to object stop this null check from calling this operator again
            // recursively.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (objeto1.BackupVersion != objeto2.BackupVersion) return false;
            if (objeto1.AppVersion != objeto2.AppVersion) return false;
            if (objeto1.EcuVersion != objeto2.EcuVersion) return false;
            if (objeto1.Versao_COMPAT != objeto2.Versao_COMPAT) return false;
            if (objeto1.FT_CLASS != objeto2.FT_CLASS) return false;
            // This uses ByteArray's own != for both backups.
            if (objeto1.EcuBackup != objeto2.EcuBackup) return false; 
            if (objeto1.LogBackup != objeto2.LogBackup) return false;

            return true; 
        }

        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            BackupFile objeto2 = (BackupFile)obj;

            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }
            
            if (!this.BackupVersion.Equals(objeto2.BackupVersion)) return false;
            if (!this.AppVersion.Equals(objeto2.AppVersion)) return false;
            if (!this.EcuVersion.Equals(objeto2.EcuVersion)) return false;
            if (!this.Versao_COMPAT.Equals(objeto2.Versao_COMPAT)) return false;
            if (!this.FT_CLASS.Equals(objeto2.FT_CLASS)) return false;
            if (!this.EcuBackup.Equals(objeto2.EcuBackup)) return false;
            if (!this.LogBackup.Equals(objeto2.LogBackup)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region STATIC METHODS

        /// <summary>
        /// Retorna uma nova instância de "BackupFile" 
        /// deserializada a partir do caminho indicado.
        /// O arquivo deve ser produzido pelo método "SaveToBinaryFile".
        /// </summary>
        /// <param name="path"> O caminho do arquivo de backup no disco. </param>
        /// <param name="erro"> Recebe a exceção ocorrida, ou nulo se não houver erro. </param>
        /// <returns>A instância lida do arquivo, ou nulo em caso de erro.</returns>
        public static BackupFile LoadFromBinaryFile(string path, out Exception erro)
        {
            erro = null;
            BackupFile backupFile = null;
            FileStream fs = null;
            try
            {

                // FileShare.Read allows other readers to open the file while it is being loaded.
                fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

                // Extract the contents of the DeflateStream and decompress it into a temp file.
                using (FileStream memoryFile = File.Create(Path.GetTempFileName(), 4096, FileOptions.DeleteOnClose))
                {
                    using (DeflateStream decompressStream = new DeflateStream(fs, CompressionMode.Decompress))
                    {
                        byte[] buffer = new byte[4096];
                        int r;
                        while ((r = decompressStream.Read(buffer, 0, buffer.Length)) != 0) // Read returns zero when there is no more data to read.
                        {
                            memoryFile.Write(buffer, 0, r);
                        }
                    }

                    // Writing left the position at the end of the file. Without this rewind,
                    // Deserialize would start at the end and fail.
                    memoryFile.Position = 0;

                    BinaryFormatter formatter = new BinaryFormatter();
                    // The binder limits the file to the types IsAllowed accepts. Any other type
                    // aborts loading, and the error is reported through erro.
                    formatter.Binder = new BackupFileBinder();
                    // If the root object is not a BackupFile, this returns null and erro stays
                    // null.
                    backupFile = formatter.Deserialize(memoryFile) as BackupFile;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a corrupt deflate stream or a rejected type, results in a
                // null return and the exception in erro.
                erro = ex;
                backupFile = null;
            }
            finally
            {
                if (fs != null) fs.Close();
            }

            return backupFile;
        }

        /// <summary>
        /// Serializa para um arquivo em disco, a instância passada por parametro,
        /// e o salva no local indicado pelo caminho.
        /// O conteúdo serializado será compactado utilizando o algoritmo
        /// "Deflate" do "System.IO.Compression".
        /// Para deserializar o arquivo utilize o método "LoadFromBinaryFile"
        /// retornando uma nova classe deste tipo com os conteúdos do arquivo.
        /// </summary>
        /// <param name="path"> O caminho onde o arquivo "serializado" será salvo no disco. </param>
        /// <param name="backup"> O objeto que corresponde ao arquivo de backup. </param>
        /// <returns>
        /// retorna "verdadeiro" se as operações forem concluídas sem erros,
        /// caso contrário retorna "falso", neste caso a variável "out" erro receberá a exceção.
        /// </returns>
        public static bool SaveToBinaryFile(BackupFile backup, string path, out Exception erro)
        {
            erro = null;
            FileStream compressStream = null;
            try
            {

                // Prepara um arquivo temporário que receberá o conteúdo "serializado".
                string tempFilePath = Path.GetTempFileName();

                BinaryFormatter binFormatter = new BinaryFormatter();

                // dados serializados serão direcionados para o arquivo temporário
                using (FileStream memoryFile = new FileStream(tempFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 4096, FileOptions.DeleteOnClose))
                {
                    // Serialization needs no binder. Only loading restricts types.
                    binFormatter.Serialize(memoryFile, backup);
                    // Rewinds so CopyTo reads the serialized bytes from the beginning.
                    memoryFile.Position = 0;

                    // FileMode.Create overwrites any file already at path.
                    compressStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);

                    // Disposing the DeflateStream writes the final compressed block. Without it
                    // the file would be cut short and could not be decompressed.
                    using (DeflateStream compressor = new DeflateStream(compressStream, CompressionMode.Compress))
                    {
                        memoryFile.CopyTo(compressor);
                    }
                }

            }
            catch (Exception ex)
            {
                erro = ex;
                return false;
            }
            finally
            {
                if (compressStream != null)
                    compressStream.Close();
            }

            return true;
        }

        /// <summary>
        /// Restringe os tipos aceitos na leitura do arquivo de backup
        /// aos tipos do próprio aplicativo e a tipos de dados simples.
        /// </summary>
        private sealed class BackupFileBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError false, a type that cannot be resolved gives null, which falls
                // through to the exception below.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && IsAllowed(type))
                {
                    return type;
                }
                throw new SerializationException("Tipo não permitido no arquivo de backup: " + typeName);
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type. The recursion also handles jagged
                // arrays, for example byte[][].
                if (type.IsArray) return IsAllowed(type.GetElementType());

                Assembly asm = type.Assembly;
                if (asm == typeof(BackupFile).Assembly
                    || asm == typeof(ByteArray).Assembly
                    || asm == typeof(Adjust.EcuClassEnum).Assembly)
                {
                    return true;
                }

                // Apart from the application's own assemblies, only core library types can pass
                // the checks below.
                if (asm != typeof(object).Assembly) return false;

                if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid))
                {
                    return true;
                }

                // Generic collections pass only if every type argument passes. For example,
                // List<int> is accepted, but a List of an outside type is rejected.
                if (type.IsGenericType && type.Namespace == "System.Collections.Generic")
                {
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg)) return false;
                    }
                    return true;
                }

                return false;
            }
        }

        #endregion STATIC METHODS

        #endregion Methods
    }
}
