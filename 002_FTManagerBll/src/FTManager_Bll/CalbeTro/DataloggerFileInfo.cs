using System;

namespace FTManager_Bll.CalbeTro
{
    /// <summary>
    /// Summary description for DataloggerFileInfo.
    /// </summary>
    [Serializable]
    public class DataloggerFileInfo
    {
        /// <summary>
        /// Nome de arquivo
        /// </summary>
        public String Nome { get; set; }

        /// <summary>
        /// Endereco de Inicio
        /// </summary>
        public uint StartAddress { get; set; }

        /// <summary>
        /// Endereco de Fim
        /// </summary>
        public uint EndAddress { get; set; }

        /// <summary>
        /// Size in bytes of datalogger file
        /// </summary>
        public uint Size { get { return EndAddress - StartAddress; } }

        /// <summary>
        /// Defaults give an empty name and a zero-length range, so Size is 0.
        /// </summary>
        public DataloggerFileInfo()
        {
            Nome = "";
            StartAddress = 0;
            EndAddress = 0;
        }

        /// <summary>
        /// No check that end is at or after start; Size is computed as end minus start.
        /// </summary>
        public DataloggerFileInfo(String nome, uint start, uint end)
            : this()
        {
            this.Nome = nome;
            this.StartAddress = start;
            this.EndAddress = end;
        }

        public override string ToString()
        {
            // X4 pads addresses to at least four hex digits, wider values are not cut, e.g.
            // 0x1A2B3 prints as 1A2B3.
            return String.Format("Nome={0}; Start={1:X4}; End={2:X4}", Nome, StartAddress, EndAddress);
        }

        /// <summary>
        /// Copies the name reference and both addresses; the result must be cast back to
        /// DataloggerFileInfo.
        /// </summary>
        public object Clone()
        {
            DataloggerFileInfo cp = new DataloggerFileInfo();
            cp.Nome = Nome;
            cp.StartAddress = StartAddress;
            cp.EndAddress = EndAddress;
            return cp;
        }

        internal void FixEmptyTables()
        {
        }
    }
} // namespace
