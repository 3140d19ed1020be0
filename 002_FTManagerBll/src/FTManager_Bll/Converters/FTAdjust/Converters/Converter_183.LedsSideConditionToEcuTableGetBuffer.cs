/*
 * Serializes configuration objects into ByteArray buffers for converter version 183.
 * SecurityConfigGetBuffer concatenates four sub-buffers read from the shared Ajuste settings, so
 * their order fixes the byte layout. These are flags, tuner password, tuner item locks and test
 * block. EcuTableGetBuffer writes a two-dimensional lookup table as a size header, a column axis,
 * then one row axis value plus its cells per row, padding to a fixed size with zeros.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_183 : IConverter
	{
		private static readonly int VERSION = 183;

		private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
		{
			ByteArray ret = new ByteArray();

			// The five fields go out in a fixed order, three as unsigned and two as signed 16-bit
			// values, so a reader must follow the same order.
			ret.Add(Convert.ToUInt16(ledCondition.Operation));
			ret.Add(Convert.ToUInt16(ledCondition.Activation));
			ret.Add(Convert.ToUInt16(ledCondition.DashItem));
			ret.Add(Convert.ToInt16(ledCondition.ValueInf));
			ret.Add(Convert.ToInt16(ledCondition.ValueSup));



			return ret;
		}
		private ByteArray SecurityConfigGetBuffer()
		{
			ByteArray ret = new ByteArray();
			ret.Add(SecurityFlags_GetBuffer());
			ret.Add(Security_Tuner_Password_GetBuffer());
			ret.Add(Security_Tuner_Items_GetBuffer());
			ret.Add(Security_Test_Block_GetBuffer());

			return ret;
		}

		private ByteArray SecurityFlags_GetBuffer()
		{
			ByteArray ret = new ByteArray();
			BitArray bitArray = new BitArray(32, false);
			bitArray.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
			bitArray.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
			// Bit 0 is the serial number lock and bit 1 is tuner enabled; the other 30 bits stay
			// false.
			byte[] stat = BitMisc.FromReverseBitArray(bitArray);
			ret.Add(stat);
			return ret;
		}
		private ByteArray Security_Tuner_Password_GetBuffer()
		{
			ByteArray ret = new ByteArray();
			string aux = "";
			// A null or empty stored password yields a buffer of all zero bytes.
			if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
				aux = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
			// Always emits exactly PASSWORD_MAX_SIZE entries: longer passwords are cut off and
			// shorter ones are zero padded.
			for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
			{
				if (aux.Length > i)
					ret.Add(aux[i]);
				else
					ret.Add((byte)0);
			}
			return ret;
		}
		private ByteArray Security_Test_Block_GetBuffer()
		{
			ByteArray ret = new ByteArray();
			for (int i = 0; i < Ajuste.SecurityConfig.Security_Test_Block.Length; i++)
				ret.Add(Ajuste.SecurityConfig.Security_Test_Block[i]);
			return ret;
		}
		private ByteArray Security_Tuner_Items_GetBuffer()
		{
			ByteArray ret = new ByteArray();
			// Every bit starts true; only indexes that are defined enum values with a matching
			// list entry take that entry's Locked value.
			BitArray bitArray = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
			for (int i = 0; i < bitArray.Count; i++)
			{
				if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
				{
					SecurityItemMenu.SecurityItemEnum aux = (SecurityItemMenu.SecurityItemEnum)i;
					if (this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == aux) != null)
						bitArray.Set(i, this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == aux).Locked);
				}
			}
			byte[] islocked = new byte[bitArray.Count / 8];
			// BitArray.CopyTo packs bit 0 into the least significant bit of the first byte.
			bitArray.CopyTo(islocked, 0);
			ret.Add(islocked);
			return ret;
		}

		protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
		{
			// Passes the table's own sizes plus one, so after the decrement below the grid matches
			// the table exactly.
			return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
		}

		protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
		{
			ByteArray ret = new ByteArray();
			rows = rows - 1;   //En valores de ecuTable tenemos linhas, en valores Byte serían lineres.Count + nr fijo. Usar -1... exemplo 57 linhas +1 2 = 60 --> 59 para leitura de tabela que começa em 0 até 59
			cols = cols - 1;

			double multRows = EcuTable.FatorConversao(rowType);
			double multCols = EcuTable.FatorConversao(colType);
			double multValues = EcuTable.FatorConversao(valType);

			// Convert.ToByte throws OverflowException for more than 255 rows or columns.
			ret.Add(Convert.ToByte(ecuTable.Linhas.Count));
			ret.Add(Convert.ToByte(ecuTable.Colunas.Count));

			double auxDoubleValue = 0;
			double lin = 0;

			// Columns beyond the table's count are written as zero, padding the axis to the
			// requested width.
			for (int c = 0; c < cols; c++)
			{
				if (c < ecuTable.Colunas.Count)
					auxDoubleValue = ecuTable.Colunas[c];
				else
					auxDoubleValue = 0;
				// Convert.ToInt16 rounds the scaled value and throws if it falls outside the
				// 16-bit signed range.
				ret.Add(Convert.ToInt16(auxDoubleValue * multCols));
			}

			for (int l = 0; l < rows; l++)
			{
				if (l < ecuTable.Linhas.Count)
				{
					lin = ecuTable.Linhas[l];
					ret.Add(Convert.ToInt16(lin * multRows));

					for (int c = 0; c < cols; c++)
					{
						if (c < ecuTable.Colunas.Count)
						{
							var lin2 = lin;
							var col2 = ecuTable.Colunas[c];

							// Keys that miss exactly are retried truncated to two decimals, first
							// for the row and then for the column; a cell still not found becomes
							// zero.
							if (!ecuTable.Tabela.ContainsKey(lin2))
								lin2 = MathUtils.TruncTo(lin, 2);

							if (ecuTable.Tabela.ContainsKey(lin2) && !ecuTable.Tabela[lin2].ContainsKey(col2))
								col2 = MathUtils.TruncTo(ecuTable.Colunas[c], 2);

							if (ecuTable.Tabela.ContainsKey(lin2) && ecuTable.Tabela[lin2].ContainsKey(col2))
								auxDoubleValue = ecuTable.Tabela[lin2][col2];
							else
								auxDoubleValue = 0;
						}
						else
						{
							auxDoubleValue = 0;
						}
						ret.Add(Convert.ToInt16(auxDoubleValue * multValues));

					}
				}
				else
				{
					// Padding rows write a zero axis value and zero cells. For example, 3 rows and
					// 4 columns with defaults give 4 axis values plus 3 times 5, which is 19 Int16
					// values after the header.
					lin = 0;

					ret.Add(Convert.ToInt16(lin * multRows));
					auxDoubleValue = 0;
					for (int c = 0; c < cols; c++)
					{
						ret.Add(Convert.ToInt16(auxDoubleValue * multValues));
					}
				}

			}

			return ret;
		}
	}
}
