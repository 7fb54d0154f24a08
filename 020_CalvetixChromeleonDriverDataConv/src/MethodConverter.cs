/*
 * Converts instrument method values between two property-value forms, writing them into a method
 * resource or reading them back out of it. ConvertAndCreate converts the source property values
 * and turns them into key values. It then writes them to the resource obtained through the process
 * interface and returns the method XML read afterwards. Store goes the other way: it resolves the
 * IDs present in a method XML, reads their values from the same resource and converts them back.
 * Both paths need the process interface to also be a resource provider, and both report through
 * StoreResult.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    
    public class MethodConverter
    {
        private IConverterFactory _converterFactory;
        private IIDResolverKeyValue _idResolverForkeyValue;
        private IKeyValueUpdator _updator;
        private IPropertyValueFactoryRC _propertyValueFactory;
        private IUCProcessIFMethod _processIF;
        /// <summary>
        /// Resource name passed to GetResourceInterface by both ConvertAndCreate and Store, so both
        /// directions work on the same resource.
        /// </summary>
        private readonly string RESOURCE_ID = "method";

        /// <summary>
        /// Keeps the collaborators as given, without null checks; the process interface must also
        /// implement IUCResourcesProvider or both public methods report failure.
        /// </summary>
        public MethodConverter(IUCProcessIFMethod processIF, IConverterFactory converterFactory, IIDResolverKeyValue idResolverForkeyValue,
                               IKeyValueUpdator updator, IPropertyValueFactoryRC propertyValueFactory)
        {
            _processIF = processIF;
            _converterFactory = converterFactory;
            _idResolverForkeyValue = idResolverForkeyValue;
            _updator = updator;
            _propertyValueFactory = propertyValueFactory;
        }

        /// <summary>
        /// 計測用の値を生成してメソッドをストアします。
        /// </summary>
        public StoreResult ConvertAndCreate(ModuleUniqueID uID, List<IPropertyValue> srcPropertyValues, out string methodXML)
        {
            // Converter
            var symbolStepIDs = new List<string>();
            // The source IDs are collected in input order so the converter is built for exactly
            // the IDs being converted.
            srcPropertyValues.ForEach(one => {
                symbolStepIDs.Add(one.ID);
            });

            var converter = _converterFactory.CreateDDKtoRC(uID, symbolStepIDs);
            var convertResult = converter.Convert(srcPropertyValues);
            // The not-found and failed lists are captured before the resource checks so that an
            // early failure return still reports them.
            var failedList = convertResult.GetFailList();
            var notFoundList = convertResult.GetNotFound();
            var converted = convertResult.GetConverted();

            // ResourceProvider
            var provider = _processIF as IUCResourcesProvider;
            // If the process interface is not a resource provider, nothing is written and
            // methodXML is empty; the result is unsuccessful but still lists the conversion
            // problems.
            if (provider == null)
            {
                methodXML = string.Empty;
                return new StoreResult(false, notFoundList, failedList);
            }
            IUCResources resources;
            provider.GetResourceInterface(RESOURCE_ID, out resources);
            if (resources == null)
            {
                methodXML = string.Empty;
                return new StoreResult(false, notFoundList, failedList);
            }

            // ID毎にKeyValueを生成し、Driverに返す。
            var keyValues = _idResolverForkeyValue.CreateKeyValues(resources, converted, _updator);
            string xml;
            _processIF.GetMethodSettings(out xml);
            // Driverに値を設定
            SetResourceProperties(resources, keyValues);
            // The settings are read only after the properties are set, so the returned XML
            // reflects the written values.
            _processIF.GetMethodSettings(out methodXML);

            // Success here means the resource was reached; the per-property results from
            // SetResourceProperties are not examined.
            return new StoreResult(true, notFoundList, failedList);
        }

        // 配列で取り込んで一度にやると反映されない。
        private static List<IUCResourceResult> SetResourceProperties(IUCResources resources, List<IUCKeyValue> keyValues)
        {
            IUCKeyValue queryResult = null;
            IUCKeyValue arrayItem = null;

            // Holds at most one key value per top-level property ID; all writes are gathered here
            // and applied in a single call at the end.
            var results = new List<IUCKeyValue>();
            foreach (var keyValue in keyValues)
            {
                // 文字列内に"." (dot)が含まれているか
                var idArray = keyValue.ID.Split('.');
                // A property already gathered by an earlier key value is reused and removed, then
                // re-added below, so edits to several entries of one collection build up in one
                // object. For example, "Pump.Flow" then "Pump.Pressure" fetch Pump once, update
                // both entries and leave a single Pump in results.
                queryResult = results.FirstOrDefault(m => m.ID == idArray[0]);
                if (queryResult == null)
                {
                    resources.GetResourceProperty(idArray[0], out queryResult);
                }
                else
                {
                    results.Remove(queryResult);
                }

                // 突き合せて一致していた場合はQuery Itemを更新する。
                var collection = queryResult as IUCKeyValueCollection;
                if (collection != null)
                {
                    // Only IDs with exactly one dot update a collection entry; an ID such as
                    // "a.b.c" leaves the collection unchanged but still re-adds it.
                    if (1 == idArray.Length - 1) {
                        arrayItem = collection.Entries.FirstOrDefault(m => m.ID == idArray[1]);
                        UpdateKeyValue(ref arrayItem, keyValue);
                    }
                }
                else {
                    // For a property that is not a collection, the incoming key value itself
                    // replaces the fetched one.
                    queryResult = keyValue;
                }

                results.Add(queryResult);
            }
            
            IUCResourceResult[] resourceResult = null;
            // All gathered properties are written together, and the per-property results are
            // returned to the caller.
            resources.SetResourceProperties(results.ToArray(), 
                                            false, 
                                            out resourceResult);

            return new List<IUCResourceResult>(resourceResult);
        }

        /// <summary>
        /// Copies the value of item into value only when both have the same runtime type and that
        /// type is an int, double, bool or string key value; a type mismatch or any other type
        /// leaves value untouched. The copy goes into the object value refers to, which is the
        /// collection entry, and the reference itself is not reassigned.
        /// </summary>
        private static void UpdateKeyValue(ref IUCKeyValue value, IUCKeyValue item)
        {
            var type = value.GetType();
            if (type != item.GetType())
            {
                return;
            }

            // Typeで条件分岐した結果、キャストを行う。
            var intItem = value as IUCKeyValueInt;
            if (intItem != null)
            {
                intItem.Value = ((IUCKeyValueInt)item).Value;
                return;
            }

            var doubleItem = value as IUCKeyValueDouble;
            if (doubleItem != null)
            {
                doubleItem.Value = ((IUCKeyValueDouble)item).Value;
                return;
            }

            var boolItem = value as IUCKeyValueBool;
            if (boolItem != null)
            {
                boolItem.Value = ((IUCKeyValueBool)item).Value;
                return;
            }

            var strItem = value as IUCKeyValueString;
            if (strItem != null)
            {
                strItem.Value = ((IUCKeyValueString)item).Value;
                return;
            }
        }
 
        /// <summary>
        /// Methodをストアします。
        /// </summary>
        public StoreResult Store(ModuleUniqueID uID, string methodXML, out List<IPropertyValue> convertedValues)
        {
            // 読み込んだメソッドにあるIDを取得する。
            var idInMethod = _idResolverForkeyValue.SetXMLandCreatePropertyValueIDs(methodXML, _processIF);

            var resourceProvider = _processIF as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                // Failures here return empty convertedValues and empty ID lists, since no
                // conversion has taken place yet.
                convertedValues = new List<IPropertyValue>();
                return new StoreResult(false, new List<string>(), new List<string>());
            }

            IUCResources resources;
            resourceProvider.GetResourceInterface(RESOURCE_ID, out resources);
            if (resources == null)
            {
                convertedValues = new List<IPropertyValue>();
                return new StoreResult(false, new List<string>(), new List<string>());
            }

            // 指定のIDを使って、メソッドから値を読み出す。
            var propertyValues = _propertyValueFactory.CreateByResources(resources, idInMethod);

            // PropertyValueに対してコンバートを行う。
            var converter = _converterFactory.CreateRCtoDDK(uID, idInMethod);
            var convertResult = converter.Convert(propertyValues);

            var failedList = convertResult.GetFailList();
            var notFoundList = convertResult.GetNotFound();
            // The converted values are handed out through the out parameter, while the result
            // carries only the status and the problem IDs.
            convertedValues = convertResult.GetConverted();

            return new StoreResult(true, notFoundList, failedList);
        }
    }

    /// <summary>
    /// The constructor copies the incoming lists and each getter returns a new copy, so neither the
    /// caller's lists nor later changes to returned lists alter the stored IDs.
    /// </summary>
    public class StoreResult
    {
        private bool _isOK;
        private List<string> _notFoundIDCollection = new List<string>();
        private List<string> _failedIDCollection = new List<string>();

        public StoreResult(bool isOK, List<string> notFoundIDs, List<string> failedIDs)
        {
            _isOK = isOK;
            notFoundIDs.ForEach(one => {
                _notFoundIDCollection.Add(one);
            });
            failedIDs.ForEach(one => {
                _failedIDCollection.Add(one);
            });
        }

        public bool IsSuccessed() {
            return _isOK;
        }

        public List<string> GetNotFoundIDs() {
            var notFound = new List<string>();
            _notFoundIDCollection.ForEach(one=> {
                notFound.Add(one);
            });
            return notFound;
        }

        public List<string> GetFailedIDs() {
            var failed = new List<string>();
            _failedIDCollection.ForEach(one => {
                failed.Add(one);
            });
            return failed;
        }
    }

    /// <summary>
    /// In MethodConverter, DDKtoRC is built from the source property IDs and RCtoDDK from the IDs
    /// resolved from the method XML.
    /// </summary>
    public interface IConverterFactory
    {
        ConverterCollection CreateDDKtoRC(ModuleUniqueID deviceUID, List<string> idsForSymbolStep);
        ConverterCollection CreateRCtoDDK(ModuleUniqueID deviceUID, List<string> idsForKeyValue);
    }

    public interface IIDResolverKeyValue {
        List<string> SetXMLandCreatePropertyValueIDs(string methodXML, IUCProcessIFBase processIF);
        List<IUCKeyValue> CreateKeyValues(IUCResources resources, List<IPropertyValue> propertyValues, IKeyValueUpdator updator);
    }

    /// <summary>
    /// MethodConverter only passes the updator through to CreateKeyValues and never calls it
    /// itself.
    /// </summary>
    public interface IKeyValueUpdator {
        bool UpdateKeyValue(IUCKeyValue keyValue, IPropertyValue propertyValue);
    }

    public interface IPropertyConverter {
        string ConverterID { get; }
        List<string> GetTargetPropertyIDs();
        ConvertResult ConvertValues(List<IPropertyValue> targetCollection);
    }

    public interface IPropertyValue
    {
        /// <summary>
        /// This ID is what ConvertAndCreate gathers and hands to the converter factory.
        /// </summary>
        string ID { get; }
        IPropertyValue CreateIDChanged(string id);
        bool TryGetTime(out double timeInMinuts);
    }

    public interface IPropertyValueFactoryRC {
        List<IPropertyValue> CreateByResources(IUCResources resources, List<string> rcIDCollection);
    }

    public interface IXElementFactory {
        System.Xml.Linq.XElement CreateXElement();
    }
}
