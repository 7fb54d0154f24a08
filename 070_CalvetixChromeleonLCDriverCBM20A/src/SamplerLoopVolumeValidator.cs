/*
 * Checks that a sampler's needle loop volume, read once from the device configuration when the
 * validator is built, is large enough for the air-gap, excess-volume and loop-fill values of a
 * method. The constructor turns four base keys into device-specific property IDs and loads the two
 * loop volumes. ValidateValues reads the four values through TryGetValue, stops at the first
 * missing or unreadable one, and then applies one of two capacity formulas chosen by the injection
 * type. Any failure is reported against the ExcessVolume property ID.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    /// <summary>
    /// ループボリュームの計算に使うDeviceDictionaryが参照されているかチェックする Validator
    /// </summary>
    public class SamplerLoopVolumeValidator : IPropertyValidator
    {
        /// <summary>
        /// Base keys, not full IDs: the constructor expands them into per-device IDs, and
        /// TryGetValue finds the expanded ID by substring match on these keys.
        /// </summary>
        private static readonly string _ddkIDAirCapVlaume = "AirGapVolume";            // AirCap用容量
        private static readonly string _ddkIDLoopInjectionType = "LoopInjectionType";  // ループ注入方式
        private static readonly string _ddkIDLoopFillFactor = "LoopFillFactor";        // ループ充填量
        private static readonly string _ddkIDLoopExcessVolume = "ExcessVolume";        // ループ計量液量過多（エンドポート）

        /// <summary>
        /// Keeps the package key so InitializeLoopVolume can create the configuration interface for
        /// this package.
        /// </summary>
        private string _packageKey;

        private IDeviceSettings _deviceSettings;

        // 本validatorで使うDDKID
        private List<string> _ddkIDs;

        // 配管容量[uL]
        private double _needleLoopVlume;

        // バルブ容量[uL]
        private double _loopVolume;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="packageKey"></param>
        /// <param name="deviceSettings"></param>
        public SamplerLoopVolumeValidator(string packageKey, IDeviceSettings deviceSettings)
        {
            _packageKey = packageKey;
            _deviceSettings = deviceSettings;

            // 本validatorで使うDDKID作成
            PropertyIDCreator creator = new PropertyIDCreator(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // The four expanded IDs, in this order, are also what GetTargetPropertyIDs returns to
            // callers.
            _ddkIDs = new List<string>()
            {
                creator.CreateDDKID(_ddkIDAirCapVlaume, false),
                creator.CreateDDKID(_ddkIDLoopInjectionType, false),
                creator.CreateDDKID(_ddkIDLoopFillFactor, false),
                creator.CreateDDKID(_ddkIDLoopExcessVolume, false),
            };

            // Runs last because it reads _packageKey and _deviceSettings, which are assigned
            // above.
            InitializeLoopVolume();
        }

        /// <summary>
        /// 標品時の配管容量値、バルブ容量値の初期化を行う
        /// </summary>
        private void InitializeLoopVolume()
        {
            // ループボリューム取得方法：IUCConfigIFBaseインターフェースから、IUCResources.NeedleLoopVolume、IUCResources.ValveLoopVolumeを参照

            // コンフィグレーションよりループボリュームを算出する
            var configIF = new UCCreator(_packageKey).CreateConfigIF(_deviceSettings.ModuleID) as IUCConfigIFBase;
            // The CBM configuration must be applied before the resources are queried, so the
            // volumes reflect this device's setup.
            configIF.SetConfigSettings(_deviceSettings.CBMConfiguration);
            (configIF as IUCResourcesProvider).GetResourceInterface(UCResourceIdentifier.Config.ToStringExt(), out var resources);
            // Both volumes stay at their default 0 if a lookup does not yield a double value.
            resources.GetResourceProperty("NeedleLoopVolume", out var needleLoopVlume);
            if (!(needleLoopVlume is IUCKeyValueDouble needleLoopVlumeDouble))
            {
                // Returning here also skips the valve volume, so _loopVolume stays 0 as well.
                return;
            }
            else
            {
                _needleLoopVlume = needleLoopVlumeDouble.Value;
            }

            // バルブ容量取得処理をリソース情報から取得
            resources.GetResourceProperty("ValveLoopVolume",out var loopVolume);
            if (!(loopVolume is IUCKeyValueDouble loopVolumeDouble))
            {
                // Only _loopVolume is left at 0 here; the needle volume was already stored.
                return;
            }
            else
            {
                _loopVolume = loopVolumeDouble.Value;
            }
        }

        /// <summary>
        /// バリデータのID
        /// </summary>
        public string ValidatorID => "SamplerLoopVolumeValidator";

        /// <summary>
        /// バリデートに関係するDDKIDを返す
        /// </summary>
        /// <returns></returns>
        public List<string> GetTargetPropertyIDs()
        {
            return _ddkIDs;
        }

        /// <summary>
        /// 値のバリデートを行う
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            #region 項目値取得

            // Values are read in this fixed order, and the first failing Missing or Error result
            // is returned unchanged, so later values are not checked.
            ValidateResult validateResult = this.TryGetValue<int>(targetCollection, _ddkIDLoopInjectionType, out var loopInjectionType);
            if (!validateResult.IsOK())
            {
                return validateResult;
            }

            validateResult = this.TryGetValue<double>(targetCollection, _ddkIDAirCapVlaume, out var airCapVlaume);
            if (!validateResult.IsOK())
            {
                return validateResult;
            }

            validateResult = this.TryGetValue<double>(targetCollection, _ddkIDLoopFillFactor, out var loopFillFactor);
            if (!validateResult.IsOK())
            {
                return validateResult;
            }

            // ExcessVolume is read as an int and widened to double in the comparisons below.
            validateResult = this.TryGetValue<int>(targetCollection, _ddkIDLoopExcessVolume, out var loopExcessVolume);
            if (!validateResult.IsOK())
            {
                return validateResult;
            }

            #endregion

            #region バリデート
            // Type 0 leaves out the valve volume and fill factor. Example: needle 100, air gap 10,
            // excess 20 gives 20 + 10 × 2 = 40, which is not above 100, so it passes.
            if (loopInjectionType == 0)
            {
                // 充填方式が部分の時に配管容量 < AirCap用容量[uL]×2＋ループ計量液量過多（エンドポート）[uL]になるなら参照エラー
                if (_needleLoopVlume < loopExcessVolume + (airCapVlaume * 2.0))
                {
                    // The partial-fill failure is attached to the ExcessVolume property ID.
                    var ddkid = _ddkIDs.First(x => x.Contains(_ddkIDLoopExcessVolume));
                    return new ValidateResult(ddkid, ValidateMessage.Sampler_LoopVolumePartial, isInitial: true);
                }
            }
            else // 充填方式が全体(通常）の時に配管容量 < バルブ容量[uL]×ループ充填量＋ループ計量液量過多（エンドポート）[uL]＋AirCap用容量[uL]×2 になるなら参照エラー
            {
                // Example: valve 50, fill 1.5, excess 20, air gap 10 gives 75 + 20 + 20 = 115.
                // With a needle volume of 100 this fails, and with a needle volume of 120 it
                // passes.
                if (_needleLoopVlume < ((_loopVolume * loopFillFactor) + loopExcessVolume + (airCapVlaume * 2.0)))
                {
                    // Caution!! ループ計量液量過多（エンドポート）にエラーを紐づける
                    var ddkid = _ddkIDs.First(x => x.Contains(_ddkIDLoopExcessVolume));
                    return new ValidateResult(ddkid, ValidateMessage.Sampler_LoopVolumeFull, isInitial: true);
                }
            }
            #endregion

            return ValidateResult.OK();
        }

        /// <summary>
        /// 値を取得する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="targetCollection"></param>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private ValidateResult TryGetValue<T>(List<IPropertyValueInternal> targetCollection, string id, out T value)
        {
            // The out value is set to its default first, so callers see default(T) whenever a
            // non-OK result is returned.
            value = default(T);

            // パラメータのチェック
            var targetID = _ddkIDs.First(x => x.Contains(id));
            // The lookup compares the expanded ID exactly against each property's ID, while the
            // expanded ID itself was chosen by substring match on the base key.
            var targetProperty = targetCollection.FirstOrDefault(x => x.ID == targetID);
            if (targetProperty == null)
            {
                // An absent property is reported as Missing, which is different from Error for a
                // value that is present but cannot be read as T.
                return ValidateResult.Missing(targetID, isInitial: true);
            }
            if (!targetProperty.TryGetValue<T>(out value))
            {
                return ValidateResult.Error(targetID, isInitial: true);
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// スレーブ(StandAlone)用の値のチェックを行う
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // Standalone operation uses the same rules and values as the normal path.
            return this.ValidateValues(targetCollection);
        }

        /// <summary>
        /// Flow制御デバイスのValidatorかどうか
        /// 装置にあるDDKのうちサブカテゴリー"CBM"をもつ（CBMを作る際によみこんだ）DDKはすべてFlowConfiguration扱いになるのでGCと同じ扱いのValidatorになってしまう
        /// DDKの仕様変更時にはこのメソッドでtrueを返すように再定義すること
        /// </summary>
        /// <returns></returns>
        public bool IsFlowDeviceValidator()
        {
            // Returning false means this validator is not classed as a flow-control device
            // validator.
            return false;
        }
    }
}
