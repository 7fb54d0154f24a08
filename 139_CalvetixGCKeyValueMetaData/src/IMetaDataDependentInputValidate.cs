/*
 * Dependent validator that can also check a display-form value against related values, beside the
 * internal-value Validate and IsEnabled it inherits.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDependentInputValidate : IMetaDataDependentValidate
    {
        /// <summary>
        /// 表示値でのバリデーション
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <param name="displayValue"></param>
        /// <returns></returns>
        IValidationResult ValidateDisplayValue( List<IValueAbstruct> candidateRelatedValues, IValueAbstruct displayValue );
    }
}
