/*
 * Converts a Deflate-compressed, BinaryFormatter-serialized DataloggerFile into a binary .ftlog
 * file in three phases driven by Main. ResolveOutputPath picks a free output path, and
 * LoadFtmlFile inflates and deserializes the input. ExtractChannelInfos builds an ordered list of
 * enabled channels that have data, with their mapped IDs. ExtractConsolidatedSamples merges their
 * values onto one timeline and writes min/max back into that same list, and ExtractMetadata
 * gathers session text, weather and drag times. WriteFtlogFile then writes a fixed header, a JSON
 * channel map, per-timestamp sample records and optional TLV sections. ExtractChannelInfos must
 * run before ExtractConsolidatedSamples, and the list's order fixes channel order in the output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using FTManager_Bll.CalbeTro;

namespace FtmlConverter
{
    /// <summary>
    /// All methods are static and pass data only through parameters and return values; no field
    /// carries state between calls.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Resolve caminho de saída, aceitando diretório ou arquivo
        /// </summary>
        static string ResolveOutputPath(string inputPath, string outputArg)
        {
            // Se o argumento termina com .ftlog, é um arquivo
            bool isDirectory = Directory.Exists(outputArg) || 
                               (!File.Exists(outputArg) && (!Path.HasExtension(outputArg) || Path.GetExtension(outputArg) != ".ftlog"));

            string outputPath;

            // isDirectory is true when outputArg is an existing directory, or when it is not an
            // existing file and its extension is missing or anything other than exactly ".ftlog".
            // The comparison is case-sensitive, so a nonexistent "out.txt" or "OUT.FTLOG" is
            // treated as a folder name and created, while "log.ftlog" or any existing file is used
            // as the output file itself.
            if (isDirectory)
            {
                // Argumento é um diretório
                string inputFileName = Path.GetFileNameWithoutExtension(inputPath);
                string directoryPath = outputArg;
                
                // Cria o diretório se não existir
                if (!Directory.Exists(directoryPath))
                {
                    // CreateDirectory also creates missing parent folders. The file branch creates
                    // no folder, so a missing parent there only shows up later when the output
                    // stream opens, as an IOException that Main reports.
                    Directory.CreateDirectory(directoryPath);
                    Console.WriteLine($"[INFO] Diretório de saída criado: {directoryPath}");
                }

                // The output takes the input's base name, e.g. input "C:\logs\run.ftml" with
                // outputArg "C:\Output" gives "C:\Output\run.ftlog".
                outputPath = Path.Combine(directoryPath, inputFileName + ".ftlog");
            }
            else
            {
                // Argumento é um arquivo
                outputPath = outputArg;
            }

            // Verifica se arquivo de saída já existe e gera nome alternativo
            if (File.Exists(outputPath))
            {
                // An existing output is never overwritten. The suffix "_N" goes before the
                // extension, so if "run.ftlog" exists the loop tries "run_1.ftlog", then
                // "run_2.ftlog" and so on, returning the first name not found on disk.
                string directory = Path.GetDirectoryName(outputPath);
                string nameWithoutExt = Path.GetFileNameWithoutExtension(outputPath);
                string extension = Path.GetExtension(outputPath);
                int counter = 1;
                string newPath;

                do
                {
                    newPath = Path.Combine(directory, $"{nameWithoutExt}_{counter}{extension}");
                    counter++;
                    
                    // Once the counter passes 9999 the search stops with
                    // InvalidOperationException, which Main's generic handler reports before
                    // returning 1.
                    if (counter > 9999)
                    {
                        throw new InvalidOperationException("Não foi possível encontrar nome de arquivo disponível após 9999 tentativas");
                    }
                } while (File.Exists(newPath));

                Console.WriteLine($"[INFO] Arquivo já existe, usando nome alternativo: {Path.GetFileName(newPath)}");
                return newPath;
            }

            return outputPath;
        }

        /// <summary>
        /// Returns 0 only when all three phases finish. Too few arguments, a missing input or any
        /// exception caught below return 1. Arguments after the second are ignored.
        /// </summary>
        static int Main(string[] args)
        {
            Console.WriteLine("[INFO] FtmlConverter v1.0 - FTManager to VisionFT Log Converter");
            Console.WriteLine();

            // Validar argumentos
            if (args.Length < 2)
            {
                Console.Error.WriteLine("[ERROR] Uso incorreto");
                Console.Error.WriteLine("Uso: FtmlConverter.exe <entrada.ftml> <saida.ftlog|diretorio>");
                Console.Error.WriteLine("Exemplos:");
                Console.Error.WriteLine("  FtmlConverter.exe log.ftml log.ftlog");
                Console.Error.WriteLine("  FtmlConverter.exe log.ftml C:\\Output");
                Console.Error.WriteLine("  FtmlConverter.exe log.ftml . (diretório atual)");
                return 1;
            }

            string inputPath = args[0];
            
            // The input is checked before ResolveOutputPath runs, so a missing input never leaves
            // a newly created output folder behind.
            if (!File.Exists(inputPath))
            {
                Console.Error.WriteLine($"[ERROR] Arquivo de entrada não encontrado: {inputPath}");
                return 1;
            }

            try
            {
                // Resolver caminho de saída (arquivo ou diretório)
                string outputPath = ResolveOutputPath(inputPath, args[1]);

                Console.WriteLine($"[INFO] Arquivo de entrada: {inputPath}");
                Console.WriteLine($"[INFO] Arquivo de saida: {outputPath}");
                Console.WriteLine();

                // Fase 1: Carregar arquivo .ftml
                Console.WriteLine("[INFO] Fase 1: Carregando arquivo .ftml...");
                var logFile = LoadFtmlFile(inputPath);

                if (logFile == null)
                {
                    Console.Error.WriteLine("[ERROR] Desserializacao retornou null");
                    return 1;
                }

                Console.WriteLine($"[SUCCESS] Log carregado: {logFile.Channels?.Count ?? 0} canais, versao {logFile.FileVersion}");
                Console.WriteLine();

                // Fase 2: Extrair dados
                Console.WriteLine("[INFO] Fase 2: Extraindo e processando dados...");
                Console.WriteLine($"[INFO]   Mapeador de canais: {ChannelIdMapper.GetMappedChannelCount()} canais suportados");

                // The order of these calls matters. ExtractConsolidatedSamples finds its entries
                // in channelInfos by channel type and stores MinValue/MaxValue on them, so the
                // list must exist first. The total printed below counts enabled channels with
                // values, unmapped ones included.
                var channelInfos = ExtractChannelInfos(logFile);
                var consolidatedSamples = ExtractConsolidatedSamples(logFile, channelInfos);
                var metadata = ExtractMetadata(logFile);

                Console.WriteLine($"[SUCCESS] Dados extraidos:");
                Console.WriteLine($"  - Canais mapeados: {channelInfos.Count(c => c.VisionFTID != -1)}/{channelInfos.Count}");
                Console.WriteLine($"  - Samples consolidados: {consolidatedSamples.Count}");
                // Duration is taken from the file's StartTime and EndTime, not from the
                // consolidated timestamps.
                Console.WriteLine($"  - Duracao total: {logFile.EndTime - logFile.StartTime:F2}s");
                Console.WriteLine();

                // Fase 3: Escrever .ftlog
                Console.WriteLine("[INFO] Fase 3: Escrevendo arquivo .ftlog...");
                WriteFtlogFile(outputPath, logFile, channelInfos, consolidatedSamples, metadata);

                Console.WriteLine();
                Console.WriteLine($"[SUCCESS] Conversao completa!");
                Console.WriteLine($"[SUCCESS] Arquivo gerado: {outputPath}");

                return 0;
            }
            catch (FileNotFoundException ex)
            {
                // FileNotFoundException derives from IOException, so its handler must come before
                // the IOException one. InvalidDataException and SerializationException from
                // LoadFtmlFile are not IOExceptions and land in the last handler, which also
                // prints the stack trace.
                Console.Error.WriteLine($"[ERROR] Arquivo nao encontrado: {ex.Message}");
                return 1;
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.Error.WriteLine($"[ERROR] Acesso negado: {ex.Message}");
                return 1;
            }
            catch (IOException ex)
            {
                Console.Error.WriteLine($"[ERROR] Erro de I/O: {ex.Message}");
                return 1;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"[ERROR] Erro fatal: {ex.Message}");
                Console.Error.WriteLine(ex.StackTrace);
                return 1;
            }
        }

        
        /// <summary>
        /// Carrega e desserializa arquivo .ftml do FTManager
        /// </summary>
        static DataloggerFile LoadFtmlFile(string path)
        {
            // The input is read as a raw Deflate stream into a temporary file, and a
            // DataloggerFile is then deserialized from that file. Every failure is propagated as
            // an exception rather than a null return.
            DataloggerFile logFile = null;
            string tempFile = null;

            try
            {
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException($"Arquivo .ftml nao encontrado: {path}");
                }

                // Size is bytes divided by 1024 with two decimals, e.g. 2048 bytes prints "2.00
                // KB".
                Console.WriteLine($"[INFO]   Tamanho do arquivo: {new FileInfo(path).Length / 1024.0:F2} KB");
                
                // Descomprimir arquivo (Deflate) para temporário
                tempFile = Path.GetTempFileName();
                Console.WriteLine($"[INFO]   Descomprimindo para arquivo temporario...");
                
                // tempFile is assigned before any inflating, so the finally block can delete it
                // even when decompression or deserialization throws. GetTempFileName already
                // creates the empty file, and File.Create truncates it.
                using (FileStream sourceFileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (FileStream destinationFileStream = File.Create(tempFile))
                using (DeflateStream decompressionStream = new DeflateStream(sourceFileStream, CompressionMode.Decompress))
                {
                    // Data is copied in 4096-byte chunks until Read returns 0 at the end of the
                    // inflated data. Input that is not valid Deflate makes Read throw
                    // InvalidDataException, which is reported below as a corrupt file.
                    byte[] buffer = new byte[4096];
                    int bytesRead;
                    while ((bytesRead = decompressionStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        destinationFileStream.Write(buffer, 0, bytesRead);
                    }
                }
                
                Console.WriteLine($"[INFO]   Arquivo descomprimido: {new FileInfo(tempFile).Length / 1024.0:F2} KB");
                Console.WriteLine($"[INFO]   Desserializando objeto DataloggerFile...");

                using (FileStream fs = new FileStream(tempFile, FileMode.Open, FileAccess.Read))
                {
                    fs.Position = 0;
                    
                    // Binder restringe os tipos aceitos na desserializacao
                    var binaryFormatter = new BinaryFormatter();
                    // The binder must be in place before Deserialize so it sees every type name in
                    // the stream. If the root object is not a DataloggerFile, the cast throws
                    // InvalidCastException, which falls to the generic handler.
                    binaryFormatter.Binder = new DataloggerFileDeserializationBinder();
                    
                    logFile = (DataloggerFile)binaryFormatter.Deserialize(fs);
                }

                // These checks turn unusable results into InvalidDataException so they go through
                // the "corrupt or invalid" handler. Zero enabled channels is only a warning:
                // loading continues and the output ends up with no channels or samples.
                if (logFile == null)
                {
                    throw new InvalidDataException("Desserializacao retornou objeto null");
                }

                if (logFile.Channels == null)
                {
                    throw new InvalidDataException("DataloggerFile.Channels esta null");
                }

                if (logFile.Channels.Count == 0)
                {
                    throw new InvalidDataException("DataloggerFile.Channels esta vazio (nenhum canal)");
                }

                var enabledChannels = logFile.Channels.Count(c => c.Enable);
                
                if (enabledChannels == 0)
                {
                    Console.WriteLine($"[WARNING] Nenhum canal habilitado (todos com Enable=false)");
                }

                // Verificar versão do arquivo
                Console.WriteLine($"[INFO]   DataloggerFile.FILE_VERSION: {DataloggerFile.FILE_VERSION}");
                Console.WriteLine($"[INFO]   FileVersion do arquivo: {logFile.FileVersion}");
                Console.WriteLine($"[INFO]   Total de canais: {logFile.Channels.Count}");
                Console.WriteLine($"[INFO]   Canais habilitados: {enabledChannels}");
                Console.WriteLine($"[INFO]   Tempo inicial: {logFile.StartTime:F3}s");
                Console.WriteLine($"[INFO]   Tempo final: {logFile.EndTime:F3}s");
                Console.WriteLine($"[INFO]   Duracao: {logFile.EndTime - logFile.StartTime:F3}s");

                return logFile;
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException and UnauthorizedAccessException are rethrown without a
                // message so Main reports them once. The other handlers print a detail line and
                // rethrow with throw;, keeping the original stack trace, so Main prints a second
                // line for the same error.
                throw;
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (InvalidDataException ex)
            {
                Console.Error.WriteLine($"[ERROR]   Arquivo .ftml corrompido ou invalido: {ex.Message}");
                throw;
            }
            catch (SerializationException ex)
            {
                Console.Error.WriteLine($"[ERROR]   Erro de serializacao: {ex.Message}");
                Console.Error.WriteLine($"[ERROR]   O arquivo pode ser de uma versao incompativel");
                throw;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"[ERROR]   Erro ao desserializar: {ex.Message}");
                throw;
            }
            finally
            {
                // Limpar arquivo temporário
                if (tempFile != null && File.Exists(tempFile))
                {
                    // The delete is wrapped so a locked temp file only gives a warning and cannot
                    // replace an exception already propagating from the try block.
                    try 
                    { 
                        File.Delete(tempFile); 
                        Console.WriteLine($"[INFO]   Arquivo temporario removido");
                    } 
                    catch (Exception ex) 
                    {
                        Console.WriteLine($"[WARNING] Nao foi possivel deletar arquivo temporario: {ex.Message}");
                    }
                }
            }
        }

        /// <summary>
        /// Extrai informações dos canais com mapeamento Enum→short
        /// </summary>
        static List<ChannelInfo> ExtractChannelInfos(DataloggerFile logFile)
        {
            // One ChannelInfo is produced per enabled channel that has values, in logFile.Channels
            // order. Unmapped channels (ID -1) stay in the list so the counts are complete, and
            // are filtered out when writing. WriteFtlogFile relies on this order for both the
            // header channel table and ChannelsConfig.
            Console.WriteLine($"[INFO]   Mapeando canais FTManager -> VisionFT...");

            var channelInfos = new List<ChannelInfo>();
            int unmappedCount = 0;
            int disabledCount = 0;
            int emptyCount = 0;

            foreach (var channel in logFile.Channels)
            {
                // Mapear ID FTManager (Enum → short)
                short ftmID = (short)channel.ChannelType;
                // The enum cast to short is the key ExtractConsolidatedSamples uses to find this
                // entry again. The name is looked up before the skip checks but is only used in
                // the unmapped-channel warning.
                string name = ChannelIdMapper.GetChannelName(channel.ChannelType);
                
                // Pular canais desabilitados
                if (!channel.Enable)
                {
                    // A channel that is both disabled and empty counts only as disabled, because
                    // this check runs first.
                    disabledCount++;
                    continue;
                }
                
                // Pular canais sem valores
                if (channel.Values == null || channel.Values.Count == 0)
                {
                    emptyCount++;
                    continue;
                }

                // A result of -1 is treated here, in consolidation and in the writer as "no
                // mapping".
                short visionID = ChannelIdMapper.MapToVisionFT(channel.ChannelType);
                
                // Extrair taxa de amostragem e tipo do canal
                int sampleRate = channel.SampleRate;
                bool isDigital = channel.ChannelValueType == DataloggerChannel.ChannelValueTypeEnum.Digital;
                
                var info = new ChannelInfo
                {
                    FTManagerID = ftmID,
                    VisionFTID = visionID,
                    Name = name,
                    SampleRate = sampleRate,
                    IsDigital = isDigital
                    // MinValue/MaxValue serão calculados depois de consolidar samples
                };

                channelInfos.Add(info);

                if (visionID == -1)
                {
                    unmappedCount++;
                    Console.WriteLine($"[WARNING] Canal nao mapeado: {name} (FTM ID={ftmID})");
                }
            }

            Console.WriteLine($"[INFO]   Total: {channelInfos.Count} canais, {unmappedCount} nao mapeados");
            
            if (disabledCount > 0 || emptyCount > 0)
            {
                Console.WriteLine($"[INFO]   Canais desabilitados: {disabledCount}, Canais vazios: {emptyCount}");
            }

            return channelInfos;
        }

        /// <summary>
        /// Consolida amostras de múltiplos canais por timestamp
        /// </summary>
        static List<ConsolidatedSample> ExtractConsolidatedSamples(DataloggerFile logFile, List<ChannelInfo> channelInfos)
        {
            // All mapped channels are merged onto one timeline keyed by timestamp. Example:
            // channel A with SampleRate 100 and three values gives 100, 200, 300; channel B with
            // SampleRate 200 and two values gives 200, 400. The result is 100 (A), 200 (A and B),
            // 300 (A), 400 (B).
            Console.WriteLine($"[INFO]   Consolidando samples por timestamp...");

            var sampleDict = new SortedDictionary<uint, Dictionary<short, float>>();
            int totalSamples = 0;
            int sanitizedCount = 0;

            // Only enabled channels are walked. Channels skipped earlier for having no values have
            // no ChannelInfo and are dropped by the null check, as are unmapped ones.
            // FirstOrDefault means two channels with the same ChannelType both update the first
            // matching entry.
            foreach (var channel in logFile.Channels.Where(c => c.Enable))
            {
                // Encontrar o ChannelInfo correspondente
                var channelInfo = channelInfos.FirstOrDefault(ci => ci.FTManagerID == (short)channel.ChannelType);
                if (channelInfo == null || channelInfo.VisionFTID == -1)
                    continue;

                short visionFTid = channelInfo.VisionFTID;
                // Dividing by 1000 here and multiplying by 1000 below cancel out, so the timestamp
                // is SampleRate × (i + 1) rounded to an integer. SampleRate 50 gives 50, 100, 150
                // for i = 0, 1, 2, so the first value sits one interval after zero.
                double sampleMs = channel.SampleRate / 1000.0; // sampleMs = sample em ms

                for (int i = 0; i < channel.Values.Count; i++)
                {
                    // timestampMs = (sampleMs_decimal) * (index+1) * 1000
                    // Converte segundos para milissegundos: multiplica por 1000 e arredonda ao ms mais próximo
                    uint timestampMs = (uint)Math.Round(sampleMs * (i + 1) * 1000);
                    
                    // Sanitizar valores NaN/Infinity
                    float value = SanitizeValue((float)channel.Values[i], out bool wasSanitized);
                    
                    // SanitizeValue runs after the cast to float, so an infinity produced by that
                    // cast is also counted and clamped.
                    if (wasSanitized)
                        sanitizedCount++;

                    // totalSamples counts every value read, while samples.Count later counts
                    // distinct timestamps. MinValue and MaxValue are updated in place on the
                    // caller's ChannelInfo objects using the sanitized value, so NaN never reaches
                    // them.
                    totalSamples++;

                    // Calcular min/max do canal (após sanitização)
                    if (value < channelInfo.MinValue)
                        channelInfo.MinValue = value;
                    if (value > channelInfo.MaxValue)
                        channelInfo.MaxValue = value;

                    // The inner dictionary is keyed by mapped ID. If two source channels share a
                    // mapped ID and a timestamp, the channel later in logFile.Channels overwrites
                    // the earlier value.
                    if (!sampleDict.ContainsKey(timestampMs))
                        sampleDict[timestampMs] = new Dictionary<short, float>();

                    sampleDict[timestampMs][visionFTid] = value;
                }
            }

            // SortedDictionary enumerates keys in ascending order, so the list comes out sorted by
            // TimestampMs. Each ConsolidatedSample holds the same inner dictionary instance built
            // above.
            var samples = new List<ConsolidatedSample>(sampleDict.Count);
            foreach (var kvp in sampleDict)
            {
                samples.Add(new ConsolidatedSample
                {
                    TimestampMs = kvp.Key,
                    Values = kvp.Value
                });
            }

            Console.WriteLine($"[INFO]   {samples.Count} samples consolidados de {totalSamples} valores");
            
            if (sanitizedCount > 0)
            {
                Console.WriteLine($"[INFO]   {sanitizedCount} valores sanitizados (NaN/Infinity)");
            }

            // Mostrar min/max calculados
            var mappedChannels = channelInfos.Where(c => c.VisionFTID != -1).ToList();
            if (mappedChannels.Any())
            {
                Console.WriteLine($"[INFO]   Min/Max calculados para {mappedChannels.Count} canais");
            }

            return samples;
        }

        /// <summary>
        /// Sanitiza valor float (NaN/Infinity → valores padrão)
        /// </summary>
        static float SanitizeValue(float value, out bool wasSanitized)
        {
            // NaN becomes 0. Positive infinity becomes float.MaxValue (about 3.4e38). Negative
            // infinity becomes float.MinValue, the most negative finite float (about -3.4e38), not
            // the smallest positive one. Finite values pass through unchanged with wasSanitized
            // false.
            wasSanitized = false;

            if (float.IsNaN(value))
            {
                wasSanitized = true;
                return 0.0f;
            }

            if (float.IsPositiveInfinity(value))
            {
                wasSanitized = true;
                return float.MaxValue;
            }

            if (float.IsNegativeInfinity(value))
            {
                wasSanitized = true;
                return float.MinValue;
            }

            return value;
        }

        /// <summary>
        /// Extrai metadata completa da sessão (Times + DragTimeSlip)
        /// </summary>
        static ExtractedMetadata ExtractMetadata(DataloggerFile logFile)
        {
            // When Times is null, Driver and Track become "Unknown", the other texts are empty,
            // DateSession is the current local time, Weather is "{}" and no TimeSlip is set.
            Console.WriteLine($"[INFO]   Extraindo metadata da sessao...");

            var metadata = new ExtractedMetadata
            {
                Driver = logFile.Times?.Driver ?? "Unknown",
                Track = logFile.Times?.Track ?? "Unknown",
                CarInfo = logFile.Times?.CarInfo ?? "",
                EcuInfo = logFile.Times?.EcuInfo ?? "",
                MapInfo = logFile.Times?.MapInfo ?? "",
                Comments = logFile.Times?.Comments ?? "",
                DateSession = logFile.Times?.DateSession ?? DateTime.Now
            };

            // JSON de Weather (simplificado)
            if (logFile.Times != null)
            {
                // Null or empty entries are dropped before joining, e.g. with only Temp set to
                // "25" the result is {"Temperature":"25"}. With every entry empty it is "{}".
                var weatherData = new Dictionary<string, string>
                {
                    ["Temperature"] = logFile.Times.Temp ?? "",
                    ["Humidity"] = logFile.Times.Humidity ?? "",
                    ["Pressure"] = logFile.Times.BarPress ?? "",
                    ["TrackTemp"] = logFile.Times.TrackTemp ?? "",
                    ["DensityAlt"] = logFile.Times.DensityAlt ?? "",
                    ["AirDensity"] = logFile.Times.AirDensity ?? ""
                };

                var weatherParts = weatherData
                    .Where(kvp => !string.IsNullOrEmpty(kvp.Value))
                    .Select(kvp => $"\"{kvp.Key}\":\"{kvp.Value}\"")
                    .ToArray();

                metadata.Weather = "{" + string.Join(",", weatherParts) + "}";
            }
            else
            {
                metadata.Weather = "{}";
            }

            // Extrai tempos de drag/quarter mile se for Drag event
            // RunTypeEnum.Drag (type 0) indica quarter mile
            if (logFile.Times?.RunType == DataloggerFileTimes.RunTypeEnum.Drag && logFile.Times.RunDrag != null)
            {
                // A time slip is only built when RunType is Drag and RunDrag exists.
                // WriteFtlogFile uses a non-null TimeSlip to decide whether to write the extended
                // sections.
                metadata.TimeSlip = new DragTimeSlip
                {
                    RightLane = logFile.Times.RunDrag.RightLane,
                    Reaction = logFile.Times.RunDrag.TimeReaction,
                    Rollout = logFile.Times.RunDrag.TimeRollout,
                    Time60ft = logFile.Times.RunDrag.Time60ft,
                    Time330ft = logFile.Times.RunDrag.Time330ft,
                    Time660ft = logFile.Times.RunDrag.Time660ft,
                    Time1000ft = logFile.Times.RunDrag.Time1000ft,
                    Time1320ft = logFile.Times.RunDrag.Time1320ft,
                    Speed660ft = logFile.Times.RunDrag.Speed660ft,
                    Speed1320ft = logFile.Times.RunDrag.Speed1320ft
                };

                Console.WriteLine($"[INFO]   TimeSlip extraido: 1/4 mile = {metadata.TimeSlip.Time1320ft:F3}s @ {metadata.TimeSlip.Speed1320ft:F1} mph");
            }

            Console.WriteLine($"[INFO]   Driver: {metadata.Driver}, Track: {metadata.Track}");
            if (!string.IsNullOrEmpty(metadata.EcuInfo))
            {
                Console.WriteLine($"[INFO]   ECU: {metadata.EcuInfo}");
            }

            return metadata;
        }

        /// <summary>
        /// Escreve arquivo .ftlog no formato VisionFT
        /// </summary>
        static void WriteFtlogFile(
            string outputPath, 
            DataloggerFile logFile, 
            List<ChannelInfo> channelInfos, 
            List<ConsolidatedSample> consolidatedSamples,
            ExtractedMetadata metadata)
        {
            // The file layout is: header at offset 0, map JSON at mapAddress, sample records at
            // logAddress, then optional TLV data after the last record. The JSON is built and
            // encoded before the file opens because its byte length is needed to compute
            // logAddress, which goes into the header.
            Console.WriteLine("[INFO] === INICIANDO CONSTRUÇÃO DO ARQUIVO .FTLOG ===");

            // Filtrar apenas canais com mapeamento válido (VisionFTID != -1)
            var validChannels = channelInfos.Where(c => c.VisionFTID != -1).ToList();
            
            // Construir JSON de configuração do mapa
            string mapConfigJson = BuildJsonConfiguration(logFile, validChannels);
            // mapSize is the UTF-8 byte count, not the character count; a character such as "é"
            // adds 2 bytes.
            byte[] mapConfigBytes = Encoding.UTF8.GetBytes(mapConfigJson);
            int mapSize = mapConfigBytes.Length;
            
            Console.WriteLine($"[INFO] JSON Config: {mapSize} bytes");
            
            // Calcular endereços do header
            // Header fixo de 2316 bytes:
            // - version: 4 bytes (0-3)
            // - mapAddress: 8 bytes (4-11)
            // - logAddress: 8 bytes (12-19)
            // - alertsAddress: 8 bytes (20-27)
            // - eventsAddress: 8 bytes (28-35)
            // - reserve: 8 bytes (36-43)
            // - LogDateTime: 8 bytes (44-51)
            // - OffSetTime: 8 bytes (52-59)
            // - MapChannels[1000]: 2000 bytes (60-2059)
            // - Tag[256]: 256 bytes (2060-2315)
            // Total: 2316 bytes
            
            const int HEADER_SIZE = 2316;
            long mapAddress = HEADER_SIZE; // MAP começa logo após o header
            // Example: a 500-byte JSON gives mapAddress 2316 and logAddress 2816 (0xB00).
            long logAddress = mapAddress + mapSize; // LOG começa após MAP

            Console.WriteLine($"[INFO] Header Size: {HEADER_SIZE} bytes");
            Console.WriteLine($"[INFO] MapAddress: {mapAddress} (0x{mapAddress:X})");
            Console.WriteLine($"[INFO] LogAddress: {logAddress} (0x{logAddress:X})");

            // FileMode.Create truncates any existing file at this path. The stream starts at 0, so
            // the positions checked below are file offsets.
            using (var fs = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
            using (var bw = new BinaryWriter(fs))
            {
                // === HEADER (Little-Endian) ===
                Console.WriteLine("[INFO] Escrevendo HEADER...");
                
                // BinaryWriter writes little-endian. The literal 510 is an int and takes 4 bytes,
                // and the three zeros are cast to ulong so each takes the 8 bytes the layout
                // reserves.
                bw.Write(510); // Version
                bw.Write(mapAddress);
                bw.Write(logAddress);
                bw.Write((ulong)0); // AlertsAddress
                bw.Write((ulong)0); // EventsAddress
                bw.Write((ulong)0); // Reserve

                // DateTime em milissegundos Unix
                long unixTimestampMs = new DateTimeOffset(metadata.DateSession).ToUnixTimeMilliseconds();
                // The DateTimeOffset constructor applies the machine's local offset when
                // DateSession's Kind is Local or Unspecified and zero when it is Utc, so the
                // stored Unix milliseconds depend on that Kind and the host time zone.
                bw.Write(unixTimestampMs);

                // Offset em milissegundos (OffSetTime em segundos)
                long offsetMs = (long)(logFile.OffSetTime * 1000.0);
                // The cast truncates toward zero, e.g. OffSetTime 1.2345 seconds is written as
                // 1234.
                bw.Write(offsetMs); // OffSetTime

                // MapChannels[1000]
                short[] mapChannels = new short[1000];
                // Slots are filled in validChannels order and the rest are -1, e.g. 3 valid
                // channels give 3 IDs followed by 997 entries of -1. Beyond 1000 valid channels
                // only the first 1000 appear here, while the JSON lists them all. Each short takes
                // 2 bytes, 2000 in total.
                for (int i = 0; i < 1000; i++)
                {
                    mapChannels[i] = i < validChannels.Count ? validChannels[i].VisionFTID : (short)-1;
                }
                foreach (short ch in mapChannels)
                    bw.Write(ch);

                // Tag (nome do arquivo/log)
                string tagName = Path.GetFileNameWithoutExtension(logFile.FileInfo?.Nome ?? "converted_log");
                // When FileInfo or its Nome is null, the tag falls back to "converted_log".
                byte[] tagBytes = Encoding.UTF8.GetBytes(tagName);
                // Capping at 255 bytes keeps at least one zero byte in the 256-byte field. The cut
                // is made on bytes, so it can fall inside a multi-byte UTF-8 character. A name
                // like "run1" gives 4 bytes followed by 252 zero bytes.
                if (tagBytes.Length > 255)
                {
                    Array.Resize(ref tagBytes, 255);
                }
                bw.Write(tagBytes);
                bw.Write(new byte[256 - tagBytes.Length]); // Padding

                // Alinhar com o tamanho do header
                long headerWritten = bw.BaseStream.Position;
                // The fields above add up to 60 + 2000 + 256 = 2316 bytes, so the padding is
                // normally zero. Padding can only fill a shortfall; an overrun is caught by the
                // size check below.
                long headerPadding = HEADER_SIZE - headerWritten;
                if (headerPadding > 0)
                {
                    bw.Write(new byte[headerPadding]);
                }

                // VALIDAÇÃO CRÍTICA: Verificar se o header tem exatamente 2316 bytes
                long actualHeaderSize = bw.BaseStream.Position;
                // This check and the LogAddress check keep the addresses already written into the
                // header in step with where the map and samples actually start.
                if (actualHeaderSize != HEADER_SIZE)
                {
                    throw new InvalidOperationException($"ERRO CRÍTICO: Header size incorreto! Esperado: {HEADER_SIZE}, Real: {actualHeaderSize}");
                }

                Console.WriteLine($"[SUCCESS] Header escrito: {HEADER_SIZE} bytes");
                Console.WriteLine($"[INFO]    Canais ativos: {validChannels.Count}");
                Console.WriteLine($"[INFO]    Nome do log: {tagName}");

                // === MAP (JSON Config) ===
                Console.WriteLine("[INFO] Escrevendo MAP (JSON Config)...");
                bw.Write(mapConfigBytes);
                
                // VALIDAÇÃO: Verificar se LogAddress está correto
                long actualLogAddress = bw.BaseStream.Position;
                if (actualLogAddress != logAddress)
                {
                    throw new InvalidOperationException($"ERRO CRÍTICO: LogAddress incorreto! Esperado: {logAddress}, Real: {actualLogAddress}");
                }
                
                Console.WriteLine($"[SUCCESS] MAP escrito: {mapSize} bytes");

                // === LOG (Samples consolidados) ===
                Console.WriteLine($"[INFO] Escrevendo SAMPLES ({consolidatedSamples.Count} amostras)...");
                long logStartPos = bw.BaseStream.Position;

                // Each record has three 0xFFFF ushorts (6 bytes), the uint TimestampMs (4), an int
                // channel count (4), then a short ID and a float value (6 bytes) per channel in
                // ascending ID order. A sample with two channels takes 6 + 4 + 4 + 12 = 26 bytes.
                int samplesWritten = 0;
                foreach (var sample in consolidatedSamples)
                {
                    // Separador (ushort = 65535)
                    bw.Write((ushort)65535);
                    bw.Write((ushort)65535);
                    bw.Write((ushort)65535);

                    // Timestamp em milissegundos
                    bw.Write(sample.TimestampMs);

                    // Quantidade de canais neste sample
                    bw.Write(sample.Values.Count);

                    // Escrever cada canal
                    foreach (var kvp in sample.Values.OrderBy(x => x.Key))
                    {
                        bw.Write(kvp.Key); // VisionFT channel ID
                        bw.Write(kvp.Value); // Valor float
                    }

                    samplesWritten++;

                    // Log de progresso a cada 1000 samples
                    if (samplesWritten % 1000 == 0)
                    {
                        // One dot is printed per 1000 records. The closing newline is only printed
                        // when at least one record was written.
                        Console.Write(".");
                    }
                }

                if (samplesWritten > 0) Console.WriteLine(); // Nova linha após progresso

                long logEndPos = bw.BaseStream.Position;
                long logSize = logEndPos - logStartPos;

                Console.WriteLine($"[SUCCESS] SAMPLES escritos: {logSize} bytes ({samplesWritten} amostras)");

                // === TLV EXTENDED SECTIONS (Opcional) ===
                if (metadata.TimeSlip != null || !string.IsNullOrEmpty(metadata.Comments))
                {
                    // The extended block is written only when there is a time slip or non-empty
                    // comments. Otherwise the file ends right after the last sample record, with
                    // no TLV marker at all.
                    Console.WriteLine("[INFO] Escrevendo EXTENDED SECTIONS (TLV)...");
                    long tlvStartPos = bw.BaseStream.Position;
                    
                    WriteTLVSections(bw, metadata);
                    
                    long tlvEndPos = bw.BaseStream.Position;
                    long tlvSize = tlvEndPos - tlvStartPos;
                    
                    Console.WriteLine($"[SUCCESS] TLV sections escritas: {tlvSize} bytes");
                }

                // finalSize is the total of header, map, sample records and any TLV block, because
                // the stream only ever grows from offset 0.
                long finalSize = bw.BaseStream.Position;
                Console.WriteLine($"[INFO] === ARQUIVO .FTLOG CONSTRUÍDO COM SUCESSO ===");
                Console.WriteLine($"[INFO] Tamanho final: {finalSize} bytes ({finalSize / 1024.0:F2} KB)");
                Console.WriteLine($"[INFO] Output: {outputPath}");
            }
        }

        /// <summary>
        /// Constrói objeto JSON com configuração dos canais (formato VisionFT)
        /// </summary>
        static string BuildJsonConfiguration(DataloggerFile logFile, List<ChannelInfo> channels)
        {
            // Estrutura de configuração .map em JSON usada pelo VisionFT
            var config = new
            {
                Type = 0,
                Name = "FTManager Converted Config",
                Date = logFile.Times?.DateSession.ToString("yyyy-MM-ddTHH:mm:ss") ?? DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"),
                Version = $"{logFile.FileVersion}",
                map_version = logFile.FileVersion,
                control_version = 0,
                map_conversion = logFile.FileVersion,
                map_icon = 0,
                map_subGroup = 0,
                map_name = "FTManager Converted Config",
                map_nameSegOverride = false,
                map_recentsOrigin = 0,
                map_recents = new int[0],

                // Configuração de canais
                datalogger = new
                {
                    SampleMode = 10,
                    SampleIndividual = false,
                    SegmentLogEn = false,
                    CustomNameEn = false,
                    ChannelsConfig = channels.Select(ch => new
                    {
                        measureId = ch.VisionFTID,
                        enabled = true,
                        sample = ch.SampleRate,
                        color = "#FF0000"
                    }).ToArray()
                }
            };

            // Serializar para JSON compacto
            var sb = new StringBuilder();
            // The anonymous object only gathers the values; the JSON text is built by hand below
            // in this fixed key order. Only Name and map_name go through EscapeJsonString, while
            // Date, Version and the numbers are inserted directly. FileVersion appears both as the
            // quoted Version string and as the numeric map_version and map_conversion.
            sb.Append("{");
            sb.Append($"\"Type\":{config.Type},");
            sb.Append($"\"Name\":\"{EscapeJsonString(config.Name)}\",");
            // Date comes from Times.DateSession formatted to whole seconds with no time zone. When
            // Times is null, the ?. chain yields null and ?? substitutes the current time.
            sb.Append($"\"Date\":\"{config.Date}\",");
            sb.Append($"\"Version\":\"{config.Version}\",");
            sb.Append($"\"map_version\":{config.map_version},");
            sb.Append($"\"control_version\":{config.control_version},");
            sb.Append($"\"map_conversion\":{config.map_conversion},");
            sb.Append($"\"map_icon\":{config.map_icon},");
            sb.Append($"\"map_subGroup\":{config.map_subGroup},");
            sb.Append($"\"map_name\":\"{EscapeJsonString(config.map_name)}\",");
            sb.Append($"\"map_nameSegOverride\":{(config.map_nameSegOverride ? "true" : "false")},");
            sb.Append($"\"map_recentsOrigin\":{config.map_recentsOrigin},");
            // map_recents is written as a literal empty array, not from config.map_recents.
            sb.Append($"\"map_recents\":[],");
            
            // datalogger
            sb.Append($"\"datalogger\":{{");
            sb.Append($"\"SampleMode\":{config.datalogger.SampleMode},");
            sb.Append($"\"SampleIndividual\":{(config.datalogger.SampleIndividual ? "true" : "false")},");
            sb.Append($"\"SegmentLogEn\":{(config.datalogger.SegmentLogEn ? "true" : "false")},");
            sb.Append($"\"CustomNameEn\":{(config.datalogger.CustomNameEn ? "true" : "false")},");
            
            // ChannelsConfig
            sb.Append($"\"ChannelsConfig\":[");
            // Entries follow the channels list order, and a comma is added only before the second
            // entry onward. An empty list gives "ChannelsConfig":[]. An entry looks like
            // {"measureId":12,"enabled":true,"sample":100,"color":"#FF0000"}.
            for (int i = 0; i < config.datalogger.ChannelsConfig.Length; i++)
            {
                var ch = config.datalogger.ChannelsConfig[i];
                if (i > 0) sb.Append(",");
                sb.Append("{");
                sb.Append($"\"measureId\":{ch.measureId},");
                sb.Append($"\"enabled\":{(ch.enabled ? "true" : "false")},");
                sb.Append($"\"sample\":{ch.sample},");
                sb.Append($"\"color\":\"{ch.color}\"");
                sb.Append("}");
            }
            // "]}" closes the array and the datalogger object; the next "}" closes the root
            // object.
            sb.Append("]}");
            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// Escreve seções TLV (Type-Length-Value) com metadata extendida
        /// TimeSlip, Comments, etc
        /// </summary>
        static void WriteTLVSections(BinaryWriter bw, ExtractedMetadata metadata)
        {
            // Marker TLV (6 bytes): [0x00][F][T][X][1][0x00]
            byte[] tlvMarker = new byte[] { 0x00, 0x46, 0x54, 0x58, 0x31, 0x00 };
            // The block is written in this order: marker, TSLP if a time slip exists, CMTS if
            // comments are non-empty, end marker. Called with neither, it writes only the two
            // markers, 10 bytes in total.
            bw.Write(tlvMarker);

            // Section 1: TimeSlip (JSON)
            if (metadata.TimeSlip != null)
            {
                string timeSlipJson = SerializeTimeSlipToJson(metadata.TimeSlip);
                WriteTLVSection(bw, "TSLP", timeSlipJson);
            }

            // Section 2: Comments (String)
            if (!string.IsNullOrEmpty(metadata.Comments))
            {
                WriteTLVSection(bw, "CMTS", metadata.Comments);
            }

            // Section End marker
            byte[] endMarker = new byte[] { 0x45, 0x4E, 0x44, 0x00 }; // "END\0"
            bw.Write(endMarker);
        }

        /// <summary>
        /// Escreve uma seção TLV única: Type (4 chars) + Length (4 bytes) + Content
        /// </summary>
        static void WriteTLVSection(BinaryWriter bw, string type, string content)
        {
            // Four characters give exactly four bytes under ASCII encoding, and any non-ASCII
            // character becomes '?' while still taking one byte.
            if (type.Length != 4)
                throw new ArgumentException($"TLV Type deve ter 4 caracteres: '{type}'");

            // Type (4 chars sem null terminator)
            byte[] typeBytes = Encoding.ASCII.GetBytes(type);
            bw.Write(typeBytes);

            // Content em UTF-8
            byte[] contentBytes = Encoding.UTF8.GetBytes(content);
            // The length is a 4-byte little-endian uint counting only the content's UTF-8 bytes,
            // not the type or the length field. For "CMTS" with "ok" the section takes 4 + 4 + 2 =
            // 10 bytes.
            bw.Write((uint)contentBytes.Length);
            bw.Write(contentBytes);
        }

        /// <summary>
        /// Serializa DragTimeSlip para formato JSON
        /// </summary>
        static string SerializeTimeSlipToJson(DragTimeSlip timeSlip)
        {
            // Keys are written in a fixed order. Every numeric field is cast to float and passed
            // through FormatFloat, so values keep float precision and at most six decimals, e.g.
            // 9.8765432 becomes "9.876543".
            var sb = new StringBuilder();
            sb.Append("{");
            sb.AppendFormat("\"rightLane\":{0}", timeSlip.RightLane ? "true" : "false");
            sb.AppendFormat(",\"reaction\":{0}", FormatFloat((float)timeSlip.Reaction));
            sb.AppendFormat(",\"rollout\":{0}", FormatFloat((float)timeSlip.Rollout));
            sb.AppendFormat(",\"time60ft\":{0}", FormatFloat((float)timeSlip.Time60ft));
            sb.AppendFormat(",\"time330ft\":{0}", FormatFloat((float)timeSlip.Time330ft));
            sb.AppendFormat(",\"time660ft\":{0}", FormatFloat((float)timeSlip.Time660ft));
            sb.AppendFormat(",\"time1000ft\":{0}", FormatFloat((float)timeSlip.Time1000ft));
            sb.AppendFormat(",\"time1320ft\":{0}", FormatFloat((float)timeSlip.Time1320ft));
            sb.AppendFormat(",\"speed660ft\":{0}", FormatFloat((float)timeSlip.Speed660ft));
            sb.AppendFormat(",\"speed1320ft\":{0}", FormatFloat((float)timeSlip.Speed1320ft));
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Escapa string para JSON
        /// </summary>
        static string EscapeJsonString(string str)
        {
            // Null or empty input gives "". Backslashes are replaced first so the backslashes
            // added by the later replacements are not doubled again, e.g. a"b\c becomes a\"b\\c.
            // Only these five characters are changed.
            if (string.IsNullOrEmpty(str)) return "";
            return str
                .Replace("\\", "\\\\")
                .Replace("\"", "\\\"")
                .Replace("\n", "\\n")
                .Replace("\r", "\\r")
                .Replace("\t", "\\t");
        }

        /// <summary>
        /// Formata float em formato compacto com até 6 casas decimais
        /// Usa formato invariante (ponto como separador decimal)
        /// </summary>
        static string FormatFloat(float value)
        {
            // NaN and infinities become "0.0". Otherwise the value is rounded to six decimals with
            // a dot separator regardless of culture, then trailing zeros and any trailing dot are
            // trimmed: 1.5 gives "1.500000" and then "1.5", 10 gives "10.000000", then "10.", then
            // "10", and 0 gives "0".
            if (float.IsNaN(value) || float.IsInfinity(value))
                return "0.0";
            
            return value.ToString("F6", System.Globalization.CultureInfo.InvariantCulture).TrimEnd('0').TrimEnd('.');
        }
    }
}
