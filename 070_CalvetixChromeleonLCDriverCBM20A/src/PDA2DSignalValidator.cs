/*
 * Validates a PDA detector's wavelength settings for one signal or analog output against a lower
 * limit of 190 and an upper limit chosen by model. Each constructor fills a map from internal
 * property names to full property IDs, and the names present in that map decide which checks run.
 * ValidateValuesStandAlone falls back to a single wavelength-and-bandwidth check when the
 * chromatogram type or range names are unmapped. Otherwise it reads the chromatogram type: max
 * plot checks the range plus bandwidth margins, and average checks only the range. ValidateValues
 * skips every check when an AcqOff ID is mapped but absent from the collection.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    public class PDA2DSignalValidator : IPropertyValidator
    {
        #region Constructor

        /// <summary>
        /// Maps all five wavelength-related names, plus AcqOff, to IDs scoped to the signal, and
        /// always reads the chromatogram type regardless of model.
        /// </summary>
        public PDA2DSignalValidator(
            IDeviceSettings deviceSettings,
            ISignalSettings signalSettings,
            string validatorID,
            EnumPDAType type)
        {
            _idCreator = new PropertyIDCreator(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            _validatorID = validatorID;

            _signalName = signalSettings.Name;
            _isSupportChromatogramType = true;
            _targetDDKInternalIDs = (new string[]{
                CHROMATOGRAM_TYPE, 
                WAVE_LENGTH, 
                MIN_WAVE_LENGTH, 
                MAX_WAVE_LENGTH, 
                BAND_WIDTH}).ToDictionary(x => x, x => _idCreator.CreateDDKIDWithSignal(signalSettings.SignalID, x, false));
            // AcqOff is created with the flag set to true, unlike the other five names.
            _targetDDKInternalIDs.Add(ACQ_OFF, _idCreator.CreateDDKIDWithSignal(signalSettings.SignalID, ACQ_OFF, true));

            _maxWavelength = GetMaxWavelength(type);
        }

        /// <summary>
        /// In the analog output variant, each ID is the output name plus "." plus the property
        /// name. No AcqOff is mapped, so ValidateValues never skips. _signalName is left null, so
        /// result keys begin with the "." separator.
        /// </summary>
        public PDA2DSignalValidator(ModuleUniqueID deviceUID, string analogOutputName, string validatorID, EnumPDAType type)
        {
            _idCreator = new PropertyIDCreator(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder());
            _maxWavelength = GetMaxWavelength(type);
            // On SPDM20A the chromatogram type is not read, and the signal is then treated as
            // absorbance.
            _isSupportChromatogramType = IsSupportAnalogChromatogramType(type);

            _validatorID = validatorID;
            _targetDDKInternalIDs = (new string[]{
                CHROMATOGRAM_TYPE, 
                WAVE_LENGTH, 
                MIN_WAVE_LENGTH, 
                MAX_WAVE_LENGTH, 
                BAND_WIDTH}).ToDictionary(x => x, x => _idCreator.CreateDDKID(analogOutputName + "." +  x, false));
        }

        /// <summary>
        /// SPDM20A allows up to 800. SPDM30A and any other type use 700.
        /// </summary>
        private static double GetMaxWavelength(EnumPDAType type)
        {
            double wavelengthHighest = WAVELENGTH_HIGHEST_BELRARO;
            switch (type)
            {
                case EnumPDAType.SPDM30A:
                    wavelengthHighest = WAVELENGTH_HIGHEST_BELRARO;
                    break;

                case EnumPDAType.SPDM20A:
                    wavelengthHighest = WAVELENGTH_HIGHEST_M20A;
                    break;

                default:
                    wavelengthHighest = WAVELENGTH_HIGHEST_BELRARO;
                    break;
            }

            return wavelengthHighest;
        }

        /// <summary>
        /// CBM queryでChromatogramTypeが応答の中にあるかを確認し、Chromatogramtpeに値が入っているかを確認するコマンドが対応しているか判定
        /// </summary>
        /// <remarks>
        /// Chromeleon6ドライバーのモジュールフォルダ(...\ChromeleonLCDriver.CBM20A\CBM20A_Files)配下のxmlファイルを参照し、以下のように判定した
        /// SPD-BELRARO_signal_genuine.xml、SPD-BELRARO_signal_FD.xml：対応
        /// SPD-M20A_signal_genuine.xml、SPD-M20A_signal_FD.xml：非対応
        /// </remarks>
        /// <returns>対応：true、非対応：false</returns>
        private static bool IsSupportAnalogChromatogramType(EnumPDAType type)
        {
            bool isSupportAnalogChromatogramType = true;

            switch (type)
            {
                case EnumPDAType.SPDM30A:
                    isSupportAnalogChromatogramType = true;
                    break;

                case EnumPDAType.SPDM20A:
                    isSupportAnalogChromatogramType = false;
                    break;

                default:
                    isSupportAnalogChromatogramType = true;
                    break;
            }

            return isSupportAnalogChromatogramType;
        }

        /// <summary>
        /// Used by CreateReference. Without isReference it also maps the chromatogram type and
        /// range names, and with checkAcqOff it adds the AcqOff ID. _isSupportChromatogramType is
        /// not set here, so it stays false.
        /// </summary>
        private PDA2DSignalValidator(
            ModuleUniqueID deviceUID,
            ISignalSettings signalSettings,
            string validatorID,
            bool isReference,
            bool checkAcqOff, EnumPDAType type)
        {
            _idCreator = new PropertyIDCreator(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder());
            _validatorID = validatorID;
            _signalName = signalSettings.Name;
            _maxWavelength = GetMaxWavelength(type);

            _targetDDKInternalIDs = new Dictionary<string, string>();

            // A reference map lacks the chromatogram type and range names, which sends
            // ValidateValuesStandAlone down the wavelength-and-bandwidth path.
            if (!isReference)
            {
                List<string> ddkIDs = new List<string>();
                ddkIDs.Add(PDA2DSignalValidator.CHROMATOGRAM_TYPE);
                ddkIDs.Add(PDA2DSignalValidator.MIN_WAVE_LENGTH);
                ddkIDs.Add(PDA2DSignalValidator.MAX_WAVE_LENGTH);

                foreach (var one in ddkIDs)
                {
                    _targetDDKInternalIDs.Add(one, _idCreator.CreateDDKIDWithSignal(signalSettings.SignalID, one, false));
                }
            }

            // Wavelength and Bandwidth are mapped by every constructor, so GetValue lookups for
            // them always find a key.
            List<string> validatorIDs = new List<string>();
            validatorIDs.Add(PDA2DSignalValidator.WAVE_LENGTH);
            validatorIDs.Add(PDA2DSignalValidator.BAND_WIDTH);

            foreach (var one in validatorIDs)
            {
                _targetDDKInternalIDs.Add(one, _idCreator.CreateDDKIDWithSignal(signalSettings.SignalID, one, false));
            }

            if (checkAcqOff)
            {
                _targetDDKInternalIDs.Add(
                    PDA2DSignalValidator.ACQ_OFF, _idCreator.CreateDDKIDWithSignal(signalSettings.SignalID, ACQ_OFF, true));
            }
        }

        /// <summary>
        /// PDAのリファレンス波長のバリデータを生成します
        /// </summary>
        public static PDA2DSignalValidator CreateReference(
            ModuleUniqueID deviceUID,
            ISignalSettings signalSettings,
            string validatorID,
            EnumPDAType type)
        {
            // Reference validators always map AcqOff, so they pass without checks whenever the
            // collection carries no AcqOff entry.
            return new PDA2DSignalValidator(deviceUID, signalSettings, validatorID, true, true, type);
        }

        #endregion

        #region Public Methods

        public string ValidatorID { get { return _validatorID; } }

        public List<string> GetTargetPropertyIDs()
        {
            // Returns only the IDs mapped by the constructor that was used, between three and six
            // of them.
            return _targetDDKInternalIDs.Values.ToList();
        }

        /// <summary>
        /// If AcqOff is mapped but no entry with its ID is present, OK is returned without any
        /// wavelength check. For example, a reference validator given a collection without AcqOff
        /// passes. The analog variant maps no AcqOff and always validates.
        /// </summary>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            //Reference WaveのON/OFFは見る必要ない
            //常にステップ実行する時点で対象信号はReset状態だから
            if (_targetDDKInternalIDs.ContainsKey(ACQ_OFF) &&
                !targetCollection.Exists(one =>
                {
                    return one.ID == _targetDDKInternalIDs[ACQ_OFF];
                }))
            {
                return ValidateResult.OK();
            }

            return ValidateValuesStandAlone(targetCollection);

        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            //アナログ出力の場合はCHROMATOGRAM_TYPE、MIN_WAVE_LENGTH、MAX_WAVE_LENGTHは設定値なしになる模様
            if (!_targetDDKInternalIDs.ContainsKey(CHROMATOGRAM_TYPE)
                || !_targetDDKInternalIDs.ContainsKey(MIN_WAVE_LENGTH)
                || !_targetDDKInternalIDs.ContainsKey(MAX_WAVE_LENGTH))
            {
                // With any of the three names unmapped, as for a reference validator, only
                // Wavelength and Bandwidth are checked.
                return ValidateWavelengthAndBandWidth(targetCollection);
            }

            // The default is absorbance, so a model that can't report the type still gets the
            // single-wavelength check.
            int chromatogramType = TYPE_ABSORBANCE;//クロマトグラムタイプ

            //クロマトグラムタイプが使用可能かを確認し、使用可能かつ無効であれば、エラーメッセージを返却する
            if (_isSupportChromatogramType) {
                var chromatogramTypeValue = targetCollection.FirstOrDefault(one =>
                {
                    return one.ID == _targetDDKInternalIDs[CHROMATOGRAM_TYPE];
                });
                if (chromatogramTypeValue == null)
                {
                    // Missing and Error results here are keyed by signal name plus property name,
                    // with the flag set to true.
                    return ValidateResult.Missing(_signalName + "." + CHROMATOGRAM_TYPE, true);
                }

                if (!chromatogramTypeValue.TryGetValue(out chromatogramType))//クロマトグラムタイプ
                {
                    return ValidateResult.Error(_signalName + "." + CHROMATOGRAM_TYPE, true);
                }
            }

            // Absorbance uses one wavelength, so the min and max values are never read.
            if (chromatogramType == TYPE_ABSORBANCE)
            {//A

                return ValidateWavelengthAndBandWidth(targetCollection);
            }

            double minWaveLength;
            // Min and max are read for every non-absorbance type. They must therefore be present
            // even for a type code other than 1 or 2.
            ValidateResult validateResult = GetValue<double>(targetCollection, MIN_WAVE_LENGTH, out minWaveLength);
            //MIN_WAVE_LENGTH
            if (!validateResult.IsOK())
            {
                return validateResult;
            }

            double maxWaveLength;
            validateResult = GetValue<double>(targetCollection, MAX_WAVE_LENGTH, out maxWaveLength);
            //MAX_WAVE_LENGTH
            if (!validateResult.IsOK())
            {
                return validateResult;
            }

            if (chromatogramType == TYPE_MAX_PLOT)
            {//M

                double bandWidth;
                validateResult = GetValue<double>(targetCollection, BAND_WIDTH, out bandWidth);
                //BAND_WIDTH
                if (!validateResult.IsOK())
                {
                    return validateResult;
                }

                // The range is checked before the bandwidth margins, so an out-of-order pair
                // reports RangeError before any margin error.
                validateResult = ValidateWavelengthRange(minWaveLength, maxWaveLength);
                if (!validateResult.IsOK())
                {
                    return validateResult;
                }

                validateResult = ValidateWithBandWidth(MIN_WAVE_LENGTH, minWaveLength, bandWidth);
                if (!validateResult.IsOK())
                {
                    return validateResult;
                }

                validateResult = ValidateWithBandWidth(MAX_WAVE_LENGTH, maxWaveLength, bandWidth);
                if (!validateResult.IsOK())
                {
                    return validateResult;
                }

                return ValidateResult.OK();
            }
            else if (chromatogramType == TYPE_AVERAGE)
            {//Ave

                // Average checks only the range; bandwidth is not read.
                return ValidateWavelengthRange(minWaveLength, maxWaveLength);
            }
            // Type codes other than 0, 1 and 2 pass once min and max are readable.
            return ValidateResult.OK();
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }
        #endregion

        #region Private Methods

        private ValidateResult ValidateWavelengthAndBandWidth(List<IPropertyValueInternal> targetCollection)
        {
            //A
            double wavelength;//波長
            // Wavelength is read before Bandwidth, so if both are missing only Wavelength is
            // reported.
            ValidateResult validateResult = GetValue<double>(targetCollection, WAVE_LENGTH, out wavelength);
            if (!validateResult.IsOK())
            {
                return validateResult;
            }

            double bandWidth;//バンド幅
            validateResult = GetValue<double>(targetCollection, BAND_WIDTH, out bandWidth);
            if (!validateResult.IsOK())
            {
                return validateResult;
            }


            validateResult = ValidateWithBandWidth(WAVE_LENGTH, wavelength, bandWidth);
            if (!validateResult.IsOK())
            {
                return validateResult;
            }
            return ValidateResult.OK();
        }

        /// <summary>
        /// Indexes the map by ddkName, so an unmapped name throws KeyNotFoundException. Each caller
        /// asks only for names its path guarantees are mapped. The out value is default(T) when the
        /// entry is missing.
        /// </summary>
        private ValidateResult GetValue<T>(List<IPropertyValueInternal> targetCollection, string ddkName, out T bandWidthValue)
        {
            var ddkBandWidthValue = targetCollection.FirstOrDefault(one =>
            {
                return one.ID == _targetDDKInternalIDs[ddkName];
            });
            if (ddkBandWidthValue == null)
            {
                bandWidthValue = default(T);
                return ValidateResult.Missing(_signalName + "." + ddkName, true);
            }

            if (!ddkBandWidthValue.TryGetValue(out bandWidthValue))
            {
                return ValidateResult.Error(_signalName + "." + ddkName, true);
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// Each bound must lie between 190 and _maxWavelength within 1e-10, checked min first,
        /// lower limit before upper, and order last. With a limit of 700, min 185 fails MinLimit,
        /// and min 250 with max 240 passes the limits but fails RangeError on MaxWavelength.
        /// </summary>
        private ValidateResult ValidateWavelengthRange(double minWavelengthValue, double maxWavelengthValue)
        {
            if (WAVELENGTH_EPSILON < WAVELENGTH_LOWEST - minWavelengthValue)
            {
                return new ValidateResult(
                    _signalName + "." + MIN_WAVE_LENGTH, ValidateMessage.PDA_WavelengthMinLimit, true);
            }

            if (WAVELENGTH_EPSILON < minWavelengthValue - _maxWavelength)
            {
                // The literal "{0}" keeps a slot for a later format step, while the model's upper
                // limit fills the second slot.
                string message = string.Format(
                    ValidateMessage.PDA_WavelengthMaxLimit, "{0}", _maxWavelength);

                return new ValidateResult(
                    _signalName + "." + MIN_WAVE_LENGTH, message, true);
            }

            if (WAVELENGTH_EPSILON < WAVELENGTH_LOWEST - maxWavelengthValue)
            {
                return new ValidateResult(
                    _signalName + "." + MAX_WAVE_LENGTH, ValidateMessage.PDA_WavelengthMinLimit, true);
            }

            if (WAVELENGTH_EPSILON < maxWavelengthValue - _maxWavelength)
            {
                string message = string.Format(
                    ValidateMessage.PDA_WavelengthMaxLimit, "{0}", _maxWavelength);

                return new ValidateResult(
                    _signalName + "." + MAX_WAVE_LENGTH, message, true);
            }

            if (maxWavelengthValue < minWavelengthValue)
            {
                return new ValidateResult(
                    _signalName + "." + MAX_WAVE_LENGTH, ValidateMessage.RangeError, true);
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// The band edges are value minus and plus half the bandwidth. Wavelength 195 with
        /// bandwidth 12 gives 189 and fails MinLimit. 254 with bandwidth 4 gives 252 to 256 and
        /// passes. Under a 700 limit, 698 with bandwidth 8 reaches 702 and fails MaxLimit.
        /// </summary>
        private ValidateResult ValidateWithBandWidth(string ddkName, double value, double bandWidth)
        {
            if (WAVELENGTH_EPSILON < WAVELENGTH_LOWEST - (value - bandWidth / 2))
            {
                return new ValidateResult(_signalName + "." + ddkName, ValidateMessage.PDA_WavelengthMinLimit, true);
            }

            if (WAVELENGTH_EPSILON < (value + bandWidth / 2) - _maxWavelength)
            {
                string message = string.Format(
                    ValidateMessage.PDA_WavelengthMaxLimit, "{0}", _maxWavelength);
                return new ValidateResult(_signalName + "." + ddkName, message, true);
            }
            return ValidateResult.OK();
        }
        #endregion

        #region Private Fileds
        static readonly string CHROMATOGRAM_TYPE = "ChromatogramType";//クロマトグラムタイプ
        static readonly string WAVE_LENGTH = "Wavelength";//分析波長
        static readonly string MIN_WAVE_LENGTH = "MinWavelength";//分析波長
        static readonly string MAX_WAVE_LENGTH = "MaxWavelength";//分析波長
        static readonly string BAND_WIDTH = "Bandwidth";//バンド幅
        static readonly string ACQ_OFF = "AcqOff";

        /// <summary>
        /// This tolerance lets values that equal a limit apart from floating-point rounding pass.
        /// </summary>
        static readonly double WAVELENGTH_EPSILON = 0.0000000001;
        static readonly double WAVELENGTH_LOWEST = 190.0;
        static readonly double WAVELENGTH_HIGHEST_M20A = 800.0;
        static readonly double WAVELENGTH_HIGHEST_BELRARO = 700.0;

        readonly string _validatorID;

        readonly double _maxWavelength;

        readonly bool _isSupportChromatogramType;

        //波長範囲のDDKID数は2つに限定はしない：Analogなど
        readonly Dictionary<string, string> _targetDDKInternalIDs;

        /// <summary>
        /// Prefix for the keys of failing results; only the signal-based and reference constructors
        /// set it.
        /// </summary>
        readonly string _signalName;

        readonly PropertyIDCreator _idCreator;

        #region クロマトグラムタイプ
        /// <summary>
        /// Codes read from the ChromatogramType property; any other code skips the range checks.
        /// </summary>
        static readonly int TYPE_ABSORBANCE = 0;//アブソーバンス
        static readonly int TYPE_MAX_PLOT = 1;//Max plot
        static readonly int TYPE_AVERAGE = 2;//Average
        #endregion

        #endregion
    }
}
