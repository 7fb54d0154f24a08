/*
 * Produces method settings XML from internal property values. GetMethodXML loads the default
 * method into the process interface, writes the values into the key values of its "method"
 * resource, pushes them with SetResourceProperties, logs every non-OK result and returns the
 * settings the interface then reports. CreateKeyValues resolves each ID's first segment. A plain
 * key value is updated in place; for a two-segment ID the named entry of a collection is updated,
 * and the collection is kept once in the output list so that several entries accumulate on it.
 * UpdateKeyValue converts the value's primitive into the key value's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// 内部表現からXMLに変換する実装クラスのDefault実装クラス
    /// </summary>
    public class DefaultPropertyValueInternalToXML : IPropertyValueInternalToXML
    {
        /// <summary>
        /// Resource上で固定のResourceID
        /// </summary>
        private readonly string RESOURCE_ID = "method";

        /// <summary>
        /// 内部表現のデータからXMLデータを変換する
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="processIF"></param>
        /// <param name="propertyValues"></param>
        /// <param name="logger"></param>
        /// <returns></returns>
        public string GetMethodXML(IDeviceSettings deviceSettings, IUCProcessIFMethod processIF, 
            List<IPropertyValueInternal> propertyValues, DriverLogger logger)
        {
            String defaultMethod;
            // Defaults are loaded first, so every property not supplied keeps its default value;
            // the interface keeps these settings after the call.
            processIF.GetDefaultMethodSettings(out defaultMethod);
            processIF.SetMethodSettings(defaultMethod);
            IUCResourcesProvider rp = processIF as IUCResourcesProvider;
            if (rp == null)
            {//WAなど
                // The empty-string returns happen after the defaults were already set on the
                // interface.
                return string.Empty;
            }
            IUCResources resources;
            rp.GetResourceInterface(RESOURCE_ID, out resources);
            if (resources == null)
            {
                return string.Empty;
            }
            List<IUCKeyValue> keyValues = CreateKeyValues(resources, propertyValues);
            IUCResourceResult[] results;
            resources.SetResourceProperties(keyValues.ToArray(), false, out results);
            for (int iResult = 0; iResult < results.Length; iResult++)
            {
                // Each result is matched to keyValues by index. Non-OK results are only logged,
                // and the method XML is still returned.
                if (results[iResult].ResourceResult == EResourceResult.OK)
                {
                    continue;
                }

                //エラーログはここで出力することにする
                string idInErrorLog = (keyValues[iResult] != null) ? keyValues[iResult].ID : "None Value";
                logger.LogMessageWithoutAudit(EAuditLevel.Warning,
                    idInErrorLog + "- ResourceResultError result: " + results[iResult].ResourceResult
                    + "message: " + results[iResult].ResultString);
                // Unavailable is logged a second time at Error level, pointing the user to the
                // program file commands.
                if (results[iResult].ResourceResult == EResourceResult.Unavailable)
                {
                    logger.LogMessageWithoutAudit(EAuditLevel.Error,
                        string.Format("{0} - Failed to set on instrument. Please check the Commands in Program File.", idInErrorLog));
                }
            }
            string methodString;
            // The settings are read after SetResourceProperties, so they include the values that
            // were applied.
            processIF.GetMethodSettings(out methodString);

            return methodString;
        }

        /// <summary>
        /// 内部表現からPropertyValueを作る処理
        /// 存在しない物はInjectionだけど、Keyのほうとのバランスを考えて入れている
        /// </summary>
        /// <param name="resources"></param>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        public List<IUCKeyValue> CreateKeyValues(IUCResources resources, List<IPropertyValueInternal> propertyValues)
        {
            List<IUCKeyValue> keyValues = new List<IUCKeyValue>();
            foreach (var one in propertyValues)
            {
                // Example: an ID converted to "Pump.Flow" splits into ["Pump","Flow"], and "Pump"
                // is looked up below.
                var idArray = PropertyIDCreator.CreateKeyValueID(one.ID).Split('.');
                if (Enumerable.Count<string>(idArray) <= 0
                    && 2 < Enumerable.Count<string>(idArray))
                {//あり得ないので落とす
                    continue;
                }
                IUCKeyValue mainKeyValue;
                // A first segment that the resource does not report as OK is skipped silently.
                IUCResourceResult resourceResult = resources.GetResourceProperty(idArray[0], out mainKeyValue);
                if (resourceResult.ResourceResult != EResourceResult.OK)
                {//対象外にできないため落とす
                    continue;
                }
                //単一の登録の場合は楽が、KeyValueCollectionだと、sub要素にまた、階層がある可能性があるのでそのケアを行っている
                if (UpdateKeyValue(mainKeyValue, one))
                {
                    // Plain key values are added directly. A collection makes UpdateKeyValue
                    // return false, which sends the flow to the collection path.
                    keyValues.Add(mainKeyValue);
                    continue;
                }
                IUCKeyValueCollection collectionValue = mainKeyValue as IUCKeyValueCollection;
                // Only exactly two segments on a collection are handled; a path such as
                // "Pump.Gradient.A" is skipped.
                if (Enumerable.Count<string>(idArray) <= 1
                    || 2 < Enumerable.Count<string>(idArray)
                    || collectionValue == null)
                {
                    continue;
                }
                // A collection is added only once by ID, so later values for the same collection
                // reuse that entry.
                if (!keyValues.Exists(one1 => one1.ID == collectionValue.ID))
                {//KeyValuesに、リストに登録
                    keyValues.Add(collectionValue);
                }
                //リストに登録されているものを（こちらにEntries分のデータがはいる）前提で更新する
                collectionValue = keyValues.FirstOrDefault(one1 => one1.ID == collectionValue.ID) as IUCKeyValueCollection;
                // The entry is looked up on the collection stored in the list, so updates for
                // sibling entries land on the same object.
                string nextIDElement = idArray[1];
                IUCKeyValue nextKeyValue 
                    = collectionValue.Entries.FirstOrDefault(one1 => one1.ID == nextIDElement);
                // The result is ignored. A missing entry gives null, UpdateKeyValue returns false,
                // and the collection stays in the list unchanged for that value.
                UpdateKeyValue(nextKeyValue, one);
            }

            return keyValues;
        }

        /// <summary>
        /// 内部表現のPropertyValueから、Resourceの中にあるKeyValueを更新する
        /// </summary>
        /// <param name="keyValue"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public bool UpdateKeyValue(IUCKeyValue keyValue, IPropertyValueInternal propertyValue)
        {
            // A null primitive means there is no usable value, and nothing is written.
            PropertyValueToPrimitiveValue variousTypeValue = new PropertyValueToPrimitiveValue();
            var value = variousTypeValue.GetPrimitiveValue(propertyValue);
            if (value == null)
            {
                return false;
            }
            // The conversion runs before the assignment, so a failed conversion such as "abc" to
            // double is caught and leaves the key value unchanged.
            try
            {
                IUCKeyValueDouble keyValueDouble = keyValue as IUCKeyValueDouble;
                if (keyValueDouble != null)
                {
                    keyValueDouble.Value = Convert.ToDouble(value);
                    return true;
                }
                IUCKeyValueInt keyValueInt = keyValue as IUCKeyValueInt;
                if (keyValueInt != null)
                {
                    // Convert.ToInt32 rounds half to even, so a value of 2.5 is stored as 2 and
                    // 3.5 as 4.
                    keyValueInt.Value = Convert.ToInt32(value);
                    return true;
                }
                IUCKeyValueBool keyValueBool = keyValue as IUCKeyValueBool;
                if (keyValueBool != null)
                {
                    keyValueBool.Value = Convert.ToBoolean(value);
                    return true;
                }
                IUCKeyValueString keyValueString = keyValue as IUCKeyValueString;
                if (keyValueString != null)
                {
                    keyValueString.Value = Convert.ToString(value);
                    // The "BlankText" marker set by DefaultPropertyValueFactoryUC becomes an empty
                    // string again.
                    if (keyValueString.Value == "BlankText")
                    {
                        keyValueString.Value = string.Empty;
                    }
                    return true;
                }

                // Returning false for collections and other kinds tells CreateKeyValues to try the
                // collection path.
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
