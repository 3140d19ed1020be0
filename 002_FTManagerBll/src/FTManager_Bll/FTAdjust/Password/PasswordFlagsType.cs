/*
 * Holds the password and lock flags plus a certificate result, and converts them to and from an
 * 8-byte buffer. SetData unpacks bits from a ByteArray, using compVers to choose how the VelnoTor
 * lock is read, and GetBuffer packs the same bits back into a new ByteArray. Only the first byte
 * carries data: bits 0 to 4 are the flags and bits 5 and 6 are the two-bit certificate result.
 * Clone, ==, != and Equals treat all six properties as the object's value.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.FTAdjust.Password
{
    [Serializable]
    public class PasswordFlagsType
    {
        // ******
        // DEFINE
        // ******
        private static readonly int BUFFER_SIZE = 8;

        // **************
        // PUBLIC FIELDS
        // **************
        public bool PasswordECU_EN { get; set; }
        /// <summary>
        /// Each lock flag occupies one bit in the buffer; see SetData and GetBuffer for positions.
        /// </summary>
        public bool PasswordECU_LockMenu { get; set; }
        public bool PasswordECU_LockECU { get; set; }
        public bool PasswordECU_LockVelnoTor { get; set; }
        public bool PasswordMaintenance_EN { get; set; }
        /// <summary>
        /// Values 0 to 2 need two bits, stored in buffer bits 5 and 6.
        /// </summary>
        public enum CertificateResult_Enum
        {
            Cert_No_exist = 0,
            Cert_OK = 1,
            Cert_NOK = 2,
        }
        public CertificateResult_Enum ValidatedCertificate { get; set; }

        // ************
        // CONSTRUCTOR
        // ************
        public PasswordFlagsType()
        {
            PasswordECU_EN = false;
            PasswordECU_LockMenu = false;
            PasswordECU_LockECU = false;
            PasswordECU_LockVelnoTor = false;
            PasswordMaintenance_EN = false;
            ValidatedCertificate = CertificateResult_Enum.Cert_No_exist;
        }

        // *******
        // METHODS
        // *******
        public object Clone()
        {
            var result = new PasswordFlagsType();

            result.PasswordECU_EN = this.PasswordECU_EN;
            result.PasswordECU_LockMenu = this.PasswordECU_LockMenu;
            result.PasswordECU_LockECU = this.PasswordECU_LockECU;
            result.PasswordECU_LockVelnoTor = this.PasswordECU_LockVelnoTor;
            result.PasswordMaintenance_EN = this.PasswordMaintenance_EN;
            result.ValidatedCertificate = this.ValidatedCertificate;
            return result;
        }
        public static bool operator !=(PasswordFlagsType objeto1, PasswordFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }
        public static bool operator ==(PasswordFlagsType objeto1, PasswordFlagsType objeto2)
        {
            return
                (object)objeto1 == (object)objeto2 ? true :
                (object)objeto1 == null || (object)objeto2 == null ? false :
                 objeto1.PasswordECU_EN != objeto2.PasswordECU_EN ? false :
                 objeto1.PasswordECU_LockMenu != objeto2.PasswordECU_LockMenu ? false :
                objeto1.PasswordECU_LockECU != objeto2.PasswordECU_LockECU ? false :
                objeto1.PasswordECU_LockVelnoTor != objeto2.PasswordECU_LockVelnoTor ? false :
                objeto1.PasswordMaintenance_EN != objeto2.PasswordMaintenance_EN ? false :
                objeto1.ValidatedCertificate != objeto2.ValidatedCertificate ? false :
                true;
        }
        public override bool Equals(object obj)
        {
            return
                 (object)this == obj ? true :
                 (object)(PasswordFlagsType)obj == null ? false :
                 !this.PasswordECU_EN.Equals((obj as PasswordFlagsType).PasswordECU_EN) ? false :
                 !this.PasswordECU_LockMenu.Equals((obj as PasswordFlagsType).PasswordECU_LockMenu) ? false :
                 !this.PasswordECU_LockECU.Equals((obj as PasswordFlagsType).PasswordECU_LockECU) ? false :
                 !this.PasswordECU_LockVelnoTor.Equals((obj as PasswordFlagsType).PasswordECU_LockVelnoTor) ? false :
                 !this.PasswordMaintenance_EN.Equals((obj as PasswordFlagsType).PasswordMaintenance_EN) ? false :
                 !this.ValidatedCertificate.Equals((obj as PasswordFlagsType).ValidatedCertificate) ? false :
                 true;

        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public void SetData(ByteArray buffer, int compVers)
        {
            // BitArray numbers bits least significant first within each byte, so bit 0 is the
            // lowest bit of the first byte and bit 8 is the lowest bit of the second.
            BitArray ColValues = new BitArray(buffer.ToArray());

            // Requires at least BUFFER_SIZE bytes (8 × 8 = 64 bits), or an
            // InvalidOperationException is thrown. A longer buffer is accepted, and any bits past
            // 6 are not read.
            if (ColValues.Count < BUFFER_SIZE * 8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Maintenance is read from bit 0 and comes before the ECU flags, the same order
            // GetBuffer writes.
            this.PasswordMaintenance_EN = ColValues[0];
            this.PasswordECU_EN = ColValues[1];
            this.PasswordECU_LockMenu = ColValues[2];
            this.PasswordECU_LockECU = ColValues[3];
            // Below compVers 140, bit 4 is not read and the VelnoTor lock copies the menu lock.
            if (compVers < 140)
            {
                this.PasswordECU_LockVelnoTor = this.PasswordECU_LockMenu;
            }
            else
            {
                this.PasswordECU_LockVelnoTor = ColValues[4];
            }
            byte[] aux = new byte[1];
            // Bit 5 becomes the low bit and bit 6 the high bit of a one-byte value. For example,
            // bit 5 clear and bit 6 set gives 2, which is Cert_NOK, and both clear gives 0,
            // Cert_No_exist.
            BitArray reversed = new BitArray (new bool [] {ColValues.Get(5), ColValues.Get(6)});
            reversed.CopyTo(aux, 0);
            // The current ValidatedCertificate is passed as the second argument next to the
            // decoded byte.
            this.ValidatedCertificate = Extensions.TryParseEnum<CertificateResult_Enum>(aux[0], this.ValidatedCertificate);
        }
        public ByteArray GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // A 64-bit array, all false, so bit 7 and bytes 1 to 7 of the result are always zero.
            BitArray ColValues = new BitArray(BUFFER_SIZE * 8, false);

            // Positions mirror SetData, so a buffer written here and read back with compVers of
            // 140 or more restores every property.
            ColValues.Set(0, this.PasswordMaintenance_EN);
            ColValues.Set(1, this.PasswordECU_EN);
            ColValues.Set(2, this.PasswordECU_LockMenu);
            ColValues.Set(3, this.PasswordECU_LockECU);
            ColValues.Set(4, this.PasswordECU_LockVelnoTor);
            // Convert.ToByte takes the enum's underlying value, which is 0, 1 or 2 for the defined
            // members.
            BitArray reversed = new BitArray(new byte[] { Convert.ToByte(this.ValidatedCertificate) });
            // Bit 5 takes the value's bit 0 and bit 6 takes its bit 1. Cert_NOK (2) writes bit 5
            // clear and bit 6 set.
            ColValues.Set(5, reversed[0]);
            ColValues.Set(6, reversed[1]);
            // 64 bits / 8 gives 8 bytes, the size SetData requires.
            byte[] aux = new byte[ColValues.Count/8];
            ColValues.CopyTo(aux, 0);
            buffer.Add(aux);
            return buffer;
        }
    }
}
