/*
 * Validates a device's property values by asking the factory for a fresh ValidatorCollection on
 * every call and running one of its three checks. The IDs of all given values are passed to the
 * factory as symbol-step IDs. A null factory is replaced by NullValidatorFactory, whose empty
 * collection reports no errors.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    public class MethodValidator
    {
        private IUCProcessIFBase processIF;
        private IConverterFactory _converterFactory;
        private IPropertyValueInternalToXML _propertyValueToXML;
        /// <summary>
        /// Starts as the null factory, so a null constructor argument leaves validation with no
        /// validators.
        /// </summary>
        private IValidatorFactory _validator = new NullValidatorFactory();

        public MethodValidator(IUCProcessIFBase processIF, IValidatorFactory validator, IConverterFactory converterFactory, IPropertyValueInternalToXML propertyValueToXML)
        {
            this.processIF = processIF;
            if (validator != null)
            {
                _validator = validator;
            }
            _converterFactory = converterFactory;
            _propertyValueToXML = propertyValueToXML;
        }

        private ValidatorCollection GetValidatorCollection(IDeviceSettings deviceSettings, List<IPropertyValueInternal> propertyValueList)
        {
            List<string> symbolStepIDList = new List<string>();
            // Collects the ID of every value in order, including repeats, for the factory's
            // idsForSymbolStep argument.
            propertyValueList.ForEach(delegate(IPropertyValueInternal one) { symbolStepIDList.Add(one.ID); });
            return _validator.CreateDDKValidator(deviceSettings, symbolStepIDList, processIF);
        }

        public OverallValidateResult Validate(IDeviceSettings deviceSettings, List<IPropertyValueInternal> propertyValueList)
        {
            return GetValidatorCollection(deviceSettings, propertyValueList).Validate(propertyValueList);
        }

        public OverallValidateResult ValidateStandAlone(IDeviceSettings deviceSettings, List<IPropertyValueInternal> propertyValueList)
        {
            return GetValidatorCollection(deviceSettings, propertyValueList).ValidateStandAlone(propertyValueList);
        }

        /// <summary>
        /// Only validators whose IsFlowDeviceValidator returns true take part.
        /// </summary>
        public OverallValidateResult ValidateOnlineFlow(IDeviceSettings deviceSettings, List<IPropertyValueInternal> propertyValues)
        {
            return GetValidatorCollection(deviceSettings, propertyValues).ValidateOnlineFlow(propertyValues);
        }
    }
}
