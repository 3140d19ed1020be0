/*
 * Picks one version-specific converter from a compatibility version number and forwards buffer
 * reads and writes to it, so callers use one object whatever the version. The constructor builds
 * or receives the shared Adjust, hands it to the chosen converter and, for newer versions, relays
 * that converter's table-error event. SetData, GetBuffer and GetLastTable all go through the
 * converter set at construction, which is never replaced afterwards. A constructor must finish
 * without throwing before any of these methods can be used.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust
{
    /// <summary>
    /// Front for a family of Converter_N classes, each bound at construction to the Adjust it reads
    /// and writes. The version chosen at construction fixes which converter is used for the
    /// object's whole life.
    /// </summary>
    public class AdjustConverter
    {

        #region Atributos

        /// <summary>
        /// Holds the version passed to the constructor; it stays -1 only until the constructor body
        /// runs and is read just by the switch.
        /// </summary>
        private int _compVersion = -1;
        /// <summary>
        /// Converter chosen by the switch; every case that does not throw assigns a new instance,
        /// and no member reassigns it afterwards.
        /// </summary>
        private IConverter _converter = null;

        /// <summary>
        /// Constructor de la clase.
        /// Necesario especificar la versión de compatibilidad con la que se quiere convertir.
        /// </summary>
        /// <param name="compVersion">Versión de compatibilidad</param>
        public AdjustConverter(int compVersion)
        {

            _compVersion = compVersion;

            // The Adjust must exist before the switch, because every converter receives Ajuste in
            // its constructor and works on that instance.
            Ajuste = new Adjust();

            // Each accepted version maps to the converter with the same number, covering 126
            // through 185 inclusive. For example, 150 builds Converter_150 and subscribes to its
            // error event, 143 builds Converter_143 with no subscription, and 125 or 186 reach the
            // default branch and throw.
            switch (_compVersion)
            {
                case 126:
                    _converter = new Converters.Converter_126(Ajuste);
                    break;
                case 127:
                    _converter = new Converters.Converter_127(Ajuste);
                    break;
                case 128:
                    _converter = new Converters.Converter_128(Ajuste);
                    break;
                case 129:
                    _converter = new Converters.Converter_129(Ajuste);
                    break;
                case 130:
                    _converter = new Converters.Converter_130(Ajuste);
                    break;
                case 131:
                    _converter = new Converters.Converter_131(Ajuste);
                    break;
                case 132:
                    _converter = new Converters.Converter_132(Ajuste);
                    break;
                case 133:
                    _converter = new Converters.Converter_133(Ajuste);
                    break;
                case 134:
                    _converter = new Converters.Converter_134(Ajuste);
                    break;
                case 135:
                    _converter = new Converters.Converter_135(Ajuste);
                    break;
                case 136:
                    _converter = new Converters.Converter_136(Ajuste);
                    break;
                case 137:
                    _converter = new Converters.Converter_137(Ajuste);
                    break;
                case 138:
                    _converter = new Converters.Converter_138(Ajuste);
                    break;
                case 139:
                    _converter = new Converters.Converter_139(Ajuste);
                    break;
                case 140:
                    _converter = new Converters.Converter_140(Ajuste);
                    break;
                case 141:
                    _converter = new Converters.Converter_141(Ajuste);
                    break;
                case 142:
                    _converter = new Converters.Converter_142(Ajuste);
                    break;
                case 143:
                    _converter = new Converters.Converter_143(Ajuste);
                    break;
                // From version 144 onward the converter's table-error event is relayed through
                // this class; for 126 to 143 no handler is attached, so OnEcuTableSetDataError is
                // never raised on their behalf.
                case 144:
                    _converter = new Converters.Converter_144(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 145:
                    _converter = new Converters.Converter_145(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 146:
                    _converter = new Converters.Converter_146(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 147:
                    _converter = new Converters.Converter_147(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 148:
                    _converter = new Converters.Converter_148(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 149:
                    _converter = new Converters.Converter_149(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 150:
                    _converter = new Converters.Converter_150(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 151:
                    _converter = new Converters.Converter_151(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 152:
                    _converter = new Converters.Converter_152(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 153:
                    _converter = new Converters.Converter_153(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 154:
                    _converter = new Converters.Converter_154(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 155:
                    _converter = new Converters.Converter_155(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 156:
                    _converter = new Converters.Converter_156(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 157:
                    _converter = new Converters.Converter_157(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 158:
                    _converter = new Converters.Converter_158(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 159:
                    _converter = new Converters.Converter_159(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 160:
                    _converter = new Converters.Converter_160(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 161:
                    _converter = new Converters.Converter_161(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 162:
                    _converter = new Converters.Converter_162(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 163:
                    _converter = new Converters.Converter_163(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 164:
                    _converter = new Converters.Converter_164(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 165:
                    _converter = new Converters.Converter_165(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 166:
                    _converter = new Converters.Converter_166(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 167:
                    _converter = new Converters.Converter_167(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 168:
                    _converter = new Converters.Converter_168(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 169:
                    _converter = new Converters.Converter_169(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 170:
                    _converter = new Converters.Converter_170(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 171:
                    _converter = new Converters.Converter_171(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 172:
                    _converter = new Converters.Converter_172(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 173:
                    _converter = new Converters.Converter_173(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 174:
                    _converter = new Converters.Converter_174(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 175:
                    _converter = new Converters.Converter_175(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 176:
                    _converter = new Converters.Converter_176(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 177:
                    _converter = new Converters.Converter_177(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 178:
                    _converter = new Converters.Converter_178(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 179:
                    _converter = new Converters.Converter_179(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 180:
                    _converter = new Converters.Converter_180(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 181:
                    _converter = new Converters.Converter_181(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 182:
                    _converter = new Converters.Converter_182(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 183:
                    _converter = new Converters.Converter_183(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 184:
                    _converter = new Converters.Converter_184(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;
                case 185:
                    _converter = new Converters.Converter_185(Ajuste);
                    _converter.OnEcuTableSetDataError += _converter_OnEcuTableSetDataError;
                    break;

                // Any version outside 126 to 185 ends construction with a plain Exception whose
                // message is the key below, so no object is created for an unknown version.
                default:
                    throw new Exception("compatibility_version_invalid");

            }
        }

        /// <summary>
        /// Runs the version constructor first, so the same version check and exception apply. The
        /// Adjust it creates is then replaced by the caller's instance, both here and inside the
        /// converter, so converter and property end up sharing the supplied object.
        /// </summary>
        public AdjustConverter(int compVersion, Adjust ajuste) : this(compVersion)
        {
            // The supplied value is stored as given; this constructor does not check it for null.
            Ajuste = ajuste;
            // Without pushing the new instance into the converter, it would keep working on the
            // throwaway Adjust made by the chained constructor while Ajuste pointed elsewhere.
            if (_converter != null)
                _converter.Ajuste = this.Ajuste;
        }

        #endregion Atributos

        #region Propiedades

        /// <summary>
        /// Plain auto-property: assigning it after construction changes only this property, while
        /// the converter keeps the Adjust it was given in a constructor.
        /// </summary>
        public Adjust Ajuste { get; set; }

        #endregion Propiedades

        #region Eventos del conversor

        /// <summary>
        /// Raised when a converter for version 144 or later reports a table data error; subscribers
        /// see the converter as sender, not this object.
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        /// <summary>
        /// Relays the converter's event unchanged, passing on its sender and arguments.
        /// </summary>
        private void _converter_OnEcuTableSetDataError(object sender, EcuTableSetDataErrorEventArgs e)
        {
            // Checks for subscribers first, since raising an event with none attached would throw
            // a NullReferenceException.
            if (OnEcuTableSetDataError != null)
                OnEcuTableSetDataError(sender, e);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Hands the buffer and parameter type straight to the version converter; how the bytes are
        /// applied to the Adjust depends entirely on that converter.
        /// </summary>
        public void SetData(Adjust.RamParameterType ramParameter, ByteArray buffer)
        {
            _converter.SetData(ramParameter, buffer);
        }

        /// <summary>
        /// Asks the version converter to build a buffer for the given parameter type from its
        /// Adjust and returns it unchanged.
        /// </summary>
        public ByteArray GetBuffer(Adjust.RamParameterType ramParameter)
        {
            return _converter.GetBuffer(ramParameter);
        }

        /// <summary>
        /// Returns the converter's lastTable text when its runtime type exposes one, otherwise an
        /// empty string, so callers need not know which converter versions have that property.
        /// </summary>
        public string GetLastTable()
        {
            // Looks the property up by reflection on the converter's runtime type, because the
            // converter field's type does not expose it. The lookup is case-sensitive and only
            // finds a public instance property named exactly lastTable.
            var prop = _converter.GetType().GetProperty("lastTable", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            if (prop != null)
            {
                object value = prop.GetValue(_converter, null);
                // A null value or one of any other type fails this test and falls through to the
                // empty string, as does a converter without the property.
                if (value is string)
                    return (string)value;
            }

            // Empty string is the single fallback for every case where no string value was read.
            return "";
        }

        #endregion Métodos
    }
}
