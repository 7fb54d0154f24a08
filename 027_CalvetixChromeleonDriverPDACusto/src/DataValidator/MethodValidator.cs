using System.Collections.Generic;

using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonDriver.DataValidator
{
    /// <summary>
    /// Validates a device's DDK values: validators are rebuilt from the factory on every call,
    /// for the IDs of the values given.
    /// </summary>
    public class MethodValidator
    {
        private IUCProcessIFBase _processIF;
        private IValidatorFactory _validatorFactory;

        public MethodValidator(IUCProcessIFBase processIF, IValidatorFactory validatorFactory)
        {
            _processIF = processIF;
            _validatorFactory = validatorFactory;
        }

        /// <summary>
        /// 値が有効かを検証する. Without a factory no validator runs and the result is OK.
        /// </summary>
        public OverallValidateResult Validate(ModuleUniqueID deviceUID, List<IPropertyValue> propertyValueList)
        {
            if (_validatorFactory == null)
            {
                return new OverallValidateResult();
            }
            var ids = propertyValueList.ConvertAll(one => one.ID);
            return _validatorFactory.CreateDDKValidator(deviceUID, ids, _processIF).Validate(propertyValueList);
        }
    }
}
