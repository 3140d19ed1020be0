/*
 * Holds one RAM parameter type with two byte buffers, ContentCripto and Hash, and can fill Hash
 * with a SHA-224 digest of given data. The parameterless constructor leaves both buffers null,
 * while the constructor taking a parameter type creates both. Clone copies each buffer through
 * ByteArray.Clone. The == operator compares the type and both buffers, and Equals and != route
 * through it.
 */
using System;
using System.Xml.Serialization;
using FTManager_Bll.Util;
using Org.BouncyCastle.Crypto.Digests;

namespace FTManager_Bll.FTAdjust.Security
{
    [Serializable()]
    public class RamParameterCriptoItem
    {
        public Adjust.RamParameterType RamParameter { get; set; }

        public ByteArray ContentCripto { get; set; }

        public ByteArray Hash { get; set; }

        #region Constructors

        /// <summary>
        /// Leaves ContentCripto and Hash null, which Clone tolerates through its null-conditional
        /// calls.
        /// </summary>
        public RamParameterCriptoItem()
        { 
        }

        public RamParameterCriptoItem(Adjust.RamParameterType ramParameter)
        {
            RamParameter = ramParameter;
            this.ContentCripto = new ByteArray();
            this.Hash = new ByteArray();
        }

        /// <summary>
        /// Replaces Hash rather than appending to it. With data, the new buffer holds the SHA-224
        /// digest of dado.GetByteArray(); with null, Hash becomes a new ByteArray with nothing
        /// added. ContentCripto is left untouched.
        /// </summary>
        public void CalcHash(ByteArray dado)
        {
            ByteArray hash = new ByteArray();
            if (dado != null)
            {
                byte[] dadoArray = null;
                // Effective parameter
                dadoArray = dado.GetByteArray();
                Sha224Digest shaDigestPCADJUST = new Sha224Digest();
                shaDigestPCADJUST.BlockUpdate(dadoArray, 0, dadoArray.Length);
                // GetDigestSize returns 28 for SHA-224, so the output array fits the digest
                // exactly.
                byte[] hashPCala = new byte[shaDigestPCADJUST.GetDigestSize()];
                shaDigestPCADJUST.DoFinal(hashPCala, 0);
                hash.Add(hashPCala);
            }
            this.Hash = hash;
        }

        #endregion

        #region ICloneable

        public object Clone()
        {
            RamParameterCriptoItem _item = new RamParameterCriptoItem();            
            _item.RamParameter = RamParameter;
            // Null buffers stay null in the copy instead of throwing.
            _item.ContentCripto = ContentCripto?.Clone();
            _item.Hash = Hash?.Clone();

            return _item;
        }

        #endregion

        #region Objectc comparison

        // https://msdn.microsoft.com/pt-br/library/ms173147.aspx
        public static bool operator !=(RamParameterCriptoItem objeto1, RamParameterCriptoItem objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public static bool operator ==(RamParameterCriptoItem objeto1, RamParameterCriptoItem objeto2)
        {
            // Se os 2 são nulos, ou se são ambos, o mesmo obejto, são iguais. 
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            // The buffers are compared with ByteArray's == operator, so the result follows
            // whatever that type defines.
            return objeto1.RamParameter == objeto2.RamParameter
                && objeto1.ContentCripto == objeto2.ContentCripto
                && objeto1.Hash == objeto2.Hash;
        }

        /// <summary>
        /// The first check compares references, because obj is typed object and the overloaded ==
        /// does not apply.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Se os 2 são nulos, ou se são ambos, o mesmo obejto, são iguais. 
            if (this == obj)
            {
                return true;
            }

            // With as, any other type becomes null, so Equals returns false rather than throwing.
            RamParameterCriptoItem objeto2 = obj as RamParameterCriptoItem;

            // Se 1 dos 2 é nulo, então sao diferentes
            if (((object)this == null) || ((object)objeto2 == null))
            {
                return false;
            }

            return this == objeto2;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
