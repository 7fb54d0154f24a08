/*
 * Runs an ordered list of property converters over a set of internal property values and merges
 * what they produce into one OverallConvertResult. The constructor copies the given converters
 * into a private list, and that list's order is the order in which conversions run. For each
 * converter, ConvertUCtoDDK asks for its target IDs and uses GetTarget to pull the matching values
 * and collect IDs absent from the input. It then either keeps the converter's non-null outputs or,
 * when the converter reports failure, adds the target IDs that were found to convertOKIDs.
 * ConvertDDKtoUC runs the same pass with an empty related-value list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// 各変換を行うクラス
    /// </summary>
    public class ConverterCollection
    {
        /// <summary>
        /// 変換を行うクラスのコレクション
        /// </summary>
        private List<IPropertyConverter> _converterCollection = new List<IPropertyConverter>();

        /// <summary>
        /// 変換クラスのコレクションのユーザインターフェイス
        /// </summary>
        /// <param name="converterCollection"></param>
        public ConverterCollection(
            List<IPropertyConverter> converterCollection)
        {
            // Elements are copied one by one, so adding to or removing from the caller's list
            // afterwards does not change which converters run.
            converterCollection.ForEach(one => _converterCollection.Add(one));
        }
        /// <summary>
        /// 装置内部型からUC型への変換を行う
        /// </summary>
        /// <param name="propertyValues"></param>
        /// <param name="relatedValues"></param>
        /// <returns></returns>
        public OverallConvertResult ConvertUCtoDDK(
            List<IPropertyValueInternal> propertyValues,
            List<IPropertyValueInternal> relatedValues)
        {
            List<string> convertOKIDs = new List<string>();
            List<string> notFoundIDs = new List<string>();
            List<IPropertyValueInternal> convertedValues = new List<IPropertyValueInternal>();
            foreach (var converter in _converterCollection)
            {//変換処理を回していく
                List<string> targetIDs = converter.GetTargetPropertyIDs();
                List<string> notFounds;
                // Every input value whose ID matches is returned, grouped in target-ID order, so
                // duplicate IDs in the input all reach the converter.
                List<IPropertyValueInternal> targets = GetTarget(propertyValues, targetIDs, out notFounds);
                // Missing IDs accumulate across converters, so an ID that two converters both
                // target and that is absent appears twice.
                notFounds.ForEach(one => notFoundIDs.Add(one));
                var result = converter.ConvertValues(targets, relatedValues);
                // On failure the converter's output is discarded, and only the target IDs that
                // were actually present in the input are recorded.
                if (!result.IsOK())
                {
                    foreach (var targetID in targetIDs)
                    {
                        if (!notFounds.Contains(targetID))
                        {
                            convertOKIDs.Add(targetID);
                        }
                    }
                    continue;
                }
                var converted = result.GetConverted();
                // Null entries in a successful result are dropped instead of being passed on.
                converted.FindAll(one => one != null)
                    .ForEach(one => convertedValues.Add(one));
            }

            return new OverallConvertResult(notFoundIDs, convertOKIDs, convertedValues);
        }
        /// <summary>
        /// 今回のの引数がUC型からDDK型となっている、既存コードとの互換性のため残している
        /// </summary>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        public OverallConvertResult ConvertDDKtoUC(
            List<IPropertyValueInternal> propertyValues)
        {
            // An empty list is passed instead of null, so converters can enumerate the related
            // values without a null check.
            return ConvertUCtoDDK(propertyValues, new List<IPropertyValueInternal>());
        }

        /// <summary>
        /// 引数のIDコレクションをもとに引数のPropertyValueのコレクションから抽出
        /// </summary>
        /// <param name="propertyValues"></param>
        /// <param name="targetIDCollection"></param>
        /// <param name="notFoundIDCollection"></param>
        /// <returns></returns>
        private List<IPropertyValueInternal> GetTarget(
            List<IPropertyValueInternal> propertyValues,
            List<string> targetIDCollection,
            out List<string> notFoundIDCollection)
        {
            notFoundIDCollection = new List<string>();
            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();
            foreach (var oneID in targetIDCollection)
            {
                // FindAll returns an empty list rather than null, so an ID missing from the input
                // is detected by an empty result and added to notFoundIDCollection.
                List<IPropertyValueInternal> one = propertyValues.FindAll(one2 => one2.ID == oneID);
                // Example: for target IDs ["A","B"] and an input holding two "A" values, the
                // result is [A, A] and "B" is reported as not found.
                if (one.Count == 0)
                {
                    notFoundIDCollection.Add(oneID);
                }
                if (one != null)
                {
                    one.ForEach(one2 => result.Add(one2));
                }
            }

            return result;
        }
    }
}
