/*
 * Reads a datalogger file from a Deflate-compressed BinaryFormatter stream. It then prepares the
 * file for the app by fixing empty tables, loading its adjust data and correcting channel
 * versions.
 */
using FTManager_Bll;
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace CalbeTro.Utils
{
	public static class DataloggerFileUtils
	{
		public static FTManager_Bll.CalbeTro.DataloggerFile Load(Stream stream, out Exception erro)
		{
			erro = null;
			 
			// On failure this returns null and puts the exception in erro. When it succeeds,
			// LoadAdjust sets erro again.
			FTManager_Bll.CalbeTro.DataloggerFile file = LoadFromBinary(stream, out erro); 

            if (file != null)
			{
               
                if (file.Adjust != null)
                    file.Adjust.FixEmptyTables();

				// Carrega o adjust
				FTManager_Bll.CalbeTro.DataloggerFile.LoadAdjust(file, out erro);

				// Corrige a versao de alguns tipos de canais para poder ser carregado no app
				FTManager_Bll.CalbeTro.DataloggerFile.CorrigeVersao(file);

				// Corrige as tabelas que precisam
				file.FixEmptyTables();
			}
			return file;
		}
		 
		private static FTManager_Bll.CalbeTro.DataloggerFile LoadFromBinary(string path, out Exception erro)
		{ 
			erro = null;

			FileStream stream = new FileStream(path,System.IO.FileMode.Open, FileAccess.Read,FileShare.Read);

			return LoadFromBinary(stream, out erro);
		}

		private static FTManager_Bll.CalbeTro.DataloggerFile LoadFromBinary(Stream stream, out Exception erro)
		{ 
			erro = null;
			FTManager_Bll.CalbeTro.DataloggerFile file = null;

			try
			{
				// Decompacta o arquivo
				using (var memoryStream = new MemoryStream())
				{ 
					using (DeflateStream decompressionStream = new DeflateStream(stream, CompressionMode.Decompress))
					{
						decompressionStream.CopyTo(memoryStream);
					}
				
					
					// CopyTo leaves the position at the end, so without rewinding, Deserialize
					// would read nothing.
					memoryStream.Position = 0;

					BinaryFormatter bf = new BinaryFormatter();
					// Type lookup during deserialization is delegated to this binder.
					bf.Binder = new FTManager_Bll.CalbeTro.DataloggerFileDeserializationBinder();

					file = (FTManager_Bll.CalbeTro.DataloggerFile)bf.Deserialize(memoryStream);
				}
			}
			catch (Exception ex)
			{
				erro = ex;
				file = null;
			}
			finally
			{
				// The caller's stream is closed here whether or not loading succeeded, so it
				// cannot be reused afterwards.
				if (stream != null)
					stream.Close();
			}

			return file;
		}
	}
}
