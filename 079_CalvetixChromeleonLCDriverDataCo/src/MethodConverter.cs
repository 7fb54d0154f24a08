/*
 * Converts method data in both directions between DDK property values and UC method XML.
 * ConvertAndCreate takes DDK command values and has the converter factory build a DDK-to-UC
 * collection for their IDs. It then turns the converted values into method XML. Store goes the
 * other way: it resolves UC key-value IDs, reads property values from the method XML and from
 * related UI getters, and converts them through a UC-to-DDK collection. The five collaborators are
 * fixed at construction and shared by every call.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// メソッド情報の変換するクラスです。
    /// 読み込みと書き込みで必要となる。
    /// UC KeyValueの配列取得、格納し、DDK propertyvalueの配列の変形をおこないます。
    /// また、型変換を行うときに必要となる情報を持つ。
    /// </summary>
    public class MethodConverter
    {
        private IConverterFactory _converterFactory;    // 変換クラスを提供するクラス。
        private IIDResolverKeyValue _idResolverForkeyValue;     // ID変換クラス。
        private IPropertyValueInternalToXML _propertyValueToXML;    // Internal形式からXMLに変換するクラス。

        private IPropertyValueFactoryUC _propertyValueFactory; // 据え置きプロパティバリューの構築。

        /// <summary>
        /// Shared by both directions: Store writes the method XML into it, and it is passed to the
        /// converter factory, the XML writer and the property value factory.
        /// </summary>
        private IUCProcessIFMethod _processIF;

        private readonly string RESOURCE_ID = "method";

        /// <summary>
        /// コンストラクタです。
        /// 値の取得と格納に使う。
        /// </summary>
        /// <param name="processIF">UC動的生成処理のInterface</param>
        /// <param name="converterFactory">UC<->DDKの変換用のファクトリークラス</param>
        /// <param name="idResolverForkeyValue">UCのキーバリューのIDをDDKのIDに変更するクラス</param>
        /// <param name="propertyValueToXML">DDKのpropertyvalueのIDからメソッドXMLの項目名にするクラス</param>
        /// <param name="propertyValueFactory">プロパティバリューを構築するファクトリークラス</param>
        public MethodConverter(IUCProcessIFMethod processIF,
                                IConverterFactory converterFactory, 
                                IIDResolverKeyValue idResolverForkeyValue, 
                                IPropertyValueInternalToXML propertyValueToXML,
                                IPropertyValueFactoryUC propertyValueFactory)
        {
            _processIF = processIF;
            _converterFactory = converterFactory;
            _idResolverForkeyValue = idResolverForkeyValue;
            _propertyValueToXML = propertyValueToXML;
            _propertyValueFactory = propertyValueFactory;
        }

        /// <summary>
        /// DDKからUCに制御コマンドの内容を変換し、メソッドXMLへ格納している。
        /// </summary>
        public StoreResult ConvertAndCreate(IDeviceSettings deviceSettings, 
                                            List<IPropertyValueInternal> srcCommandPropertyValues, 
                                            DriverLogger logger, 
                                            out string methodXML)
        {
            var deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            // One ID per source value, in source order, with duplicates kept. Values with IDs A,
            // B, A give the list A, B, A, and the factory receives that list to build the
            // converter collection.
            List<string> symbolStepIDs = new List<string>();
            srcCommandPropertyValues.ForEach(one => { symbolStepIDs.Add(one.ID); });

            // A new converter collection is built on every call and applied to the same source
            // values whose IDs it was given.
            OverallConvertResult methodConvertResult = _converterFactory.CreateDDKtoUC(deviceSettings, symbolStepIDs, _processIF).ConvertDDKtoUC(srcCommandPropertyValues);                 // EC to UC

            // 単位付けの操作で、失敗した。or コンバータがない。
            List<string> failedIDs = methodConvertResult.GetFailList();
            List<string> notFoundIDs = methodConvertResult.GetNotFound();
            // Null entries are removed, so the XML writer receives only non-null values. The
            // result is still reported as success; problems show up only in the not-found and
            // failed ID lists.
            List<IPropertyValueInternal> methodInternalValues = methodConvertResult.GetConverted().FindAll(one => one != null);

            // XMLの生成   Internalから　XML
            methodXML = _propertyValueToXML.GetMethodXML(deviceSettings, _processIF, methodInternalValues, logger);

            //  戻り値　結果
            return new StoreResult(true , notFoundIDs, failedIDs);
        }

        /// <summary>
        /// キーバリューに値を格納する
        /// </summary>
        private void UpdateKeyValue(ref IUCKeyValue value, IUCKeyValue item)
        {
            // Does nothing unless both key values have the same runtime type. It then copies Value
            // through the first of the int, double, bool and string interfaces that matches; a
            // type implementing none of them is left unchanged.
            if (value.GetType() != item.GetType()) return;

            if (value is IUCKeyValueInt)
            {
                ((IUCKeyValueInt)value).Value = ((IUCKeyValueInt)item).Value;
                return;
            }

            if (value is IUCKeyValueDouble)
            {
                ((IUCKeyValueDouble)value).Value = ((IUCKeyValueDouble)item).Value;
                return;
            }

            if (value is IUCKeyValueBool)
            {
                ((IUCKeyValueBool)value).Value = ((IUCKeyValueBool)item).Value;
                return;
            }

            if (value is IUCKeyValueString)
            {
                ((IUCKeyValueString)value).Value = ((IUCKeyValueString)item).Value;
                return;
            }
        }

        /// <summary>
        /// UIの制御情報をUCキーバリューに格納する。
        /// </summary>
        public StoreResult Store(IDeviceSettings deviceSettings, 
                                    string methodXML, 
                                    IRelatedValueFactory relatedValueFactory, 
                                    out List<IPropertyValueInternal> convertedValues)
        {
            // リソースの変換キーIDの生成
            List<string> ucIDCollection = _idResolverForkeyValue.CreatePropertyValueIDs(deviceSettings, _processIF);

            // Delegates to the overload below, using the IDs resolved from the device settings and
            // the process interface.
            return Store(deviceSettings, methodXML, relatedValueFactory, ucIDCollection, out convertedValues);
        }

        /// <summary>
        /// Overload for callers that already hold the UC key-value ID list. The same list is passed
        /// both to resource reading and to the converter factory.
        /// </summary>
        public StoreResult Store(IDeviceSettings deviceSetting, string methodXML, IRelatedValueFactory relatedValueFactory, List<string> ucIDCollection, out List<IPropertyValueInternal> convertedValues)
        {
            var deviceUID = new ModuleUniqueID(deviceSetting.UnitID, deviceSetting.DeviceOrder);

            // The XML is handed to the process interface before that same interface is given to
            // the property value factory below.
            _processIF.SetMethodSettings(methodXML);

            // MethodXmlからプロパティーバリューを取得
            List<IPropertyValueInternal> propertyValuesBySetting = _propertyValueFactory.CreateByResources(deviceUID, _processIF, methodXML, ucIDCollection);

            // ユーザーインターフェイスからプロパティーバリューを取得
            List<IPropertyValueInternal> propertyValuesByUI = relatedValueFactory.CreatePropertyValue(_propertyValueFactory);

            // 単位付けをする
            OverallConvertResult methodConvertResult = _converterFactory.CreateUCtoDDK(deviceSetting, ucIDCollection, _processIF).ConvertUCtoDDK(propertyValuesBySetting, propertyValuesByUI);
            List<string> failedIDs = methodConvertResult.GetFailList();
            List<string> notFoundIDs = methodConvertResult.GetNotFound();
            // The converted list goes out as GetConverted returns it, with no null filtering, and
            // success is again reported as true.
            convertedValues = methodConvertResult.GetConverted();

            // True Falseだと他のメソッドにあわせられない、かえさないと行けない。
            return new StoreResult(true, notFoundIDs, failedIDs);
        }
    }
}
