/*
 * Describes one firmware image for the bootloader: its memory regions and bytes, the byte sets
 * used for CRC16, CRC32 and inverse CRC32 along with their values, the target device and CI, start
 * and end delays, languages and flags. The constructors set fixed defaults. The file-name
 * constructor also fills Name and FileName from a path. Clone and CopyTo pass every property
 * across, and array properties end up shared by reference, not copied. The == operator and Equals
 * both compare all five arrays element by element and every scalar property, and != is the
 * negation of ==.
 */
using System;
using System.IO;

namespace FTManager_Bll.FTBootloader
{
    /// <summary>
    /// Marked serializable so the whole instance, arrays included, can be written by the .NET
    /// serialization formatters.
    /// </summary>
    [Serializable]
    public class BootloaderMemoryFile
    {
        //Nome do Arquivo POR Ex. 01390720567439483_0-6-0-0001_LX_3W_xx.fts
        //BaseName = 01390720567439483_0-6-0-0001_LX_3W
        // [Por que nao usar o nome do arquivo?] Chars validos apenas
        public string Name { get; set; }

        public string FileName { get; set; }

        //Definindo que modulo o FTFile Vai atualizar
        public BootloaderInfo.DeviceType DevType { get; set; }

        //Modelo do CI que vai receber a atualizacao
        public BootloaderInfo.CiType CiType { get; set; }

        //Inicio da Regiao de memoria
        public UInt32[] MemoryAddress { get; set; }

        //Dados da REGIAO de memoria
        public byte[] MemoryValue { get; set; }

        //Dados para calculo do CRC16
        public byte[] Crc16_MemoryValue { get; set; }

        //Dados para o calculo do CRC32
        public byte[] Crc32_MemoryValue { get; set; }

        //Dados para o calculo inverso do CRC32
        public byte[] Crc32_Inv_MemoryValue { get; set; }

        //Crc16
        public UInt16 Crc16 { get; set; }

        //Crc32
        public Int32 Crc32 { get; set; }

        //Inverso do CRC32
        public Int32 Crc32_Inv { get; set; }

        //Tempo de espera em MS para dar incio no bootloader
        public int StartDelay { get; set; }

        //Tempo de espera em MS para finalizar o bootloader
        public int EndDelay { get; set; }

        //Lingua do Ci
        public string Language { get; set; }

        //Boot que efetua a troca do boot e atualiza firmware
        public bool BootUpdater { get; set; }

        //Firmware Version
        public UInt16 Version { get; set; }

        //Usar chave antiga
        public bool XTEA_OldPass { get; set; }

        /// <summary>
        /// Sets every scalar to a known default and leaves all five arrays null, so they must be
        /// assigned before ==, != or Equals is used, since those read each array's Length without a
        /// null check.
        /// </summary>
        public BootloaderMemoryFile()
        {
            Name = "";
            FileName = "";

            DevType = BootloaderInfo.DeviceType.ECU;
            CiType = BootloaderInfo.CiType.UNKNOW;

	        // Both delays default to 300 ms.
	        StartDelay = 300;
	        EndDelay = 300;

	        // The default language list is pipe-separated, with a pipe at each end around the
	        // three codes.
	        Language = "|PT|EN|ES|";

            BootUpdater = false;
            Version = 0;

            XTEA_OldPass = false;

            Crc32 = 0;
            Crc32_Inv = 0;

            Crc16 = 0;
        }

        /// <summary>
        /// Chains to the default constructor first, so all defaults are in place before the two
        /// names are overwritten. For example, "C:\dir\a_b.fts" gives FileName "a_b.fts" and Name
        /// "a_b". Only the last extension is removed, so "x.tar.fts" gives Name "x.tar".
        /// </summary>
        public BootloaderMemoryFile(string fileName) : this()
        {
            Name = Path.GetFileNameWithoutExtension(Path.GetFileName(fileName));
            FileName = Path.GetFileName(fileName);
        }

        /// <summary>
        /// Builds a fresh instance through the default constructor and then assigns each property.
        /// The arrays are assigned by reference, so changing a byte in the clone's MemoryValue also
        /// changes this instance's data. The result is typed object, so callers must cast it.
        /// </summary>
        public object Clone()
        {
            BootloaderMemoryFile memoryFile = new BootloaderMemoryFile();
            memoryFile.Name = Name;
            memoryFile.FileName = FileName;
            memoryFile.DevType = DevType;
            memoryFile.CiType = CiType;
            memoryFile.StartDelay = StartDelay;
            memoryFile.EndDelay = EndDelay;
            memoryFile.Language = Language;
            memoryFile.MemoryAddress = MemoryAddress;
            memoryFile.MemoryValue = MemoryValue;
            memoryFile.Crc16_MemoryValue = Crc16_MemoryValue;
            memoryFile.Crc32_MemoryValue = Crc32_MemoryValue;
            memoryFile.Crc32_Inv_MemoryValue = Crc32_Inv_MemoryValue;
            memoryFile.BootUpdater = BootUpdater;
            memoryFile.Version = Version;
            memoryFile.XTEA_OldPass = XTEA_OldPass;
            memoryFile.Crc32 = Crc32;
            memoryFile.Crc32_Inv = Crc32_Inv;
            memoryFile.Crc16 = Crc16;
            return memoryFile;
        }
        
        /// <summary>
        /// Copies from the argument into this instance, not the other way round. As with Clone, the
        /// arrays become shared between the two objects rather than duplicated.
        /// </summary>
        public void CopyTo(BootloaderMemoryFile source)
        {
            Name = source.Name;
            FileName = source.FileName;
            DevType = source.DevType;
            CiType = source.CiType;
            StartDelay = source.StartDelay;
            EndDelay = source.EndDelay;
            Language = source.Language;
            MemoryAddress = source.MemoryAddress;
            MemoryValue = source.MemoryValue;
            Crc16_MemoryValue = source.Crc16_MemoryValue;
            Crc32_MemoryValue = source.Crc32_MemoryValue;
            Crc32_Inv_MemoryValue = source.Crc32_Inv_MemoryValue;
            BootUpdater = source.BootUpdater;
            Version = source.Version;
            XTEA_OldPass = source.XTEA_OldPass;
            Crc32 = source.Crc32;
            Crc32_Inv = source.Crc32_Inv;
            Crc16 = source.Crc16;
        }

        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(BootloaderMemoryFile objeto1, BootloaderMemoryFile objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Checks run in a fixed order: reference identity, which also makes two nulls equal; then
        /// a single null; then the five array lengths; then the array elements; and finally the
        /// scalars. For example, MemoryValue {1,2} against {1,3} returns false at index 1, and no
        /// scalar is ever read.
        /// </summary>
        public static bool operator ==(BootloaderMemoryFile objeto1, BootloaderMemoryFile objeto2)
        {
            // Compara os elementos dos arrays
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // The casts to object make these null tests use reference comparison instead of
            // calling this operator again recursively.
            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            // All lengths are compared before any loop, so indexing objeto2 with objeto1's indices
            // in the loops below stays in range.
            if (objeto1.MemoryAddress.Length != objeto2.MemoryAddress.Length) return false;
            if (objeto1.MemoryValue.Length != objeto2.MemoryValue.Length) return false;
            if (objeto1.Crc16_MemoryValue.Length != objeto2.Crc16_MemoryValue.Length) return false;
            if (objeto1.Crc32_MemoryValue.Length != objeto2.Crc32_MemoryValue.Length) return false;
            if (objeto1.Crc32_Inv_MemoryValue.Length != objeto2.Crc32_Inv_MemoryValue.Length) return false;

            for (int x = 0; x < objeto1.MemoryAddress.Length; x++) 
                if (objeto1.MemoryAddress[x] != objeto2.MemoryAddress[x]) return false;

            for (int x = 0; x < objeto1.MemoryValue.Length; x++)
                if (objeto1.MemoryValue[x] != objeto2.MemoryValue[x]) return false;

            for (int x = 0; x < objeto1.Crc16_MemoryValue.Length; x++)
                if (objeto1.Crc16_MemoryValue[x] != objeto2.Crc16_MemoryValue[x]) return false;

            for (int x = 0; x < objeto1.Crc32_MemoryValue.Length; x++)
                if (objeto1.Crc32_MemoryValue[x] != objeto2.Crc32_MemoryValue[x]) return false;
            
            for (int x = 0; x < objeto1.Crc32_Inv_MemoryValue.Length; x++)
                if (objeto1.Crc32_Inv_MemoryValue[x] != objeto2.Crc32_Inv_MemoryValue[x]) return false;

            /* VALIDANDO PROPRIEDADIES DO OBJETO AQUI */
            if (objeto1.Name != objeto2.Name) return false;
            // String == compares by content and accepts null on either side, so Name, FileName and
            // Language may be null here.
            if (objeto1.FileName != objeto2.FileName) return false;
            if (objeto1.DevType != objeto2.DevType) return false;
            if (objeto1.CiType != objeto2.CiType) return false;
            if (objeto1.StartDelay != objeto2.StartDelay) return false;
            if (objeto1.EndDelay != objeto2.EndDelay) return false;
            if (objeto1.Language != objeto2.Language) return false;
            if (objeto1.BootUpdater != objeto2.BootUpdater) return false;
            if (objeto1.Version != objeto2.Version) return false;
            if (objeto1.XTEA_OldPass != objeto2.XTEA_OldPass) return false;
            if (objeto1.Crc32 != objeto2.Crc32) return false;
            if (objeto1.Crc32_Inv != objeto2.Crc32_Inv) return false;
            if (objeto1.Crc16 != objeto2.Crc16) return false;
            
            return true;
        }

        /// <summary>
        /// Compares the same fields as == in a different order. An argument of any other type
        /// becomes null through the as cast, so the method returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj)){
                return (true);
            }
            var other = obj as BootloaderMemoryFile;
            if ((object) this == null || (object) other == null) return (false);

            // Compara os elementos dos arrays
            if (MemoryAddress.Length != other.MemoryAddress.Length) return (false);
            if (MemoryValue.Length != other.MemoryValue.Length) return (false);

            // Both lengths were matched just above, so this loop indexes other safely. The same
            // length-then-elements pattern is repeated for each CRC array.
            for (int x = 0; x < MemoryAddress.Length; x++)
                if (MemoryAddress[x] != other.MemoryAddress[x]) return (false);

            for (int x = 0; x < MemoryValue.Length; x++)
                if (MemoryValue[x] != other.MemoryValue[x]) return (false);
            

            if (Crc16_MemoryValue.Length != other.Crc16_MemoryValue.Length) return (false);
            if (Crc32_MemoryValue.Length != other.Crc32_MemoryValue.Length) return (false);

            for (int x = 0; x < Crc16_MemoryValue.Length; x++)
                if (Crc16_MemoryValue[x] != other.Crc16_MemoryValue[x]) return (false);

            for (int x = 0; x < Crc32_MemoryValue.Length; x++)
                if (Crc32_MemoryValue[x] != other.Crc32_MemoryValue[x]) return (false);

            if (Crc32_Inv_MemoryValue.Length != other.Crc32_Inv_MemoryValue.Length) return (false);

            for (int x = 0; x < Crc32_Inv_MemoryValue.Length; x++)
                if (Crc32_Inv_MemoryValue[x] != other.Crc32_Inv_MemoryValue[x]) return (false);

            /* VALIDANDO PROPRIEDADIES DO OBJETO AQUI */
            if (!Name.Equals(other.Name)) return (false);
            // These are instance Equals calls, so this object's Name, FileName and Language must
            // be non-null here, unlike with ==. The value-type properties are boxed and compared
            // by value.
            if (!FileName.Equals(other.FileName)) return (false);
            if (!DevType.Equals(other.DevType)) return (false);
            if (!CiType.Equals(other.CiType)) return (false);
            if (!StartDelay.Equals(other.StartDelay)) return (false);
            if (!EndDelay.Equals(other.EndDelay)) return (false);
            if (!Language.Equals(other.Language)) return (false);
            if (!BootUpdater.Equals(other.BootUpdater)) return (false);
            if (!Version.Equals(other.Version)) return (false);
            if (!XTEA_OldPass.Equals(other.XTEA_OldPass)) return (false);
            if (!Crc32.Equals(other.Crc32)) return (false);
            if (!Crc32_Inv.Equals(other.Crc32_Inv)) return (false);
            if (!Crc16.Equals(other.Crc16)) return (false);

            return (true);
        }

        /// <summary>
        /// Returns the hash from object, which is based on the instance rather than on the fields
        /// compared above.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Doubled braces produce literal braces in the output. With the defaults, Name "abc" and
        /// FileName "abc.fts", the result is "abc; DEV={ECU}; CI={UNKNOW}; VER={0};
        /// LANG={|PT|EN|ES|}; BOOTBOOT={False} File={abc.fts}". There is no semicolon before File.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}; DEV={{{1}}}; CI={{{2}}}; VER={{{3}}}; LANG={{{4}}}; BOOTBOOT={{{5}}} File={{{6}}}", Name, DevType, CiType, Version, Language, BootUpdater, FileName);
        }
    }
}
