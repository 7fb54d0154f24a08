/*
 * Runs a fixed set of converters over one list of property values and merges their outcomes. For
 * each converter, GetTarget gathers the values whose IDs the converter asks for, and the IDs with
 * no match are recorded as not found. The gathered values are then passed to ConvertValues.
 * Successful results are appended in converter order, and a failed converter contributes no
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class ConverterCollection
    {
        private List<IPropertyConverter> _converterCollection = new List<IPropertyConverter>();

        public ConverterCollection(List<IPropertyConverter> converterCollection)
        {
            // Copies the given list, so later changes to the caller's list don't alter the
            // converters used.
            converterCollection.ForEach(one => { _converterCollection.Add(one); });
        }

        public OverallConvertResult Convert(List<IPropertyValue> propertyValues)
        {
            var totalNotFound = new List<string>();
            var notFoundIDs = new List<string>();

            var convertedValues = new List<IPropertyValue>();

            foreach (var converter in _converterCollection)
            {
                var targetIDCollection = converter.GetTargetPropertyIDs();

                List<string> notFoundIDCollection;
                var target = GetTarget(propertyValues, targetIDCollection, out notFoundIDCollection);
                // Missing IDs are recorded even when the converter then succeeds on the values
                // that were found.
                notFoundIDCollection.ForEach(one => { notFoundIDs.Add(one); });

                var result = converter.ConvertValues(target);
                if (!result.IsOK())
                {
                    foreach (var targetID in targetIDCollection)
                    {
                        if (!notFoundIDCollection.Contains(targetID))
                        {
                            totalNotFound.Add(targetID);
                        }
                    }
                    continue;
                }

                var converted = result.GetConverted();
                converted.ForEach(one => { convertedValues.Add(one); });
            }

            // The found targets of failed converters are the failed IDs.
            return new OverallConvertResult(notFoundIDs, totalNotFound, convertedValues);
        }

        /// <summary>
        /// Gathers matches per requested ID, in the order of the IDs, and keeps every value
        /// carrying a requested ID, so duplicates all reach the converter. For example, IDs [A, C]
        /// against values [A, B, A] give [A, A] with C reported as not found.
        /// </summary>
        private List<IPropertyValue> GetTarget(List<IPropertyValue> propertyValues, List<string> targetIDCollection,out List<string> notFoundIDCollection)
        {
            notFoundIDCollection = new List<string>();
            var result = new List<IPropertyValue>();
            foreach (var oneID in targetIDCollection)
            {
                var oneResult = propertyValues.FindAll(one => { return one.ID == oneID; });
                if (oneResult == null || oneResult.Count == 0)
                {
                    notFoundIDCollection.Add(oneID);
                    continue;
                }

                oneResult.ForEach(one => { result.Add(one); });
            }

            return result;
        }

    }
}
