/*
 * Runs a fixed list of property converters over a flat list of property values and merges their
 * outcomes into one OverallConvertResult. For each converter, GetTarget picks the input values
 * whose ID matches one of the converter's target IDs. The converter turns those values into output
 * values, and IDs that could not be found or converted are gathered in separate lists. The same
 * loop serves both directions; ConvertDDKtoUC differs only in passing no related values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class ConverterCollection
    {
        /// <summary>
        /// The constructor copies the given converters into this list, so later changes to the
        /// caller's list do not change which converters run; they run in list order.
        /// </summary>
        private List<IPropertyConverter> _converterCollection = new List<IPropertyConverter>();

        public ConverterCollection(List<IPropertyConverter> converterCollection)
        {
            converterCollection.ForEach(one => _converterCollection.Add(one));
        }


        //source:UC target:DDK
        public OverallConvertResult ConvertUCtoDDK(List<IPropertyValueInternal> propertyValues, List<IPropertyValueInternal> relatedValues)
        {
            var failedIDCollection = new List<string>();
            var notFoundIDs = new List<string>();
            var convertedValues = new List<IPropertyValueInternal>();

            foreach (var converter in _converterCollection)
            {
                var targetIDs = converter.GetTargetPropertyIDs();

                List<string> notFoundIDCollection;
                // A converter still runs when some of its targets are missing; it receives only
                // the values that were found.
                var targetValues = GetTarget(propertyValues, targetIDs, out notFoundIDCollection);

                notFoundIDCollection.ForEach(one => notFoundIDs.Add(one));

                var result = converter.ConvertValues(targetValues, relatedValues);

                if (result.IsOK() == false)
                {
                    // Example: with targets A and B where only B is missing, B has already gone to
                    // notFoundIDs, so a failure adds only A to the failed list. One converter
                    // never puts the same ID in both lists.
                    foreach (var id in targetIDs)
                    {
                        if (notFoundIDCollection.Contains(id) == false)
                        {
                            failedIDCollection.Add(id);
                        }
                    }
                    continue;
                }

                // Null outputs are dropped, so the merged converted list holds no nulls.
                var nonNullConverted = result.GetConverted().FindAll((one) => (one != null));
                nonNullConverted.ForEach(one => convertedValues.Add(one));
            }

            return new OverallConvertResult(notFoundIDs, failedIDCollection, convertedValues);
        }

        public OverallConvertResult ConvertDDKtoUC(List<IPropertyValueInternal> propertyValues)
        {
            return this.ConvertUCtoDDK(propertyValues, new List<IPropertyValueInternal>());
        }


        private List<IPropertyValueInternal> GetTarget(List<IPropertyValueInternal> propertyValues, List<string> targetIDCollection,out List<string> notFoundIDCollection)
        {
            notFoundIDCollection = new List<string>();
            var result = new List<IPropertyValueInternal>();
            foreach (var oneID in targetIDCollection)
            {
                // Every value with a matching ID is taken, so duplicates in propertyValues all
                // reach the converter; an ID counts as not found only when nothing matches it.
                var matched = propertyValues.FindAll(one => one.ID == oneID);
                if (matched.Count == 0)
                {
                    notFoundIDCollection.Add(oneID);
                }
                matched.ForEach(one => result.Add(one));
            }
            return result;
        }
    }
}
