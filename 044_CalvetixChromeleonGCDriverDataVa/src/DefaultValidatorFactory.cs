/*
 * Builds one ChangeIDValidator for each DDK-to-UC converter of a device, after removing the
 * property IDs configured to be skipped for its unit. To get the IDs produced under initial
 * settings, it switches the process interface's method settings to the defaults, does all lookups,
 * then restores the saved settings in a finally block. When the process interface lacks the method
 * or resource interfaces it needs, it returns the empty collection from NullValidatorFactory.
 */
using System.Collections.Generic;

using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// ValidatorFactoryのデフォルト実装
    /// 1階層のChageID値だけのValidationを生成する
    /// すなわち、MultiPlexの各Stepの値チェックや、閾値の入力値範囲チェックなどはここでは行わない。
    /// </summary>
    public class DefaultValidatorFactory : IValidatorFactory
    {
        /// <summary>
        /// Validator生成の機械的な箇所の処理を行うFactoryインスタンス
        /// </summary>
        private MapConverterFactory _mapConverterFactory;
        /// <summary>
        /// Validator生成の固有の箇所の処理を行うFactoryインスタンス
        /// </summary>
        private IIDResolverKeyValue _idResolverKeyValue;

        /// <summary>
        /// Maps a unit ID to the property names excluded from validation; filled only by the
        /// constructor.
        /// </summary>
        private Dictionary<string, List<string>> _skipDefaultValidators = new Dictionary<string, List<string>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="idResolverKeyValue">固有処理をやるIDResolver</param>
        /// <param name="mapConverterFactory">機械的な共通処理をやるコンバータ</param>
        /// <param name="skipDefaultValidators">Validationの対象外とするUnitIDごとのプロパティ</param>
        public DefaultValidatorFactory( IIDResolverKeyValue idResolverKeyValue, MapConverterFactory mapConverterFactory, Dictionary<string, List<string>> skipDefaultValidators)
        {
            _idResolverKeyValue = idResolverKeyValue;
            _mapConverterFactory = mapConverterFactory;

            // Set"CELL.HEATER CONTROL.@BIND", "ACTIVE/INACTIVE"はValidationの対象外（BIND突合の設定をしない。CELL.Temperatureで突合しているため。
            // Set"DET.RANGE"はSignal1とSignal2で重複し、2-Way統合装置の場合、エラーとなるため。
            foreach(var skipValidator in skipDefaultValidators)
            {
                // Entries are copied into a new dictionary, but each list is the caller's own
                // instance, so later edits to those lists still show up here.
                _skipDefaultValidators.Add(skipValidator.Key, skipValidator.Value);
            }
        }

        /// <summary>
        /// Validator作成処理
        /// </summary>
        /// <param name="deviceSettings">対象となる装置の設定情報</param>
        /// <param name="idsForSymbolStep"></param>
        /// <param name="processIF"></param>
        /// <returns></returns>
        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            // Unit ID and device order of the device being built; used to create converters and to
            // format DDK IDs.
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            //このUnitID, Orderは、作成中の装置を示しているので、ここでわかる

            // ① UCKeyIDのリストを作成
            var nullValidatorFactory = new NullValidatorFactory();
            IUCProcessIFMethod processMethod = processIF as IUCProcessIFMethod;
            if( processMethod == null)
            {
                // Returned before the method settings are changed, so there is nothing to restore.
                return nullValidatorFactory.CreateDDKValidator(deviceSettings, idsForSymbolStep, processIF);
            }
            string convertedMethodSettings;
            // Saves the current settings so that the finally block can write them back.
            processMethod.GetMethodSettings(out convertedMethodSettings);
           
            // 一時的に、デフォルトのMethodを設定して、統合装置で初期値で作られる名前空間を取得する
            string buckMethodSettings;
            processMethod.GetDefaultMethodSettings(out buckMethodSettings);
            // From here on the process interface holds the default settings. Every return below,
            // and any exception, passes through the finally block.
            processMethod.SetMethodSettings(buckMethodSettings);

            try
            {
                var provider = processIF as IUCResourcesProvider;
                if (provider == null)
                {
                    return nullValidatorFactory.CreateDDKValidator(deviceSettings, idsForSymbolStep, processIF);
                }

                // ② UC IDからMapConverterを作成
                IUCResources resources;
                provider.GetResourceInterface("method", out resources);
                var resourceDescription = resources as IUCResourceDescriptions;
                if (resourceDescription == null)
                {
                    return nullValidatorFactory.CreateDDKValidator(deviceSettings, idsForSymbolStep, processIF);
                }

                var ucKeyValueIds = _idResolverKeyValue.CreatePropertyValueIDs(deviceSettings, processIF);
                var mapToDDK = _mapConverterFactory.CreateUCtoDDKIDConverters(deviceUID, ucKeyValueIds);
                var ddkNames = new List<string>();
                // DDK IDs for this device order, in converter order; the skip step below removes
                // entries from this list.
                mapToDDK.ForEach(one => { ddkNames.Add(one.GetDDKID(deviceUID.GetDeviceOrder())); });

                // MapConverterからIPropertyConverterインターフェースリストを作成
                // MapConverterのインスタンスは、UnitID、Orderが確定しているので、
                // ModuleListの情報はいらない。だが、ITimeConverter設定上必要。
                if (_skipDefaultValidators.ContainsKey(deviceUID.GetUnitID()))
                {
                    // Each skipped name is turned into a full DDK ID using the device's unit and
                    // order. Remove drops only the first match, so an ID listed twice would keep
                    // one copy.
                    foreach(var skipValidator in _skipDefaultValidators[deviceUID.GetUnitID()])
                    {
                        var deviceDDKID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, skipValidator);
                        if (ddkNames.Contains(deviceDDKID))
                        {
                            ddkNames.Remove(deviceDDKID);
                        }
                    }
                }
                // Converters are built only for the remaining DDK IDs, so skipped properties get
                // no validator.
                var propertyConverterCollection = _mapConverterFactory.CreateDDKtoUCConverters(deviceSettings,
                                                                    ddkNames,
                                                                    resourceDescription);

                // IPropertyConverterコンバータ情報を元に、ValidatorCollectionを作成する。
                var validatorCollection = new List<IPropertyValidator>();
                foreach (var propConverter in propertyConverterCollection)
                {
                    // A converter that is not a ChangeIDConverter casts to null, and the validator
                    // then builds its own placeholder converter from the ID.
                    var validator = new ChangeIDValidator(propConverter.ConverterID,
                                            propConverter as ChangeIDConverter, deviceSettings);
                    // Runs while the default settings are still applied. Its bool result is not
                    // checked, so the validator is added even if its UC format was not found.
                    validator.InitialiezeUsingUCInfo(processIF);
                    validatorCollection.Add(validator);
                }

                var ret = new ValidatorCollection(validatorCollection);
                return ret;
            }
            finally
            {
                // 暫定的に設定したDefaultMethodSettingsを、もとに戻す。
                processMethod.SetMethodSettings(convertedMethodSettings);
            }
        }
    }
}
