/*
 * Enforces that per-signal wavelength properties exist only for channels within the detector's
 * channel count, which is read from the "Mode" property. The constructor crosses every
 * chromatogram signal with each DDK name the caller supplies, building internal property IDs in
 * time-step or plain form and mapping each to a display name made of the signal name plus the DDK
 * name. ValidateValues reads Mode, then for each ID compares the number after "Signal" in its path
 * with Mode. A signal within the count must have a value unless the validator is for time steps,
 * and a signal beyond the count must not have one. The first violation is returned, and
 * stand-alone validation is skipped for time-step validators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;
using System.Globalization;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    /// <summary>
    /// 波长存在性验证.
    /// </summary>
    public class WavelengthExistenceValidator : IPropertyValidator
    {
        /// <summary>
        /// DDK名称(CH数目)
        /// </summary>
        private const string NUMBER_OF_CHS_DDK_NAME = "Mode";
        /// <summary>
        /// 信号(第一个信号)ID
        /// </summary>
        private const string FIRST_SIGNAL_ID = "Signal1";

        /// <summary>
        /// 是否事件程序设置
        /// </summary>
        private bool _isForTimeStep;
        /// <summary>
        /// 设备名称
        /// </summary>
        private string _deviceName;
        /// <summary>
        /// 波长名称列表
        /// </summary>
        private List<string> _waveLengthNames = new List<string>();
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
        /// 波长存在性验证
        /// </summary>
        /// <param name="deviceSettings">信息</param> 
        /// <param name="validatorID">验证器ID)</param> 
        /// <param name="isForTimeStep">是否事件程序设置</param> 
        /// <param name="ddkNames">DDK名前</param> 
        public WavelengthExistenceValidator(IDeviceSettings deviceSettings, string validatorID, bool isForTimeStep, List<string> ddkNames)
        {
            _validatorID = validatorID;
            _deviceName = deviceSettings.DeviceName;
            // The DDK names are copied into the validator's own list, so later changes to the
            // caller's list do not alter the IDs built below.
            _waveLengthNames.AddRange(ddkNames);
            ModuleUniqueID moduleUniqueID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            _numberOfCHDDkInternalID = moduleUniqueID.GetUniqueIDString() + "." + NUMBER_OF_CHS_DDK_NAME;
            _isForTimeStep = isForTimeStep;
            foreach (ISignalSettings oneSignal in deviceSettings.SignalSettingsList)
            {
                if (oneSignal.Type == SignalType.Chromatogram)
                {
                    foreach (string oneWaveLengthName in _waveLengthNames)
                    {
                        // One ID is built per chromatogram signal and DDK name, so two signals and
                        // two names give four entries; the isForTimeStep flag selects which ID
                        // form is built.
                        string internalID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, oneSignal.SignalID, oneWaveLengthName, _isForTimeStep);
                        _wavelengthIDNameTable.Add(internalID, oneSignal.Name + "." + oneWaveLengthName);
                    }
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
            List<string> result = new List<string>() { _numberOfCHDDkInternalID };

            result.AddRange(_wavelengthIDNameTable.Keys);

            return result;
        }

        /// <summary>
        /// 是否为CH数目之内的信号ID
        /// </summary>
        /// <param name="ddkInternalValueID">属性ID</param> 
        /// <param name="numberOfChsValue">CH数目</param> 
        /// <returns>true：CH数目之内的信号ID</returns>
        private bool IsValidSignalID(string ddkInternalValueID, int numberOfChsValue)
        {
            string unitID;
            string ddkPathID;
            string ddkID;
            // Splits the internal ID back into unit, DDK path and DDK name; the path is expected
            // to look like "Signal3".
            PropertyIDCreator.CreatePropertyName(ddkInternalValueID, out unitID, out ddkPathID, out ddkID);
            int ifCount;
            // The text after "Signal" is parsed as the signal number: "Signal3" yields 3, and with
            // Mode 2 the result is 3 <= 2, which is false; a non-numeric suffix also returns
            // false.
            if (int.TryParse(ddkPathID.Substring("Signal".Length), NumberStyles.Any, CultureInfo.InvariantCulture, out ifCount) == false)
            {
                return false;
            }
            return ifCount <= numberOfChsValue;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="targetCollection">目标属性集合</param> 
        /// <returns>验证结果</returns>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            //CH数量
            IPropertyValueInternal chCountValue = targetCollection.FirstOrDefault(one =>
                                                    one.ID == _numberOfCHDDkInternalID);

            // Both checks depend on the channel count, so a missing or non-integer Mode stops
            // validation immediately.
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

            foreach (string oneID in _wavelengthIDNameTable.Keys)
            {
                IPropertyValueInternal waveLengthValue = targetCollection.FirstOrDefault(one => one.ID == oneID);

                // A missing value is an error only for a signal within the channel count, and only
                // when the validator is not checking time steps.
                if ((waveLengthValue == null && IsValidSignalID(oneID, chCount) && !_isForTimeStep))
                {
                    return new ValidateResult(_wavelengthIDNameTable[oneID],
                        ValidateMessage.ValidateMessage_Missing, true);
                }

                // A value that is present for a signal beyond the channel count, or whose path
                // number cannot be parsed, is rejected.
                if ((waveLengthValue != null && !IsValidSignalID(oneID, chCount)))
                {
                    // For time steps the message is prefixed with the value's time through the
                    // time-format resource, identifying which step holds the value.
                    string timeFormat = _isForTimeStep ? string.Format(ValidateMessage.ValidateMessage_TimeFormat, waveLengthValue.Time) :
                                                         string.Empty;
                    return new ValidateResult(_wavelengthIDNameTable[oneID],
                                                timeFormat + " " + string.Format(ValidateMessage.ValidateMessage_NoUseParameter, "{0}", _deviceName + "." + NUMBER_OF_CHS_DDK_NAME),
                                                true);
                }
            }
            // OK when every ID passed both checks, including the case where there are no
            // chromatogram signals.
            return ValidateResult.OK();
        }

        /// <summary>
        /// 对ListView的属性值列表进行验证.
        /// </summary>
        /// <param name="targetCollection">属性值列表</param>
        /// <returns>验证结果</returns>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // Time-step validators return OK in stand-alone mode without checking anything, while
            // other validators run the full check.
            if (!_isForTimeStep)
            {
                return ValidateValues(targetCollection);
            }

            return ValidateResult.OK();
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
