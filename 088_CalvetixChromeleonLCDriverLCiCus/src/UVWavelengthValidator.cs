/*
 * Checks a detector's chromatogram-signal wavelengths against a 370 nm threshold and against the
 * channel count held in the "Mode" property. The constructor resolves the Mode property ID and
 * maps each chromatogram signal's wavelength property ID to a display name made of the signal name
 * plus ".Wavelength". GetTargetPropertyIDs hands these IDs to the caller, which passes the
 * matching values into ValidateValues. That method takes the wavelength whose ID contains
 * "Signal1" as the reference. When Mode is above 1, every other wavelength must fall on the same
 * side of 370 nm as the reference. Checking stops at the first failure, which is returned as a
 * ValidateResult naming the offending property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    public class UVWavelengthValidator : IPropertyValidator
    {
        /// <summary>
        /// DDK名称(波长)
        /// </summary>
        private const string WAVELENGTH_DDK_NAME = "Wavelength";
        /// <summary>
        /// DDK名称(CH数目)
        /// </summary>
        private const string NUMBER_OF_CHS_DDK_NAME = "Mode";
        /// <summary>
        /// 信号(第一个信号)ID
        /// </summary>
        private const string FIRST_SIGNAL_ID = "Signal1";
        /// <summary>
        /// 波长(增加的最小值)
        /// </summary>
        private const double WAVELENGTH_EPSILON = 0.001;
        /// <summary>
        /// 波长的阈值(UV/Vis的给定范围为 190 ~ 600)
        /// </summary>
        private const double WAVELENGTH_THRESHOLD = 370;


        /// <summary>
        /// 设备名称
        /// </summary>
        private string _deviceName;
        /// <summary>
        /// 验证器ID
        /// </summary>
        private string _validatorID = string.Empty;
        /// <summary>
        /// 波长(ID，名称)
        /// </summary>
        private Dictionary<string, string> _wavelengthIDNameTable = new Dictionary<string, string>();
        /// <summary>
        /// CH数量内部ID
        /// </summary>
        private string _numberOfCHDDkInternalID = string.Empty;


        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="deviceSettings">设置信息</param>
        /// <param name="validatorID">验证器ID</param>
        public UVWavelengthValidator(IDeviceSettings deviceSettings, string validatorID)
        {
            _validatorID = validatorID;
            _deviceName = deviceSettings.DeviceName;
            ModuleUniqueID moduleUniqueID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // The Mode property ID is the module's unique ID string, built from unit ID and device
            // order, followed by ".Mode"; ValidateValues looks for exactly this ID in the values
            // it receives.
            _numberOfCHDDkInternalID = moduleUniqueID.GetUniqueIDString() + "." + NUMBER_OF_CHS_DDK_NAME;

            foreach (ISignalSettings oneSignal in deviceSettings.SignalSettingsList)
            {
                // Only chromatogram signals get a wavelength entry, and Dictionary.Add throws if
                // two signals yield the same internal ID.
                if (oneSignal.Type == SignalType.Chromatogram)
                {
                    // The ID is created with the time-step flag off, the same flag that
                    // WavelengthExistenceValidator passes through from its isForTimeStep argument.
                    string internalID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, oneSignal.SignalID, WAVELENGTH_DDK_NAME, false);
                    _wavelengthIDNameTable.Add(internalID, oneSignal.Name + "." + WAVELENGTH_DDK_NAME);
                }
            }
        }

        /// <summary>
        /// 验证器ID
        /// </summary>
        public string ValidatorID
        {
            get
            {
                return _validatorID;
            }
        }

        /// <summary>
        /// 获取应获得值有无的属性名列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetTargetPropertyIDs()
        {
            // The Mode ID comes first, followed by every wavelength ID in dictionary key order, so
            // the caller can supply values for all of them in one collection.
            List<string> result = new List<string>() { _numberOfCHDDkInternalID };

            result.AddRange(_wavelengthIDNameTable.Keys);

            return result;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="targetCollection">目标属性集合</param>
        /// <returns></returns>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            //CH数量
            IPropertyValueInternal chCountValue = targetCollection.FirstOrDefault(one => 
                                                 one.ID == _numberOfCHDDkInternalID);

            // Without a readable channel count no wavelength rule can be applied, so a missing or
            // non-integer Mode fails at once.
            if (chCountValue == null)
            {
                return new ValidateResult(NUMBER_OF_CHS_DDK_NAME,
                        ValidateMessage.ValidateMessage_Missing, true);
            }
            int chCount;
            if (chCountValue.TryGetValue<int>(out chCount) == false)
            {
                return new ValidateResult(NUMBER_OF_CHS_DDK_NAME,
                        ValidateMessage.ValidateMessage_Error, true);
            }

            //1个波长
            string firstID = _wavelengthIDNameTable.Keys.FirstOrDefault((one) => one.Contains(FIRST_SIGNAL_ID));
            // The reference wavelength is the first key containing "Signal1"; if no chromatogram
            // signal produced such a key, the check fails with the generic error.
            if (string.IsNullOrEmpty(firstID))
            {
                return new ValidateResult(WAVELENGTH_DDK_NAME,
                        ValidateMessage.ValidateMessage_Error, true);
            }
            IPropertyValueInternal firstWaveLength = targetCollection.FirstOrDefault(one => one.ID == firstID);
            if (firstWaveLength == null)
            {
                return new ValidateResult(_wavelengthIDNameTable[firstID],
                        ValidateMessage.ValidateMessage_Missing, true);
            }

            double firstValue;
            if (firstWaveLength.TryGetValue<double>(out firstValue) == false)
            {
                return new ValidateResult(_wavelengthIDNameTable[firstID],
                        ValidateMessage.ValidateMessage_Error, true);
            }

            // True when the reference is at or below 370 nm, with a 0.001 nm tolerance above it:
            // 370 gives 0 > -0.001, which is true; 370.0005 gives -0.0005, still true; 371 gives
            // -1, which is false.
            bool isFirstLess = -WAVELENGTH_EPSILON < (WAVELENGTH_THRESHOLD - firstValue);

            foreach (string oneID in _wavelengthIDNameTable.Keys.Where((one) => one != firstID))
            {
                IPropertyValueInternal waveLengthValue = targetCollection.FirstOrDefault(one => one.ID == oneID);

                // With one channel or fewer, the first non-reference wavelength the loop reaches
                // decides the outcome: absent means OK, present means an error saying it cannot be
                // used at that Mode; the method returns here in both cases.
                if (chCount <= 1)
                {
                    return waveLengthValue == null ? ValidateResult.OK() : new ValidateResult(_wavelengthIDNameTable[oneID],
                                                                                string.Format(ValidateMessage.ValidateMessage_NoUseParameter, "{0}",_deviceName + "." + NUMBER_OF_CHS_DDK_NAME),
                                                                                true);
                }
                else
                {
                    // With more than one channel, every non-reference wavelength reached must be
                    // present, so waveLengthValue is non-null from here on.
                    if (waveLengthValue == null && 1 < chCount)
                    {
                        return new ValidateResult(_wavelengthIDNameTable[oneID],
                                                ValidateMessage.ValidateMessage_Missing, true);
                    }
                }
                double oneWaveLengthValue;
                if (waveLengthValue.TryGetValue<double>(out oneWaveLengthValue) == false)
                {
                    return new ValidateResult(_wavelengthIDNameTable[oneID],
                                            ValidateMessage.ValidateMessage_Error, true);
                }

                bool isOneWaveLengthLess = -WAVELENGTH_EPSILON < (WAVELENGTH_THRESHOLD - oneWaveLengthValue);

                // Example: a reference of 254 nm lies on the lower side, so this signal at 400 nm
                // fails with the lower-than-370 message.
                if (isFirstLess && !isOneWaveLengthLess)
                {
                    return new ValidateResult(_wavelengthIDNameTable[oneID],
                                                ValidateMessage.ValidateMessage_UV_WavelengthLessThan, true);
                }

                // Example: a reference of 450 nm lies on the upper side, so this signal at 300 nm
                // fails with the higher-than-370 message.
                if (!isFirstLess && isOneWaveLengthLess)
                {
                    return new ValidateResult(_wavelengthIDNameTable[oneID],
                                            ValidateMessage.ValidateMessage_UV_WavelengthmoreThan, true);
                }
            }

            // Reached when every other wavelength sits on the reference's side of 370 nm, or when
            // there is no other wavelength ID at all.
            return ValidateResult.OK();
        }

        /// <summary>
        /// 对ListView的属性值列表进行验证.
        /// </summary>
        /// <param name="targetCollection">属性值列表</param>
        /// <returns>验证结果</returns>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // Stand-alone validation applies the identical rules.
            return ValidateValues(targetCollection);
        }

        /// <summary>
        /// 标明是否为流动装置(Pump/RSD)验证器.
        /// </summary>
        /// <returns>如果是以流动装置为对象的验证器是true,反之为false</returns>
        /// <remarks>对于同一验证器，无法同时满足true和false.</remarks>
        public bool IsFlowDeviceValidator()
        {
            return false;
        }
    }
}
