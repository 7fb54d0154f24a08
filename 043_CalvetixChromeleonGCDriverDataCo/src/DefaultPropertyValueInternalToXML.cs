/*
 * Turns the driver's internal property values into method settings XML through a Universal Control
 * process interface. GetMethodXML first loads the driver's default method settings.
 * CreateKeyValues then looks up each property in the "method" resource and writes the converted
 * value into the matching key value, either directly or into one member of a top-level collection.
 * The changed key values go back in a single SetResourceProperties call, non-OK results are
 * logged, and the method settings read back afterwards are returned. UpdateKeyValue does the
 * per-value conversion for double, int, bool and string key values and reports false when it
 * cannot.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.ChromeleonGCDriver.AbstructInstrument;
    using Calvetix.ChromeleonGCDriver.Infrastructure;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.ProcessInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using System.Diagnostics;

    /// <summary>
    /// ユニバーサルドライバのMethod設定をキー値のリストに変換して、返す
    /// </summary>
    [DebuggerStepThrough]
    public class DefaultPropertyValueInternalToXML : IPropertyValueInternalToXML
    {
        /// <summary>
        /// Method設定のリソース編集IDです。
        /// </summary>
        private readonly string RESOURCE_ID = "method";

        /// <summary>
        /// Methodのを取得する。
        /// </summary>
        /// <param name="deviceSettings">デバイス設定</param>
        /// <param name="processIF">ユニバーサルドライバのインターフェース</param>
        /// <param name="propertyValues">パラメータリスト</param>
        /// <param name="logger">ロガー</param>
        /// <returns>Method設定のXML文字列。</returns>
        public string GetMethodXML(IDeviceSettings deviceSettings, IUCProcessIFMethod processIF, List<IPropertyValueInternal> propertyValues, DriverLogger logger)
        {
            // 下位コードで一貫性がないドライバが存在したため、初期化時のMethodを流し込んでから設定する方式にした。
            string defaultMethodSettings;
            // Because the defaults are written first, settings missing from propertyValues come
            // back in the returned XML with their default values.
            processIF.GetDefaultMethodSettings(out defaultMethodSettings);
            processIF.SetMethodSettings(defaultMethodSettings);

            // Without a resource provider or method resource, the defaults have already been
            // applied, but an empty string is returned instead of XML.
            IUCResourcesProvider provider = processIF as IUCResourcesProvider;

            if (provider == null)
            {
                return string.Empty;
            }

            IUCResources resources;
            provider.GetResourceInterface(this.RESOURCE_ID, out resources);

            if (resources == null)
            {
                return string.Empty;
            }

            List<IUCKeyValue> keyValues = CreateKeyValues(resources, propertyValues);
            IUCResourceResult[] results;
            // Each result is read by index together with keyValues, so a result is taken to belong
            // to the key value at the same position.
            resources.SetResourceProperties(keyValues.ToArray(), false, out results);

            for (int index = 0; index < results.Length; ++index)
            {
                if (results[index].ResourceResult != EResourceResult.OK)
                {
                    // For non-failure results the message is logged only at Message level.
                    string id = keyValues[index] != null ? keyValues[index].ID : "None Value";

                    logger.LogMessage(EAuditLevel.Message, id + "- ResourceResultError result: " + results[index].ResourceResult + "message: " + results[index].ResultString);

                    // 一部のResourceResultはエラーではないため、FailedToSetに限ってエラーを出力する。
                    if (results[index].ResourceResult == EResourceResult.Unavailable)
                    {
                        logger.LogMessage(EAuditLevel.Error, string.Format("{0} - Failed to set on instrument. Please check the Commands in Program File.", id));
                    }
                }
            }

            string xml;
            // The settings are read back after the write, so the XML shows the driver's state
            // after SetResourceProperties, not simply the requested values.
            processIF.GetMethodSettings(out xml);

            return xml;
        }




        /// <summary>
        /// ユニバーサルドライバのリソースにプロパティを設定したキー値型のリストを作成します。
        /// </summary>
        /// <param name="resources">ユニバーサルコントロールのリソース </param>
        /// <param name="propertyValues">設定するプロパティ</param>
        /// <returns>ユニバーサルコントロールのリソースにプロパティを設定したキー値型のリスト</returns>
        public List<IUCKeyValue> CreateKeyValues(IUCResources resources, List<IPropertyValueInternal> propertyValues)
        {
            // Each property ID, with any time-program prefix removed, is split on '.'. The first
            // part names a top-level resource property, and an optional second part names a member
            // of that collection.
            List<IUCKeyValue> keyValues = new List<IUCKeyValue>();

            foreach (IPropertyValueInternal propertyValue in propertyValues)
            {
                // For example, "@UCTime.Oven.Temp" becomes "Oven.Temp" and splits into "Oven" and
                // "Temp".
                string[] ucID = PropertyIDCreator.CreateKeyValueID(propertyValue.ID).Split('.');

                if (ucID.Count() <= 0 && 2 < ucID.Count())
                {
                    continue;
                }

                IUCKeyValue first;
                // Properties whose first ID part is not a known resource property are skipped.
                if (resources.GetResourceProperty(ucID[0], out first).ResourceResult != EResourceResult.OK)
                {
                    // ID未発見の場合 （Siruculatorから飛んでくる）
                    continue;
                }
                

                // collectionの外かつId3つのタイプの時
                if (UpdateKeyValue(first, propertyValue))
                {
                    //　更新の成否に関わらず更新が行われたものを追加。
                    keyValues.Add(first);
                    // A property that converts directly onto the top-level key value is finished
                    // here. The member path below is tried only when that fails, for example
                    // because the key value is a collection.
                    continue;
                }


                // A member update needs exactly two ID parts and a collection at the top level;
                // IDs with more parts are dropped.
                IUCKeyValueCollection firstCollection = first as IUCKeyValueCollection;

                // 下位がない場合
                if (ucID.Count() <= 1 || 2 < ucID.Count() || firstCollection == null)
                {
                    // 更新できない、もしくは更新できる状態でないため、入れても無駄な値であり追加しない。       
                    continue;
                }

                // Collectionタイプでかつ下位にあるとき
                //「XXXXXXX」（Collection）
                //L「XXXXXXX」（Value）
                //「XXXXXXX」（Collection）
                //L「XXXXXXX」（Value
                //○このパターンが出ていた）

         

                // 更新された親Collection。
                if (keyValues.Exists(one => one.ID == firstCollection.ID) == false)
                {
                    // Several properties can target members of the same collection. Members are
                    // always updated on the instance already in keyValues, so earlier updates to
                    // that collection are kept and it appears only once.
                    keyValues.Add(firstCollection);
                }

                // Collectionタイプでかつ下位がある場合 
                IUCKeyValueCollection collectionValue = 
                     keyValues.FirstOrDefault(one => one.ID == firstCollection.ID) as IUCKeyValueCollection;

                // If no member has this ID, next is null and UpdateKeyValue returns false without
                // changing anything. The collection stays in the list either way.
                string nextIDElement = ucID[1];

                var next = collectionValue.Entries.FirstOrDefault((one => one.ID == nextIDElement));

                // Valueタイプのときのみ
                UpdateKeyValue(next, propertyValue);
            }
            // The list holds directly updated values and every touched collection, in first-seen
            // order.
            return keyValues;
        }

        /// <summary>
        /// キー値を更新します。
        /// </summary>
        /// <param name="keyValue">キー値</param>
        /// <param name="propertyValue">プロパティ</param>
        /// <returns>更新結果</returns>
        public bool UpdateKeyValue(IUCKeyValue keyValue, IPropertyValueInternal propertyValue)
        {
            // The property is first reduced to a plain value. A null result means it cannot be
            // converted, and the key value is left untouched.
            PropertyValueToPrimitiveValue converter = new PropertyValueToPrimitiveValue();
            object primitiveValue = converter.GetPrimitiveValue(propertyValue);

            // predicatevalueが許容されたプリミティブな方でもChromeleon上の設定により、変換できない場合がある。
            if (primitiveValue == null)
            {
                return false;
            }

            try
            {
                // The key value's interface picks the conversion, tried in the order double, int,
                // bool, string; the first match wins.
                IUCKeyValueDouble doubleValue = keyValue as IUCKeyValueDouble;
                if (doubleValue != null)
                {
                    doubleValue.Value = Convert.ToDouble(primitiveValue);
                    return true;
                }

                IUCKeyValueInt intValue = keyValue as IUCKeyValueInt;
                if (intValue != null)
                {
                    // Convert.ToInt32 rounds a double to the nearest integer, with halves going to
                    // even, so 2.5 gives 2 and 3.5 gives 4. Values outside the Int32 range throw
                    // OverflowException and end in the catch, which returns false.
                    intValue.Value = Convert.ToInt32(primitiveValue);
                    return true;
                }

                IUCKeyValueBool boolValue = keyValue as IUCKeyValueBool;
                if (boolValue != null)
                {

                    // Any non-zero number gives true. A string must read true or false, ignoring
                    // case, or the call throws and false is returned.
                    boolValue.Value = Convert.ToBoolean(primitiveValue);
                        return true;                   
                }

                IUCKeyValueString stringValue = keyValue as IUCKeyValueString;
                if (stringValue != null)
                {
                    stringValue.Value = Convert.ToString(primitiveValue);

                    // ダミー値を入れる脚本対策
                    if (stringValue.Value == "BlankText")
                    {
                        // The literal "BlankText" is stored as an empty string.
                        stringValue.Value = string.Empty;
                    }
                        return true;                    
                }                

                //　まだ対応していないキー値が来たときは。追加しない。
                return false;
            }
            catch
            {
                // 型変換できない値が来た場合は、Try Catch　でエラーを回避。
                /*
                 int型の拡張値を Decimal型だから、Double型に入れられないキー値は
                 * Decimal型の値を入れすぎた場合。
                 * double型をintのパラメータに
                */
                return false;
            }
        }
    }
}
