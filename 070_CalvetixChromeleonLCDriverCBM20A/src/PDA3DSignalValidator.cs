/*
 * Checks that one signal's minimum wavelength is not above its maximum wavelength, but only when
 * an AcqOff entry for that signal is in the collection. The constructor maps the three property
 * names to IDs built from the device's unit, device order and the signal's ID, and
 * GetTargetPropertyIDs exposes those IDs. ValidateValues checks whether AcqOff is present and then
 * hands off to ValidateValuesStandAlone. That method reads each bound through GetValue, returns
 * the first Missing or Error result it meets, and only then compares the two bounds.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    #region using

    using Calvetix.ChromeleonLCDriver.AbstructInstrument;
    using Calvetix.ChromeleonLCDriver.DataConverter;
    using Calvetix.ChromeleonLCDriver.DataValidator;
    using System.Collections.Generic;
    using System.Linq;
    using CustomValidateMessage = CustomValidators.Resources.ValidateMessage;
    #endregion using

    /// <summary>
    /// 3Dチャンネルのバリデータ
    /// </summary>
    public class PDA3DSignalValidator : IPropertyValidator
    {
        /// <summary>
        /// These names are keys into _targetDDKInternalIDs and also the suffix of every result
        /// target, as in "&lt;signal name&gt;.MaxWavelength".
        /// </summary>
        private static readonly string MIN_WAVE_LENGTH = "MinWavelength";
        private static readonly string MAX_WAVE_LENGTH = "MaxWavelength";
        private static readonly string ACQ_OFF = "AcqOff";

        private string _validatorID = string.Empty;

        /// <summary>
        /// The map goes from property name to built ID. The constructor fills it and nothing
        /// changes it afterwards; the three keys differ, so the Add calls cannot clash.
        /// </summary>
        private Dictionary<string, string> _targetDDKInternalIDs = new Dictionary<string, string>();

        private string _signalName = string.Empty;

        /// <summary>
        /// 3Dチャンネルのバリデータ
        /// </summary>
        /// <param name="deviceUID">デバイスの固有ID</param>
        /// <param name="signalSettings">シグナル設定</param>
        /// <param name="validatorID">バリデータID</param>
        public PDA3DSignalValidator(ModuleUniqueID deviceUID, ISignalSettings signalSettings, string validatorID)
        {
            _validatorID = validatorID;
            // The signal name is the prefix of every result target this validator produces.
            _signalName = signalSettings.Name;
            List<string> targets = new List<string>();

            targets.Add(MIN_WAVE_LENGTH);
            targets.Add(MAX_WAVE_LENGTH);
            foreach (string x in targets)
            {
                // The wavelength bounds are built with isTimeStep false and AcqOff with isTimeStep
                // true, so they resolve to different kinds of property IDs even for the same
                // signal.
                _targetDDKInternalIDs.Add(x, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(),
                    signalSettings.SignalID, x, isTimeStep: false));
            }

            _targetDDKInternalIDs.Add(ACQ_OFF, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(),
                signalSettings.SignalID, ACQ_OFF, isTimeStep: true));
        }

        /// <summary>
        /// バリデータID
        /// </summary>
        public string ValidatorID => _validatorID;

        /// <summary>
        /// keyコレクション取得
        /// </summary>
        /// <returns>DDKKeyのList</returns>
        public List<string> GetTargetPropertyIDs()
        {
            // Builds a new list on each call, so a caller who edits it does not change the
            // dictionary.
            return _targetDDKInternalIDs.Values.ToList();
        }

        /// <summary>
        /// 検証
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // AcqOffが設定されていない場合は未検証で正常を返します。
            if (_targetDDKInternalIDs.ContainsKey(ACQ_OFF) && !targetCollection.Exists(one => one.ID == _targetDDKInternalIDs[ACQ_OFF]))
                return ValidateResult.OK();

            // Reached only when an entry with the AcqOff ID is present. The AcqOff value itself is
            // never read; its presence alone turns on the wavelength check.
            return ValidateValuesStandAlone(targetCollection);
        }

        /// <summary>
        /// 検証
        /// </summary>
        /// <remarks>
        /// セットされているプロパティのみを検証します。
        /// </remarks>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // 最短を取得するのは失敗したら処理終了。
            double min;
            // The type argument is inferred as double from the out variable. A bound that is
            // absent gives Missing, and one that cannot be read as double gives Error.
            var resultMin = this.GetValue(targetCollection, MIN_WAVE_LENGTH, out min);
            if (!resultMin.IsOK())
                return resultMin;

            // 最長を取得するのは失敗したら処理終了。
            double max;
            // Once both bounds are read, equal bounds pass. For example, min 400 and max 190 fail
            // with RangeError, and the target is "<signal name>.MaxWavelength".
            var resultMax = this.GetValue(targetCollection, MAX_WAVE_LENGTH, out max);
            if (!resultMax.IsOK())
                return resultMax;

            // 範囲指定 min <= max
            if (max < min)
                return new ValidateResult(_signalName + "." + MAX_WAVE_LENGTH, CustomValidateMessage.RangeError, true);
            else
                return ValidateResult.OK();
        }

        /// <summary>
        /// 流量デバイス用のバリデータかを判定する。
        /// </summary>
        /// <returns>常にfalse</returns>
        public bool IsFlowDeviceValidator()
        {
            // This validator is never treated as a flow-device validator.
            return false;
        }

        /// <summary>
        /// キーに対応する値が正常な値かを判定する。
        /// </summary>
        /// <typeparam name="T">対象の型</typeparam>
        /// <param name="targetCollection">対象となるプロパティを記した集合</param>
        /// <param name="ddkName">取得対象のプロパティのDDKキー</param>
        /// <param name="valuePrimitive">out：値</param>
        /// <returns>検証結果</returns>
        private ValidateResult GetValue<T>(List<IPropertyValueInternal> targetCollection, string ddkName, out T valuePrimitive)
        {
            // Looks the entry up by its built ID, and the first match wins. ddkName must be one of
            // the three keys, or the dictionary indexer throws.
            var value = targetCollection.FirstOrDefault(one => one.ID == _targetDDKInternalIDs[ddkName]);
            if (value == null)
            {
                // The out parameter must be assigned before the method returns, so it gets the
                // type's default.
                valuePrimitive = default(T);
                return ValidateResult.Missing(_signalName + "." + ddkName, true);
            }

            // Conversion is left to the entry's own TryGetValue. Failure gives Error with the same
            // "<signal name>.<property>" target.
            if (!value.TryGetValue(out valuePrimitive))
                return ValidateResult.Error(_signalName + "." + ddkName, true);

            return ValidateResult.OK();
        }
    }
}
