using FTManager_Bll.Util;
using System;
using System.Collections;


namespace FTManager_Bll.Util
{
	public static class BitMisc
	{
		/************************************************************

		Obtiene el valor de un bit determinado
		 => https://msdn.microsoft.com/en-us/library/system.collections.bitarray.aspx
		************************************************************/
		public static bool GetBit(object valor, int idx)
		{

			// Only the low 32 bits are kept. idx 0 is the least significant bit and must be 0 to
			// 31. Values beyond Int64 range or non-numeric strings throw.
			return new BitArray(new int[] { unchecked((int)Convert.ToInt64(valor)) })[idx];
		}


		public static byte GetLowByte(UInt16 word)
		{

			return (byte)(word & 0xff);
		}

		public static byte GetHighByte(UInt16 word)
		{
			return (byte)((word & 0xff00) >> 8);
		}

		public static byte GetLowByte(Int16 word)
		{

			return (byte)(word & 0xff);
		}

		public static byte GetHighByte(Int16 word)
		{
			return (byte)((word & 0xff00) >> 8);
		}


		/*
		 Devuelve los 8 bits de una palabra de la posicion indicada
		*/
		public static byte GetByte(UInt32 word, int pos)
		{
			// pos counts from the low byte: 1 is bits 0-7 and 4 is bits 24-31. Any other pos gives
			// 0.
			switch (pos)
			{
				case 1:
					return (byte)(word & 0xff);
				case 2:
					return (byte)((word & 0xff00) >> 8);
				case 3:
					return (byte)((word & 0xff0000) >> 16);
				case 4:
					return (byte)((word & 0xff000000) >> 24);
				default:
					return 0;

			}

		}

		public static byte GetByte(Int32 word, int pos)
		{
			switch (pos)
			{
				case 1:
					return (byte)(word & 0xff);
				case 2:
					return (byte)((word & 0xff00) >> 8);
				case 3:
					return (byte)((word & 0xff0000) >> 16);
				case 4:
					// The mask widens the value to long, but the shifted result is still the top
					// byte, so -1 gives 0xFF.
					return (byte)((word & 0xff000000) >> 24);
				default:
					return 0;

			}

		}

		public static int GetInt(byte[] array, int pos)
		{
			// Reads 4 bytes big-endian from pos, and pos+3 must be inside the array. {0,0,1,2} at
			// 0 gives 258.
			ushort first = (ushort)((array[pos] << 8) | (array[pos + 1]));
			ushort second = (ushort)((array[pos + 2] << 8) | (array[pos + 3]));
			// A first byte of 0x80 or more gives a negative result.
			return (first << 16) | (second);

		}


		public static void PutOnBuffer(ByteArray array, params UInt16[] shortArray)
		{
			foreach (var item in shortArray)
			{
				array.Add(item);
			}


		}


		/// <summary>
		/// Agrega valores a un ByteArray.
		/// <para>Str = "Hello World."</para>
		/// <para>Str.Length = 12</para>
		/// <para>Str sera agregado al ByteArray</para>
		/// </summary>
		/// <param name="array"></param>
		/// <param name="strArray"></param>
		public static void PutOnBuffer(ByteArray array, params string[] strArray)
		{
			foreach (var item in strArray)
			{
				array.Add(item);
			}


		}



		/*
		' forma un unsigned int a partir de secs de short (ej: SHORT1 = 2221 , SHORT0 = 9806 =>
		'                                                    UINT1 = 145215470  )
		*/
		public static UInt32 MakeUInt(UInt16 s1, UInt16 s0)
		{


			// For example, s1 = 1 and s0 = 2 give 0x00010002 = 65538. When s1 is 0x8000 or more
			// the shift is a negative int, and the cast keeps its bit pattern in the default
			// unchecked context.
			UInt32 b1 = (UInt32)(s1 << 0x10);
			UInt32 b0 = s0;

			return b1 | b0;
		}

        /// <summary>
        /// Forma un unsigned int a partir de 4 bytes
        /// </summary>
        /// <param name="b3">byte 3</param>
        /// <param name="b2">byte 2</param>
        /// <param name="b1">byte 1</param>
        /// <param name="b0">byte 0</param>
        /// <returns></returns>
		public static uint MakeUInt(byte b3, byte b2, byte b1, byte b0)
        {
            return (UInt32)((b3 << 24) | (b2 << 16) | (b1 << 8) | b0);
        }



		/// <summary>
		/// Forma un int a partir de 4 bytes
		/// </summary>
		/// <param name="b3">byte 3</param>
		/// <param name="b2">byte 2</param>
		/// <param name="b1">byte 1</param>
		/// <param name="b0">byte 0</param>
		/// <returns></returns>
		public static Int32 MakeInt(byte b3, byte b2, byte b1, byte b0)
		{
			// Big-endian order with b3 most significant; b3 of 0x80 or more yields a negative int.
			return (b3 << 24) | (b2 << 16) | (b1 << 8) | b0;
		}

		public static int MakeInt(Int16 low, Int16 high)
		{

			// Going through UInt16 stops sign extension, so low = -1 and high = 0 give 65535
			// rather than -1.
			UInt32 d1 = (UInt16)high;
			UInt32 d0 = (UInt16)low;
			UInt32 b1_u = d1 << 0x10;
			UInt32 b0_u = d0;


			return (Int32)(b1_u | b0_u); //Signed
		}

		/// <summary>
		/// Reads only b[0] and b[1], big-endian, giving 0 to 65535; b needs at least 2 bytes.
		/// </summary>
		public static int ByteArrayToInt(byte[] b)
		{
			int value = 0;

			value |= (b[0] & 0xff);
			value <<= 8;
			value |= (b[1] & 0xff);

			return value;
		}

		public static UInt16 MakeUShort(byte byte_high, byte byte_low)
		{
			return (UInt16)((byte_high << 8) | byte_low);

		}

		public static Int16 MakeShort(byte byte_high, byte byte_low)
		{
			// A high byte of 0x80 or more gives a negative value: 0xFF, 0xFE gives -2.
			return (Int16)((byte_high << 8) | byte_low);

		}


		public static UInt16 SetDataBit(UInt16 fileNro)
		{
			// Bit 15 marks config and bit 13 marks hidden. Each setter here leaves at most one of
			// the two set.
			fileNro = (UInt16)(fileNro & 0x7FFF); //Limpiar el primer bit (bit 15) con cualquier valor
			fileNro = (UInt16)(fileNro & 0xDFFF); //Limpiar el bit 13, ejemplo Hidden

			return fileNro;
		}

		public static UInt16 SetConfigBit(UInt16 fileNro)
		{
			fileNro = (UInt16)(fileNro | 0x8000); //Setear el primer bit (bit 15)
			fileNro = (UInt16)(fileNro & 0xDFFF); //Limpiar el bit 13, ejemplo Hidden

			return fileNro;
		}

		public static UInt16 SetHiddenBit(UInt16 fileNro)
		{
			fileNro = (UInt16)(fileNro | 0x2000); //Setear el bit 13
			fileNro = (UInt16)(fileNro & 0x7FFF); //Limpiar el primer bit (bit 15)



			return fileNro;
		}

		/// <summary>
		/// Convierte un Array de bytes a bitArray mas habitual
		/// <para>BitArray devuelto es con bytes y bits invertidos</para>
		/// </summary>
		/// <param name="array">Array de bytes a convertir</param>
		/// <returns>bitArray normal convertido</returns>
		public static BitArray ToReverseBitArray(this byte[] array) //Solo para bytes
		{
			// This reverses the caller's array in place, so the caller sees its bytes reversed
			// after the call.
			Array.Reverse(array); //Se da vuelta el array para el bitArray

			// BitArray reads each byte LSB-first. Reversing bytes and then bits puts the MSB of
			// the original array[0] at index 0.
			BitArray bits = new BitArray(array);

			var bits2 = new Boolean[bits.Count];
			for (var i = 0; i < bits.Count; i++)
				bits2[i] = bits[i];
			Array.Reverse(bits2);
			return new BitArray(bits2);
		}

		/// <summary>
		/// Convierte un BitArray normal a un Array de bytes
		/// <para> DEBE llamarse reverse antes de pasarlo al bitArray, porque retorna el array dado vuelta</para>
		/// </summary>
		/// <param name="buffer">bitArray normal para convertir</param>
		/// <returns>Array de bytes</returns>
		public static byte[] FromReverseBitArray(this BitArray buffer)
		{
			var bits2 = new Boolean[buffer.Count];
			for (var i = 0; i < buffer.Count; i++)
				bits2[i] = buffer[i];
			Array.Reverse(bits2);
			BitArray bitsBits = new BitArray(bits2);
			// Count must be a multiple of 8, or the buffer is a byte short and CopyTo throws.
			// Index 0 becomes the MSB of bytes[0], the inverse of ToReverseBitArray.
			byte[] bytes = new byte[buffer.Count / 8];
			bitsBits.CopyTo(bytes, 0);
			Array.Reverse(bytes);

			return bytes;
		}

		/// <summary>
		/// Convierte un bool array a un int. 
		/// <para>Array.Lenght debe ser igual o menor a 32</para>
		/// </summary>
		/// <param name="bitArray"></param>
		/// <returns></returns>
		public static int BitsToInt(params bool[] bitArray)
		{
			// Index 0 is the least significant bit, so {true,false,true} gives 5. More than 32
			// bits makes CopyTo throw.
			byte[] bytes = new byte[4]; //Solo me manejo con int
			BitArray bits = new BitArray(bitArray);

			bits.CopyTo(bytes, 0);
			return BitConverter.ToInt32(bytes, 0);
		}


	}
}
