/*
 * Serves reads, writes and descriptions of items in one data structure by ID. It translates
 * between the external IDs and key values used by callers and the internal IDs and values held in
 * the structure. Each ID-based call maps the ID through ToInternalID and then uses
 * DataSearchService: Find decides whether the ID is known at all, and FindAvailable decides
 * whether it can be used now. Reads pass dependent items through GetValueInDisplay and writes pass
 * them through GetIntenalValue, and both share CreateCollectionElement for collections. Successful
 * writes end in PostUpdation, which runs the value resolver over the whole structure and then
 * raises Changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCKeyValue {
    /// <summary>
    /// UCリソース処理実装
    /// </summary>
    public class UCResources : IUCResources, IUCResourceDescriptions, IUCResourcesChangedEvent, IUCResourceDescriptionsChangedEvent {
        //! 対象データ
        private IIDDataStruct _targetData;
        //! value converter
        private IValueConverter _valueConverter;
        //! バリデーション省略
        private Boolean _noValidate = false;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="valueConverter">value converter</param>
        /// <param name="targetData">対象データ</param>
        public UCResources(IValueConverter valueConverter, IIDDataStruct targetData) {
            _valueConverter = valueConverter;
            _targetData = targetData;

            DataSearchService searcher = new DataSearchService();
        }
        /// <summary>
        /// validationを省略して値をセットするUCResourcesインスタンスを生成
        /// </summary>
        /// <param name="valueConverter">value converter</param>
        /// <param name="targetData">対象データ</param>
        /// <returns>validationを省略して値をセットするUCResourcesインスタンス</returns>
        public static UCResources CreateNoValidate(IValueConverter valueConverter, IIDDataStruct targetData) {
            // Validation is switched off through the private field right after construction, so
            // the flag is already set before any caller can use the instance.
            UCResources resources = new UCResources(valueConverter, targetData);
            resources._noValidate = true;
            return resources;
        }
        private String ToInternalID(String externalID) {
            // When the converter has no ID-converting capability, the external and internal IDs
            // are the same string.
            IValueIDConverter converter = _valueConverter as IValueIDConverter;
            if(converter == null) return externalID;
            return converter.ToInternal(externalID);
        }
        #region IUCResources メンバ

        /// <summary>
        /// An ID is reported as UnknownID when no definition exists at all, and as
        /// Unavailable when the definition exists but the item is not currently available.
        /// </summary>
        public IUCResourceResult CheckResource(string ID) {
            String internalID = ToInternalID(ID);

            DataSearchService searcher = new DataSearchService();
            // Both lookups run on every call, and the order of the checks below decides the
            // result: an ID that Find cannot locate is UnknownID even when the other conditions
            // also fail.
            IIDData target_data = searcher.FindAvailable(_targetData, internalID);
            IIDData target_meta = searcher.Find(_targetData, internalID);
            if(target_meta == null) return new UCResourceResult(EResourceResult.UnknownID, String.Empty);
            if(target_data == null || !target_meta.IsAvailable()) return new UCResourceResult(EResourceResult.Unavailable, String.Empty);
            return new UCResourceResult(EResourceResult.OK, String.Empty);
        }

        /// <summary>
        /// Every ID gets one result, in input order, and the method returns true only when all of
        /// them are OK. An empty array yields an empty result array and true.
        /// </summary>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results) {
            List<IUCResourceResult> results_list = new List<IUCResourceResult>();
            Boolean isOK = true;
            foreach(String ID in IDs) {
                IUCResourceResult result = this.CheckResource(ID);
                results_list.Add(result);
                if(result.ResourceResult != EResourceResult.OK) isOK = false;
            }
            results = results_list.ToArray();
            return isOK;
        }

        /// <summary>
        /// No resource actions are supported; every call returns Unavailable and sets outParameters to
        /// null.
        /// </summary>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) {
            outParameters = null;
            return new UCResourceResult(EResourceResult.Unavailable, String.Empty);
        }

        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results) {
            List<IUCResourceResult> results_list = new List<IUCResourceResult>();
            List<IUCKeyValue> values_list = new List<IUCKeyValue>();
            Boolean isOK = true;
            IUCKeyValue value;
            IUCResourceResult result;
            foreach(String ID in IDs) {
                // Only OK results add a value, so values can be shorter than results and lines up
                // with IDs only when every ID succeeds. For example, IDs a, b, c with b unknown
                // give three results but only two values, for a and c.
                result = this.GetResourceProperty(ID, out value);
                results_list.Add(result);
                if(result.ResourceResult != EResourceResult.OK) isOK = false;
                else values_list.Add(value);
            }
            results = results_list.ToArray();
            values = values_list.ToArray();
            return isOK;
        }

        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value) {
            DataSearchService searcher = new DataSearchService();
            String internalID = ToInternalID(ID);
            IIDData target_data = searcher.FindAvailable(_targetData, internalID);
            IIDData target_meta = searcher.Find(_targetData, internalID);
            if(target_meta == null) {
                value = null;
                return new UCResourceResult(EResourceResult.UnknownID, String.Empty);
            }
            if(target_data == null || !target_meta.IsAvailable()) {
                value = null;
                return new UCResourceResult(EResourceResult.Unavailable, String.Empty);
            }
            // Dependent items are converted to their display unit before the converter sees them;
            // a null from the converter is reported as InvalidValue.
            IValueAbstruct val = GetValueInDisplay(target_meta);
            value = _valueConverter.ToRCKeyValue(val);
            if(value == null) return new UCResourceResult(EResourceResult.InvalidValue, String.Empty);
            return new UCResourceResult(EResourceResult.OK, String.Empty);
        }

        private IValueAbstruct GetValueInDisplay(IIDData targetData) {
            // Items that do not depend on other items return their stored value as is.
            IMetaDataDependent dependent = targetData as IMetaDataDependent;
            if(dependent == null)
                return targetData.GetValue();
            // 従属元ID取得
            List<String> relatedIDs = dependent.GetRelatedIDs();
            DataSearchService searcher = new DataSearchService();
            // 従属元値取得
            List<IValueAbstruct> relatedValues = new List<IValueAbstruct>();
            // Related IDs are looked up with FindAvailable, so a missing or unavailable source is
            // left out and the list can be shorter than relatedIDs. The unit conversion then
            // receives only the values that were found.
            foreach(String related in relatedIDs) {
                IIDData d = searcher.FindAvailable(_targetData, related);
                if(d != null) relatedValues.Add(d.GetValue());
            }

            // A dependent double item is converted to its display unit without rounding. If its
            // stored value is not a double, it is returned unconverted.
            IMetaDataDependentUnitDouble unitDouble = targetData as IMetaDataDependentUnitDouble;
            if(unitDouble != null) {
                IValueDouble v = targetData.GetValue() as IValueDouble;
                if(v==null) return targetData.GetValue();
                return unitDouble.GetDisplayValueNoRounded(relatedValues, v);
            }
            
            // A dependent collection has each of its elements converted through
            // CreateCollectionElement in the display direction.
            IIDDataCollection coll = targetData as IIDDataCollection;
            if(coll != null) {
                IValueCollection val = targetData.GetValue() as IValueCollection;
                if(val == null) return targetData.GetValue();
                return CreateCollectionElement(coll.GetEntryMetaData(), val, relatedValues, true);
            }

            return targetData.GetValue();
        }
        /// <summary>
        /// Rebuilds a collection value with every double element, or every double member of a
        /// struct element, converted between units: isDisplay true converts to display units and
        /// false converts to internal units. The same relatedValues are applied to all elements,
        /// and the new list of element values is handed to collectionValue.CreateChanged.
        /// </summary>
        private IValueCollection CreateCollectionElement(IIDMetaData elementMetaData, IValueCollection collectionValue, List<IValueAbstruct> relatedValues, Boolean isDisplay) {
            IIDDataStruct dataStruct = elementMetaData as IIDDataStruct;
            List<IValueAbstruct> changedList = new List<IValueAbstruct>();
            foreach(IValueAbstruct oneOfCollection in collectionValue) {
                // When the element metadata is not a struct, that metadata decides the conversion
                // for every element. Elements that are not doubles, and all elements when the
                // metadata has no unit conversion, are copied through.
                if(dataStruct == null) {
                    IMetaDataDependentUnitDouble unitDouble = elementMetaData as IMetaDataDependentUnitDouble;
                    IValueDouble v = oneOfCollection as IValueDouble;
                    if(unitDouble == null || v == null) {
                        changedList.Add(oneOfCollection);
                    } else {
                        IValueAbstruct val = isDisplay ? unitDouble.GetDisplayValueNoRounded(relatedValues, v) : unitDouble.GetInternalValue(relatedValues, v);
                        changedList.Add(val);
                    }
                } else {
                    // dataStructならMetaDataのCreateChanged作成
                    IIDDataStruct cd = dataStruct.CreateChanged(oneOfCollection) as IIDDataStruct;
                    // If the struct metadata cannot produce a data struct, or the element is not
                    // an IValueStruct, nothing is added for that element. The rebuilt collection
                    // then has fewer elements than the input.
                    if(cd != null) {
                        List<IValueAbstruct> changeDataStructValues = new List<IValueAbstruct>();
                        foreach(IIDData oneOfStruct in cd) {
                            IMetaDataDependentUnitDouble struct_element_obj = oneOfStruct as IMetaDataDependentUnitDouble;
                            IValueDouble struct_element_value = oneOfStruct.GetValue() as IValueDouble;
                            if(struct_element_obj == null || struct_element_value == null) {
                                changeDataStructValues.Add(oneOfStruct.GetValue());
                            } else {
                                IValueAbstruct val = isDisplay ? struct_element_obj.GetDisplayValueNoRounded(relatedValues, struct_element_value) : struct_element_obj.GetInternalValue(relatedValues, struct_element_value);
                                changeDataStructValues.Add(val);
                            }
                        }
                        IValueStruct valStruct = oneOfCollection as IValueStruct;
                        if(valStruct != null) {
                            changedList.Add(valStruct.CreateChanged(changeDataStructValues.ToArray()));
                        }
                    }
                }
            }
            return collectionValue.CreateChanged(changedList);
        }

        /// <summary>
        /// Checks every value first and collects the accepted ones, writing none of them until the
        /// loop ends. Each value gets one result in input order, and the checks run in this order:
        /// unknown ID, unavailable, read-only (AccessDenied), conversion failure and then
        /// validation (the last two both InvalidValue). If any check fails and
        /// rollbackOnUnavailableProperties is true, nothing is written and PostUpdation is skipped.
        /// Otherwise the accepted values are written even though the method returns false.
        /// </summary>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results) {
            List<IUCResourceResult> results_list = new List<IUCResourceResult>();
            List<IUCKeyValue> success_values = new List<IUCKeyValue>();
            Boolean isOK = true;
            DataSearchService searcher = new DataSearchService();
            List<KeyValuePair<IIDData, IValueAbstruct>> success_items = new List<KeyValuePair<IIDData, IValueAbstruct>>();
            foreach(IUCKeyValue value in values) {
                String internal_ID = ToInternalID(value.ID);
                IIDData target_data = searcher.FindAvailable(_targetData, internal_ID);
                IIDData target_meta = searcher.Find(_targetData, internal_ID);
                if(target_meta == null) {
                    isOK = false;
                    results_list.Add(new UCResourceResult(EResourceResult.UnknownID, String.Empty));
                    continue;
                }
                if(target_data == null || !target_meta.IsAvailable()) {
                    isOK = false;
                    results_list.Add(new UCResourceResult(EResourceResult.Unavailable, String.Empty));
                    continue;
                }
                if(target_meta.IsReadonly()) {
                    isOK = false;
                    results_list.Add(new UCResourceResult(EResourceResult.AccessDenied, String.Empty));
                    continue;
                }
                IValueAbstruct default_value = target_meta.GetDefault();
                // The item's default value serves as the template for turning the key value into a
                // value. For dependent items, that value is then taken from display units to
                // internal units.
                IValueAbstruct changed = GetIntenalValue(target_meta, this._valueConverter.ToValue(default_value, value));
                if(changed == null) {
                    isOK = false;
                    results_list.Add(new UCResourceResult(EResourceResult.InvalidValue, String.Empty));
                    continue;
                }
                // With validation skipped, a converted value is accepted at once with an empty
                // message.
                if(_noValidate) {
                    success_items.Add(new KeyValuePair<IIDData, IValueAbstruct>(target_meta, changed));
                    results_list.Add(new UCResourceResult(EResourceResult.OK, String.Empty));
                    continue;
                }
                IValidationResult validation = target_meta.Validate(changed);
                if(!validation.GetResult()) {
                    isOK = false;
                    results_list.Add(new UCResourceResult(EResourceResult.InvalidValue, validation.GetMessage()));
                    continue;
                }
                success_items.Add(new KeyValuePair<IIDData, IValueAbstruct>(target_meta, changed));
                // The validation message is kept on success too, unlike SetResourceProperty, which
                // returns an empty message on OK.
                results_list.Add(new UCResourceResult(EResourceResult.OK, validation.GetMessage()));
            }
            results = results_list.ToArray();
            if(!isOK) {
                if(rollbackOnUnavailableProperties)
                    return isOK;
            }
            foreach(var v in success_items) {
                v.Key.Update(v.Value);
            }
            // PostUpdation runs once per call. It also runs when no value was accepted, for
            // example with an empty values array, so Changed can fire when nothing was written.
            PostUpdation();

            return isOK;
        }

        private void PostUpdation() {
            // The resolver pass over the whole target data comes before the event, so listeners
            // are called only after that pass has finished.
            GetValueResolver resolver = new GetValueResolver();
            resolver.Resolve(_targetData);
            FireChangedEvent();
        }
        /// <summary>
        /// Applies one value with the same checks, in the same order, as SetResourceProperties, but
        /// writes it and calls PostUpdation immediately on success. A failing check returns before
        /// anything is written.
        /// </summary>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) {
            DataSearchService searcher = new DataSearchService();
            String internal_ID = ToInternalID(value.ID);
            IIDData target_data = searcher.FindAvailable(_targetData, internal_ID);
            IIDData target_meta = searcher.Find(_targetData, internal_ID);
            if(target_meta == null) return new UCResourceResult(EResourceResult.UnknownID, String.Empty);
            if(target_data == null || !target_meta.IsAvailable()) return new UCResourceResult(EResourceResult.Unavailable, String.Empty);
            if(target_meta.IsReadonly()) return new UCResourceResult(EResourceResult.AccessDenied, String.Empty);
            IValueAbstruct default_value = target_meta.GetDefault();
            IValueAbstruct changed = GetIntenalValue(target_meta, this._valueConverter.ToValue(default_value, value));
            if(changed == null) return new UCResourceResult(EResourceResult.InvalidValue, String.Empty);
            if(_noValidate) {
                target_meta.Update(changed);
                PostUpdation();
                return new UCResourceResult(EResourceResult.OK, String.Empty);
            }
            IValidationResult validation = target_meta.Validate(changed);
            if(!validation.GetResult()) return new UCResourceResult(EResourceResult.InvalidValue, validation.GetMessage());
            target_meta.Update(changed);
            PostUpdation();
            return new UCResourceResult(EResourceResult.OK, String.Empty);
        }

        /// <summary>
        /// 表示用の値を定義上UnitChangeDoubleである場合はInternal値に変換して返す
        /// </summary>
        private IValueAbstruct GetIntenalValue(IIDData targetData, IValueAbstruct displayValue) {
            // Reverses GetValueInDisplay for a value coming from a caller: dependent doubles and
            // dependent collections are converted to internal units, and anything else is returned
            // unchanged.
            IMetaDataDependent dependent = targetData as IMetaDataDependent;
            if(dependent == null)
                return displayValue;
            // 従属元ID取得
            List<String> relatedIDs = dependent.GetRelatedIDs();
            DataSearchService searcher = new DataSearchService();
            // 従属元値取得
            List<IValueAbstruct> relatedValues = new List<IValueAbstruct>();
            foreach(String related in relatedIDs) {
                // Unlike GetValueInDisplay, related items are looked up with Find, so their values
                // are used here even when those items are not currently available.
                IIDData d = searcher.Find(_targetData, related);
                if(d != null) relatedValues.Add(d.GetValue());
            }
            IMetaDataDependentUnitDouble unitDouble = targetData as IMetaDataDependentUnitDouble;
            if(unitDouble != null) {
                IValueDouble v = displayValue as IValueDouble;
                if(v == null) return displayValue;
                return unitDouble.GetInternalValue(relatedValues, v);
            }
            IIDDataCollection coll = targetData as IIDDataCollection;
            IValueCollection val = displayValue as IValueCollection;
            // The collection branch needs both a collection definition and a collection value;
            // otherwise the value passes through unconverted.
            if(coll != null && val != null) {
                return CreateCollectionElement(coll.GetEntryMetaData(), val, relatedValues, false);
            }
            return displayValue;
        }
        #endregion

        #region IUCResourceDescriptions メンバ

        public IUCKeyIdentification GetResourceDescription(string ID) {
            String internalID = ToInternalID(ID);
            DataSearchService searcher = new DataSearchService();
            // Only FindAvailable is consulted here, so an unknown ID and an unavailable item both
            // yield null rather than a result code.
            IIDData target_data = searcher.FindAvailable(_targetData, internalID);
            if(target_data == null || !target_data.IsAvailable()) return null;
            // The metadata converter is given the whole target data, not just the item that was
            // found.
            DefaultMetaDataConverter metaConverter = new DefaultMetaDataConverter(_valueConverter, _targetData);
            return metaConverter.ToRCKeyIdentification(target_data);
        }

        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) {
            DataSearchService searcher = new DataSearchService();
            IIDDataStructCategory category = _targetData as IIDDataStructCategory;
            // strCategory名のカテゴリ以下だけに対する識別を返す。なければDataStruct全体(=TargetDataの中身)が対象
            IIDDataStruct targetDataSS = category != null ? category.Find(strCategory) : _targetData;
            // A category name that is not found widens the scope to the whole target data, the
            // same as a structure without categories.
            if(targetDataSS == null)
                targetDataSS = _targetData;
            List<IIDData> target_datas = searcher.FindAllAvailable(targetDataSS);
            DefaultMetaDataConverter metaConverter = new DefaultMetaDataConverter(_valueConverter, _targetData);

            List<IUCKeyIdentification> results = new List<IUCKeyIdentification>();
            IUCKeyIdentification element;
            foreach(IIDData oneOfResources in target_datas) {
                // Items that are unavailable, or that the metadata converter cannot express, are
                // left out, so the array holds only items that can be described.
                if(oneOfResources != null && oneOfResources.IsAvailable()) {
                    element = metaConverter.ToRCKeyIdentification(oneOfResources);
                    if(element != null)
                        results.Add(element);
                }
            }
            return results.ToArray();
        }

        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs) {
            List<IUCKeyIdentification> excepted_results = new List<IUCKeyIdentification>();
            String internalID;
            IUCKeyIdentification excepted;
            foreach(String externalID in IDs) {
                internalID = ToInternalID(externalID);
                // The external ID is passed on because GetResourceDescription maps it itself. IDs
                // with no description are dropped, so the result can be shorter than IDs and does
                // not line up with it by index.
                excepted = this.GetResourceDescription(externalID);
                if(excepted != null) excepted_results.Add(excepted);
            }
            return excepted_results.ToArray();
        }
        #endregion

        #region IDataChangedEvent メンバ

        public event Calvetix.UniversalControl.GenericInterfaces.ObjectChangedEventHandler Changed;
        private void FireChangedEvent() {
            // The handler takes no arguments, so listeners learn only that something changed and
            // must query for what changed.
            if(Changed != null) Changed();
        }
        #endregion
    }
}
