/*
 * Builds failing validation results with localized messages: one for a value of the wrong type,
 * and one that lists every allowed display value. For three values A, B and C, the list reads A,
 * delimiter, B, delimiter, C, and it is inserted into the possible-value message format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class ValidationResultFactory
    {
        public ValidationResult CreateInvalidTypeResult()
        {
            return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
        }

        public ValidationResult CreateEnumRangeOverResult(List<INamedString> namedValues)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < namedValues.Count(); i++)
            {
                sb.Append(namedValues[i].GetDisplayValue());
                // No delimiter is added after the last item, and an empty list gives an empty
                // string.
                if (i < namedValues.Count() - 1)
                {
                    sb.Append(GenericDataResource.Range_PossibleValue_Delimiter);
                }
            }
            string errorMessage = string.Format(GenericDataResource.Range_PossibleValue, sb.ToString());
            return new ValidationResult(false, errorMessage);
        }
    }
}
