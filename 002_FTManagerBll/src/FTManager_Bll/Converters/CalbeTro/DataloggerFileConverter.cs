/*
 * Picks a version-specific converter for a datalogger file once, when the object is built, and
 * then forwards every call to it. The constructor maps the integer compatibility version to a
 * converter instance that receives the current LogFile. It throws for any version that has no
 * case, so a constructed object always holds a converter. GetAdjustID and UpdateData pass their
 * arguments straight to that converter, so how the buffer of shorts is read and what gets updated
 * depends entirely on the chosen version.
 */
using FTManager_Bll.Converters.CalbeTro.Converters;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.CalbeTro;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.CalbeTro
{
    /// <summary>
    /// Acts as a thin front over IConverter, so callers need only the version number and never the
    /// concrete converter classes.
    /// </summary>
    public class DataloggerFileConverter
    {
        #region constructor
        /// <summary>
        /// Requires compVersion in 126 to 185 inclusive; for example, 130 builds Converter_130 over
        /// the given file, while 125 or 186 reach the default branch and the object is never
        /// created.
        /// </summary>
        public DataloggerFileConverter(int compVersion, DataloggerFile logFile)
        {
            _compVersion = compVersion;
            // LogFile must be assigned before the switch because each converter constructor is
            // handed LogFile; assigning it afterwards would pass the property's default null
            // instead.
            LogFile = logFile;

            // The switch is the only place _converter is assigned, so the version is fixed for the
            // life of this object; a different version needs a new DataloggerFileConverter.
            switch (_compVersion)
            {
                case 126:
                    _converter = new Converter_126(LogFile);
                    break;
                case 127:
                    _converter = new Converter_127(LogFile);
                    break;
                case 128:
                    _converter = new Converter_128(LogFile);
                    break;
                case 129:
                    _converter = new Converter_129(LogFile);
                    break;
                case 130:
                    _converter = new Converter_130(LogFile);
                    break;
                case 131:
                    _converter = new Converter_131(LogFile);
                    break;
                case 132:
                    _converter = new Converter_132(LogFile);
                    break;
                case 133:
                    _converter = new Converter_133(LogFile);
                    break;
                case 134:
                    _converter = new Converter_134(LogFile);
                    break;
                case 135:
                    _converter = new Converter_135(LogFile);
                    break;
                case 136:
                    _converter = new Converter_136(LogFile);
                    break;
                case 137:
                    _converter = new Converter_137(LogFile);
                    break;
                case 138:
                    _converter = new Converter_138(LogFile);
                    break;
                case 139:
                    _converter = new Converter_139(LogFile);
                    break;
                case 140:
                    _converter = new Converter_140(LogFile);
                    break;
                case 141:
                    _converter = new Converter_141(LogFile);
                    break;
                case 142:
                    _converter = new Converter_142(LogFile);
                    break;
                case 143:
                    _converter = new Converter_143(LogFile);
                    break;
                case 144:
                    _converter = new Converter_144(LogFile);
                    break;
                case 145:
                    _converter = new Converter_145(LogFile);
                    break;
                case 146:
                    _converter = new Converter_146(LogFile);
                    break;
                case 147:
                    _converter = new Converter_147(LogFile);
                    break;
                case 148:
                    _converter = new Converter_148(LogFile);
                    break;
                case 149:
                    _converter = new Converter_149(LogFile);
                    break;
                case 150:
                    _converter = new Converter_150(LogFile);
                    break;
                case 151:
                    _converter = new Converter_151(LogFile);
                    break;
                case 152:
                    _converter = new Converter_152(LogFile);
                    break;
                case 153:
                    _converter = new Converter_153(LogFile);
                    break;
                case 154:
                    _converter = new Converter_154(LogFile);
                    break;
                case 155:
                    _converter = new Converter_155(LogFile);
                    break;
                case 156:
                    _converter = new Converter_156(LogFile);
                    break;
                case 157:
                    _converter = new Converter_157(LogFile);
                    break;
                case 158:
                    _converter = new Converter_158(LogFile);
                    break;
                case 159:
                    _converter = new Converter_159(LogFile);
                    break;
                case 160:
                    _converter = new Converter_160(LogFile);
                    break;
                case 161:
                    _converter = new Converter_161(LogFile);
                    break;
                case 162:
                    _converter = new Converter_162(LogFile);
                    break;
                case 163:
                    _converter = new Converter_163(LogFile);
                    break;
                case 164:
                    _converter = new Converter_164(LogFile);
                    break;
                case 165:
                    _converter = new Converter_165(LogFile);
                    break;
                case 166:
                    _converter = new Converter_166(LogFile);
                    break;
                case 167:
                    _converter = new Converter_167(LogFile);
                    break;
                case 168:
                    _converter = new Converter_168(LogFile);
                    break;
                case 169:
                    _converter = new Converter_169(LogFile);
                    break;
                case 170:
                    _converter = new Converter_170(LogFile);
                    break;
                case 171:
                    _converter = new Converter_171(LogFile);
                    break;
                case 172:
                    _converter = new Converter_172(LogFile);
                    break;
                case 173:
                    _converter = new Converter_173(LogFile);
                    break;
                case 174:
                    _converter = new Converter_174(LogFile);
                    break;
                case 175:
                    _converter = new Converter_175(LogFile);
                    break;
                case 176:
                    _converter = new Converter_176(LogFile);
                    break;
                case 177:
                    _converter = new Converter_177(LogFile);
                    break;
                case 178:
                    _converter = new Converter_178(LogFile);
                    break;
                case 179:
                    _converter = new Converter_179(LogFile);
                    break;
                case 180:
                    _converter = new Converter_180(LogFile);
                    break;
                case 181:
                    _converter = new Converter_181(LogFile);
                    break;
                case 182:
                    _converter = new Converter_182(LogFile);
                    break;
                case 183:
                    _converter = new Converter_183(LogFile);
                    break;
                case 184:
                    _converter = new Converter_184(LogFile);
                    break;
                case 185:
                    _converter = new Converter_184(LogFile);
                    break;
                // Throws the base Exception type with the text compatibility_version_invalid as
                // its message, so a caller that wants to tell this failure apart from others has
                // to check the message.
                default:
                    throw new Exception("compatibility_version_invalid");
            }
        } 
        #endregion

        #region properties
        /// <summary>
        /// Setting LogFile after construction does not hand the new file to the converter, which
        /// was given the instance held at construction time.
        /// </summary>
        public DataloggerFile LogFile { get; set; }
        #endregion

        #region private members
        /// <summary>
        /// The -1 initializer is always replaced in the constructor before the switch reads the
        /// value.
        /// </summary>
        private int _compVersion = -1;
        /// <summary>
        /// Never null after a successful construction, because every case assigns it and the
        /// default branch throws.
        /// </summary>
        private IConverter _converter = null;
        #endregion

        #region public methods
        /// <summary>
        /// Returns whatever the version's converter reads from the buffer; this method adds no
        /// checks or transformation of its own.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            return _converter.GetAdjustID(buffer);
        }

        /// <summary>
        /// Passes both lists to the version's converter unchanged, so which fields change and how
        /// the settings are applied is decided there.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            _converter.UpdateData(buffer, settings);
        }
        #endregion
    }
}
