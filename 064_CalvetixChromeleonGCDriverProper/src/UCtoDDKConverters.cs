/*
 * Applies each registered UC converter to a list of UC values and collects the resulting DDK
 * property values. It also collects the IDs that were missing and the IDs whose conversion failed.
 * For each converter, GetTarget gathers every value whose ID matches one of its target IDs, and
 * the converter runs on that subset. A failed conversion marks its found IDs as failed and
 * contributes no values. Converters run in list order and their outputs are concatenated.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    /// <summary>
    ///  IUCConverterの集合体から値コンバータ
    /// </summary>
    /// <remarks>
    ///  変換対象のインスタンスでIDを委譲しているのと、値を直接参照していることに注意する
    /// </remarks>
    public class UCtoDDKConverters
    {
        private List<IUCConverter> _converterCollection = new List<IUCConverter>();

        public UCtoDDKConverters(List<IUCConverter> converterCollection)
        {
            // Copies the list, so later changes by the caller do not affect this instance.
            _converterCollection.AddRange(converterCollection);
        }

        /// <summary>
        ///   UCVlaueのリストを、ddkのオブジェクトに変換
        /// </summary>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        public UCtoDDKOverallResult Convert(List<IUCValueInternal> propertyValues)
        {
            List<UCValueId> failedIDs = new List<UCValueId>();
            List<UCValueId> notFoundIDs = new List<UCValueId>();
            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();
            foreach (IUCConverter oneConverter in _converterCollection)
            {
                List<UCValueId> oneTargetIDs = oneConverter.GetTargetPropertyIDs();
                List<UCValueId> oneResultNotFoundIDs;

                List<IUCValueInternal> targets = GetTarget(propertyValues, oneTargetIDs, out oneResultNotFoundIDs);
                
                // GetTarget records the target IDs that have no matching value.
                oneResultNotFoundIDs.ForEach(one=>notFoundIDs.Add(one));
                
                UCConvertResult oneResult = oneConverter.ConvertValues(targets);
                if (!oneResult.IsOK())
                {
                    // Only found IDs are marked failed, so an ID is not counted as both missing
                    // and failed for the same converter.
                    foreach (UCValueId oneID in oneTargetIDs)
                    {
                        if (!oneResultNotFoundIDs.Exists(one => one.AreSame(oneID)))
                        {
                            failedIDs.Add(oneID);
                        }
                    }
                    continue;
                }

                List<IPropertyValueInternal> converted = 
                    oneResult.GetConverted().FindAll(one => !(one == null));

                result.AddRange(converted);
            }
            return new UCtoDDKOverallResult(notFoundIDs, failedIDs, result);
        }

        private List<IUCValueInternal> GetTarget(List<IUCValueInternal> propertyValues,List<UCValueId> targetIDCollection, out List<UCValueId> notFoundIDCollection)
        {
            notFoundIDCollection = new List<UCValueId>();
            List<IUCValueInternal> result = new List<IUCValueInternal>();

            foreach (UCValueId oneID in targetIDCollection)
            {
                // Every value with the ID is taken, duplicates included; when none is found, the
                // ID is recorded as missing.
                List<IUCValueInternal> copyCollection=propertyValues.FindAll(one=>one.ID.AreSame(oneID));

                if (copyCollection.Count == 0)
                {
                    notFoundIDCollection.Add(oneID);
                }
                copyCollection.ForEach(one => result.Add(one));

            }
            return result;
        }
    }
}
