/*
 * Builds the byte buffers for version 169 from the security settings in Ajuste and from generic
 * ECU tables. SecurityConfigGetBuffer joins three blocks in a fixed order: a 32-bit flag word, a
 * fixed-length password field and a bitmap of locked menu items. EcuTableGetBuffer writes a
 * table's row and column counts, then the column axis, then each row's axis value followed by its
 * cells. Each axis value and cell is scaled by a per-type factor to Int16, and zeros pad the table
 * out to the requested size.
 */
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
   public partial class Converter_169 : IConverter
   {
      private static readonly int VERSION = 169;

      #region Get Buffers
      // Busca os campos e transforma para buffer para uso nos outros Get
      private ByteArray SecurityConfigGetBuffer()
      {
         ByteArray buffer = new ByteArray();

         // Campos com restrição de usuário e acesso a menus
         buffer.Add(this.SecurityFlags_GetBuffer());
         // The reader of this buffer finds each block by its position, so reordering these calls
         // shifts every later field.
         buffer.Add(this.Security_Tuner_Password_GetBuffer());
         buffer.Add(this.Security_Tuner_Items_GetBuffer());

         return buffer;
      }

      private ByteArray SecurityFlags_GetBuffer()
      {
         ByteArray buffer = new ByteArray();
         // Gives a 32-bit word in which only bits 0 and 1 carry settings and the other 30 stay
         // zero.
         BitArray bits = new BitArray(32);
         bits.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
         bits.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
         byte[] bytes = BitMisc.FromReverseBitArray(bits); // LSBit
         buffer.Add(bytes);
         return buffer;
      }

      private ByteArray Security_Tuner_Password_GetBuffer()
      {
         ByteArray buffer = new ByteArray();
         // The stored password is AES256-encrypted and is written here as decrypted text. A null
         // or empty value leaves the whole field as zero bytes.
         string pass = "";
         if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
            pass = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
         // varre buffer reservado para senha
         for (int i = 0; i < FTManager_Bll.FTAdjust.Security.SecurityConfig.PASSWORD_MAX_SIZE; i++)
         {
            // obtém os caracteres da senha ou ZERO para completar o BYTE RAW
            if (pass.Length > i)
               buffer.Add(pass[i]);
            else
               buffer.Add((byte)0);
         }

         return buffer;
      }

      private ByteArray Security_Tuner_Items_GetBuffer()
      {
         ByteArray buffer = new ByteArray();
         BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE);
         // Every bit starts set, so an index with no enum member, or one missing from the
         // configured list, stays set.
         bits.SetAll(true);

         // varre bits do buffer de menus
         for (int i = 0; i < bits.Count; i++)
         {
            // verifica se o item de menu está definido
            if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
            {
               SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

               // verifica se o item de menu está na lista da configuração
               if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
               {
                  // altera a opção
                  bits[i] = Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked;
               }
            }
         }
         // Integer division drops any remainder, so CopyTo needs ITEMS_MAX_SIZE to be a multiple
         // of 8 to fit the array.
         byte[] bytes = new byte[bits.Count / 8];
         bits.CopyTo(bytes, 0); // LSBit
         buffer.Add(bytes);
         return buffer;
      }

      protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
      {
         // Both sizes get one added because the other overload takes one off again, so this call
         // writes the table without padding.
         return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
      }

      protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType,
         int rows, int cols)
      {
         ByteArray buffer = new ByteArray();

         // rows and cols count the axis entry too, so taking one off leaves the number of data
         // rows and columns; rows=9 gives 8.
         rows--;
         cols--;

         // Conversão para o Firmware
         double rowFator = EcuTable.FatorConversao(rowType);
         double colFator = EcuTable.FatorConversao(colType);
         double tabFator = EcuTable.FatorConversao(valType);

         // The header holds the real counts, not the padded size, and Convert.ToByte throws above
         // 255.
         buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
         buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

         double col = 0;
         for (int i = 0; i < cols; i++)
         {
            if (i < ecuTable.Colunas.Count)
               col = ecuTable.Colunas[i];
            else
               col = 0;
            // Convert.ToInt16 rounds and throws outside -32768..32767; a column of 2500 with a
            // factor of 10 gives 25000, which fits.
            buffer.Add(Convert.ToInt16(col * colFator));
         }
         double row = 0;
         // Enche a tabela
         for (int l = 0; l < rows; l++)
         {
            if (l < ecuTable.Linhas.Count)
            {
               row = ecuTable.Linhas[l];
               buffer.Add(Convert.ToInt16(row * rowFator));
               double val = 0.0;
               for (int c = 0; c < cols; c++)
               {
                  if (c < ecuTable.Colunas.Count)
                  {
                     double r = row;
                     double coluna = ecuTable.Colunas[c];
                     // If the exact key is missing, the lookup tries the row and then the column
                     // passed through MathUtils.TruncTo with 2.
                     if (!ecuTable.Tabela.ContainsKey(r))
                        r = MathUtils.TruncTo(row, 2);

                     if (ecuTable.Tabela.ContainsKey(r) && !ecuTable.Tabela[r].ContainsKey(coluna))
                        coluna = MathUtils.TruncTo(ecuTable.Colunas[c], 2);

                     // A cell still missing after both tries is written as zero.
                     if (ecuTable.Tabela.ContainsKey(r) && ecuTable.Tabela[r].ContainsKey(coluna))
                        val = ecuTable.Tabela[r][coluna]; // em alguns ajustes o valor não é encontrado
                     else
                        val = 0;
                  }
                  else
                  {
                     val = 0;
                  }

                  buffer.Add(Convert.ToInt16(val * tabFator));
               }
            }
            else
            {
               /* preenche a linha com valores ZERO */
               row = 0;
               // A padding row writes zero for its axis value and for each of its cols cells.
               buffer.Add(Convert.ToInt16(row * rowFator));
               double val = 0;
               for (int c = 0; c < cols; c++)
               {
                  buffer.Add(Convert.ToInt16(val * tabFator));
               }
            }
         }

         return buffer;
      }
      #endregion Get Buffers
   }
}
