/*
 * Runs every registered property converter over one batch of DDK property values and gathers the
 * outcome into a single DDKtoUCOverallResult. For each converter, GetTarget picks the values whose
 * IDs match that converter's target IDs. The converter then turns them into UC values, and its
 * failure or success is recorded per ID. Alongside, the batch is screened for unfilled values that
 * no converter takes, so the caller can see which inputs were left over.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    /// <summary>
    ///   IPropertyConverterの集約であるクラス。
    /// </summary>
    /// <remarks>
    ///   ConvertPropertyValueで渡される値群は、プロパティの集合体であるが、
    /// 変換対象の変換元が渡されていなければnullを返す。
    ///    対象がnullは、サポート対象外の値であるか、IPropertyConverterであれば、すでに
    /// 変換されたときである。
    /// </remarks>
    public class DDKtoUCConverters
    {
        /// <summary>
        /// Own copy of the converters, filled once in the constructor; they run in this list's
        /// order.
        /// </summary>
        private List<IPropertyConverter> _converterCollection = new List<IPropertyConverter>();

        public DDKtoUCConverters(List<IPropertyConverter> converterCollection)
        {
            // Copies the entries one by one, so later changes to the caller's list do not reach
            // this instance.
            converterCollection.ForEach(one => _converterCollection.Add(one));
        }

        /// <summary>
        /// 値コンバータ群を渡すので、それを使って変換を行う。
        /// </summary>
        /// <remarks>値コンバータが対象とするPropertyValueは、SetMethodからくる値と、Chromeleonから来る値を考慮して
        /// 以下のように設定されている
        /// (1)Editorのときは、すべてのプロパティを渡し、値を組み立てて１つのUCValueに変換します
        /// (2)エンジンのときは、すべてのプロパティを渡し、足りない値はデフォルト値で埋めて、１つのUCValueに変換します。
        ///
        ///変換対象は、isFilledを実装して、ValueIDで変換を作ります。
        /// </remarks>
        /// <param name="propertyValues"></param>
        /// <param name="isEditor"></param>
        /// <returns></returns>
        public DDKtoUCOverallResult ConvertDDKtoUC(List<IPropertyValueInternal> propertyValues, bool isEditor)
        {
            List<PropertyValueId> failedIDs = new List<PropertyValueId>();
            List<PropertyValueId> notFoundIDs = new List<PropertyValueId>();
            List<IPropertyValueInternal> noUsedNotFilled = new List<IPropertyValueInternal>();
            foreach (IPropertyValueInternal oneValue in propertyValues)
            {
                // A value counts as a leftover candidate only if it is not
                // IPropertyValueInternalFilled and its ID is none of the acquisition on/off,
                // inject, sharable or shutdown IDs. Values with those special IDs are never
                // reported as unused.
                if ((!(oneValue is IPropertyValueInternalFilled)) && (!oneValue.ID.IsDDKAcqOn())
                    && (!oneValue.ID.IsDDKAcqOff()) && (!oneValue.ID.IsDDKInject()) && (!oneValue.ID.IsDDKSharable())
                    && (!oneValue.ID.IsShutdown()))
                {
                    noUsedNotFilled.Add(oneValue);
                }
            }
            List<IUCValueInternal> result = new List<IUCValueInternal>();
            foreach (IPropertyConverter oneConverter in _converterCollection)
            {
                List<PropertyValueId> oneTargetIDs = oneConverter.GetTargetPropertyIDs();
                List<PropertyValueId> oneResultNotFoundIDs;

                List<IPropertyValueInternal> targets = GetTarget(propertyValues, oneTargetIDs, out oneResultNotFoundIDs);
                oneResultNotFoundIDs.ForEach(one => notFoundIDs.Add(one));
                // Any value picked by a converter is struck from the leftovers whatever that
                // converter's outcome, so what remains at the end is unfilled values that no
                // converter targeted.
                targets.ForEach(oneValue => noUsedNotFilled.RemoveAll(one=>one.ID.AreSame(oneValue.ID)));

                PropertyConvertResult oneResult = oneConverter.ConvertValues(targets,isEditor);
                if (!oneResult.IsOK())
                {
                    // On failure every target ID of this converter is marked failed except those
                    // already reported as not found, so an ID lands in at most one of the two
                    // lists per converter. The converter's partial output is not added to the
                    // result.
                    foreach (PropertyValueId oneID in oneTargetIDs)
                    {
                        if (!oneResultNotFoundIDs.Exists(one => one.AreSame(oneID)))
                        {
                            failedIDs.Add(oneID);
                        }
                    }
                    continue;
                }

                List<IUCValueInternal> converted =
                    oneResult.GetConverted().FindAll(one => !(one == null));

                result.AddRange(converted);
            }
            return new DDKtoUCOverallResult(notFoundIDs, failedIDs, result, noUsedNotFilled);
        }

        private List<IPropertyValueInternal> GetTarget(List<IPropertyValueInternal> propertyValues, List<PropertyValueId> targetIDCollection, out List<PropertyValueId> notFoundIDCollection)
        {
            notFoundIDCollection = new List<PropertyValueId>();
            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();

            foreach (PropertyValueId oneID in targetIDCollection)
            {
                // All values sharing the ID are taken, so repeated entries of one ID reach the
                // converter together. An ID with no match is reported as not found and contributes
                // nothing.
                List<IPropertyValueInternal> copyCollection = propertyValues.FindAll(one => one.ID.AreSame(oneID));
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
