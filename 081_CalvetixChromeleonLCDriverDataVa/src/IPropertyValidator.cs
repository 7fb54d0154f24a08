/*
 * Contract for one validator: the DDK property IDs it reads, normal and stand-alone checks on the
 * values picked for it, and whether it takes part in online-flow checks.
 */
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    /// <summary>
    /// Create メソッドの返却値になるクラス群
    /// </summary>
    public interface IPropertyValidator
    {
        string ValidatorID { get; }
        List<string> GetTargetPropertyIDs();
        ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection);
        ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection);
        bool IsFlowDeviceValidator();
    }
}
