/*
 * Validates a device's method values in one of three modes. Each call asks the factory for a fresh
 * ValidatorCollection, passing the IDs of the incoming values. The collection then runs full,
 * stand-alone or flow-only validation. Nothing is cached between calls.
 */
using System.Collections.Generic;

using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    public class MethodValidator
    {
        #region メンバ
        private IUCProcessIFBase processIF;
        /// <summary>
        /// Used when null is passed to the constructor; every validation then reports OK.
        /// </summary>
        private IValidatorFactory _validator = new NullValidatorFactory();
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="processIF"></param>
        /// <param name="validator"></param>
        public MethodValidator(IUCProcessIFBase processIF, IValidatorFactory validator)
        {
            this.processIF = processIF;
            if ( validator != null)
            {
                _validator = validator;
            }
        }
        /// <summary>
        /// Validtor集合を取得する。
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <returns></returns>
        private ValidatorCollection GetValidatorCollection(IDeviceSettings deviceSettings, List<IPropertyValueInternal> propertyValueList)
        {
            var symbolStepIDList = new List<string>();
            // IDs are collected in list order, with duplicates kept.
            propertyValueList.ForEach(one => { symbolStepIDList.Add(one.ID); });

            // A new collection is built on every call, so with DefaultValidatorFactory each
            // validation also switches processIF's method settings to the defaults and back.
            return _validator.CreateDDKValidator(deviceSettings, symbolStepIDList, processIF);
        }

        /// <summary>
        /// 通信パラメータが有効かを検証する
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="propertyValueList"></param>
        /// <returns>エラー結果一覧</returns>
        public OverallValidateResult Validate( IDeviceSettings deviceSettings, List<IPropertyValueInternal> propertyValueList)
        {
            var validatorCollection = GetValidatorCollection(deviceSettings, propertyValueList);
            // Every validator runs on all values, timed and untimed.
            var overallValidateResult = validatorCollection.Validate(propertyValueList);
           
            return overallValidateResult;
        }
        /// <summary>
        /// StandAlone用のValidationを実行する。物理時間要素は検証対象から除かれる。
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="propertyValueList"></param>
        /// <returns></returns>
        public OverallValidateResult ValidateStandAlone(IDeviceSettings deviceSettings, List<IPropertyValueInternal> propertyValueList)
        {
            var validatorCollection = GetValidatorCollection(deviceSettings, propertyValueList);
            // Each validator drops timed values before it checks.
            var overallValidateResult = validatorCollection.ValidateStandAlone(propertyValueList);

            return overallValidateResult;
        }
        /// <summary>
        /// リアルタイムフロー装置の 最低流量設定、への値設定を行ったときのValidationタイミング向けの処理
        /// Flow装置以外向けは必要ないので処理しない。
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        public OverallValidateResult ValidateOnlineFlow(IDeviceSettings deviceSettings, List<IPropertyValueInternal> propertyValues)
        {
            var validatorCollection = GetValidatorCollection(deviceSettings, propertyValues);
            // Only validators that report IsFlowDeviceValidator take part; if there are none, the
            // result is OK.
            var overallValidateResult = validatorCollection.ValidateOnlineFlow(propertyValues);

            return overallValidateResult;
        }
    }
}
