/*
 * Checks that exactly one value for a single DDK property ID is present among method values, using
 * a ChangeIDConverter to find that ID and the UC-side ID it maps to. Construction reads the
 * converter's first target ID and runs a trial conversion of a zero value to learn the UC ID. It
 * also fixes the flag that is passed into every error result. InitialiezeUsingUCInfo can then be
 * called to look up the UC ID in the method resources of the process interface. ValidateValues
 * does the check, the StandAlone variant first drops timed values, and IsFlowDeviceValidator lets
 * a collection choose this validator for flow-only runs.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// ChangeIDConverterに対応したValidator
    /// </summary>
    public class ChangeIDValidator : IPropertyValidator
    {
        #region メンバ
        /// <summary>
        /// Caller-supplied identifier exposed as ValidatorID; DefaultValidatorFactory passes the
        /// converter's ConverterID here.
        /// </summary>
        private string _validatorID;
        /// <summary>
        /// DDK-side property ID, taken from the converter's first target ID in Initialize; it is
        /// the only ID this validator accepts.
        /// </summary>
        private string _ddkID;
        /// <summary>
        /// UC-side ID from the trial conversion in Initialize. It stays null if that conversion
        /// fails, and then InitialiezeUsingUCInfo returns false.
        /// </summary>
        private string _ucID;
        private ChangeIDConverter _changeIDConverter;
        /// <summary>
        /// Key-identification format found by InitialiezeUsingUCInfo; null until that call
        /// succeeds.
        /// </summary>
        private IUCKeyIdentificationFormatting _valueFormat;
        private DDKInternalIDtoName _idToNameService;
        private bool _isFlowDevice;
        /// <summary>
        /// Copied into every error ValidateResult this validator creates.
        /// </summary>
        private bool _isinitial = true;
        #endregion

        #region コンストラクタ
        public ChangeIDValidator(string id, ChangeIDConverter changeIDConverter, IDeviceSettings deviceSettings)
        {
            _idToNameService = new DDKInternalIDtoName(deviceSettings);
            _validatorID = id;
            // A null converter is replaced by one built from the validator ID and empty names, so
            // Initialize always has a converter to query.
            if( changeIDConverter == null )
            {
                changeIDConverter = new ChangeIDConverter(id, "", "", null, false);
            }
            //物理時間に対するConvertでなければ初期値として扱う
            _isinitial = ((0 >= changeIDConverter.GetTargetPropertyIDs().Count()) || (false == changeIDConverter.GetTargetPropertyIDs()[0].Contains("@Time")));
            _changeIDConverter = changeIDConverter;
            _isFlowDevice = false;
            Initialize();
        }
        /// <summary>
        /// Variant for callers that set the flow-device flag and the initial flag directly, instead
        /// of deriving the initial flag from the converter's time target.
        /// </summary>
        public ChangeIDValidator(string id, ChangeIDConverter changeIDConverter, IDeviceSettings deviceSettings, bool isForFlowDevice, bool isinitial)
        {
            _idToNameService = new DDKInternalIDtoName(deviceSettings);
            _isinitial = isinitial;
            _validatorID = id;
            if (changeIDConverter == null)
            {
                changeIDConverter = new ChangeIDConverter(id, "", "", null, false);
            }
            _changeIDConverter = changeIDConverter;
            _isFlowDevice = isForFlowDevice;
            Initialize();
        }
        /// <summary>
        /// Converts an int value 0 stored under _ddkID, with an empty context list. Only the ID of
        /// the first converted value is kept; the converted value itself is discarded.
        /// </summary>
        private void Initialize()
        {
            _ddkID = _changeIDConverter.GetTargetPropertyIDs()[0];
            var testPropertyValueList = new List<IPropertyValueInternal>();
            testPropertyValueList.Add(new PropertyValue<int>(_ddkID, 0));
            var result = _changeIDConverter.ConvertValues(testPropertyValueList, new List<IPropertyValueInternal>());
            // On a failed conversion _ucID is left null.
            if( result.IsOK())
            {
                _ucID = result.GetConverted()[0].ID;
            }
        }
        #endregion

        #region IPropertyValidatorの実装
        public string ValidatorID
        {
            get
            {
                return _validatorID;
            }
        }
        public List<string> GetTargetPropertyIDs()
        {
            return new List<string> { _ddkID };
        }

        /// <summary>
        /// Expects the caller to have already narrowed the collection to this validator's ID. Null,
        /// zero entries, or more than one entry (for example the same ID at two different times)
        /// all give the missing-property error. A single entry with another ID gives the
        /// invalid-property error. The {0} placeholders are filled later by
        /// ValidateResult.GetErrorMessageList.
        /// </summary>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            //targetCollectionが0件の場合、ChangeIDはコンバートされないのでエラーにする
            if (null == targetCollection || 1 != targetCollection.Count)
            {
                var ddkName = _idToNameService.CreateDDKName(_ddkID);
                return new ValidateResult(ddkName, "{0} is missing.", _isinitial);
            }

            var ddkPropertyValue = targetCollection[0];
            if( ddkPropertyValue.ID != _ddkID)
            {
                var ddkName = _idToNameService.CreateDDKName(ddkPropertyValue.ID);
                return new ValidateResult(ddkName, "{0} is invalid property", _isinitial);
            }

            return new ValidateResult();
        }
        /// <summary>
        /// Keeps only values for which TryGetTime reports no time, so timed steps are ignored. For
        /// example, one untimed value plus one timed value of the same ID leaves one entry, and the
        /// check passes.
        /// </summary>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            var filteredCollection = targetCollection.FindAll(one =>
            {
                double time = 0;
                bool hasTimeProperty = one.TryGetTime(out time);
                return false == hasTimeProperty;
            });
            return ValidateValues(filteredCollection);
        }
        /// <summary>
        /// リアルタイムフロー装置のBase最低流量設定ならtrueを返す
        /// ProcessInterfaceの情報に依存しているため、わかりにくいので、Flagで判定する
        /// </summary>
        /// <returns></returns>
        public bool IsFlowDeviceValidator()
        {
            return _isFlowDevice;
        }
        #endregion

        #region 独自実装
        /// <summary>
        /// UCFactoryからフォーマット情報を取得し初期化する
        /// </summary>
        /// <param name="ucProcessIFBase">UCInfo</param>
        /// <returns>初期化できたらtrue</returns>
        public bool InitialiezeUsingUCInfo(IUCProcessIFBase ucProcessIFBase)
        {

            // The lookup walks the resources through the static helpers below; the return value
            // only records whether a format was found.
            _valueFormat = GetResourceDescription(ucProcessIFBase, _ucID, this);
            return (null != _valueFormat);
        }
        /// <summary>
        /// リソース情報からキー値識別型フォーマットを取得する
        /// </summary>
        /// <param name="processIF"></param>
        /// <param name="ucID"></param>
        /// <returns></returns>
        private static IUCKeyIdentificationFormatting GetResourceDescription(IUCProcessIFBase processIF, string ucID, ChangeIDValidator myself)
        {
            // Each unresolved step returns null: no resource provider, no method resource
            // descriptions, or no matching property.
            var resourceProvider = processIF as IUCResourcesProvider;
            if( resourceProvider == null )
            {
                return null;
            }
            IUCResources resources;
            resourceProvider.GetResourceInterface("method", out resources);
            var resourceDescription = resources as IUCResourceDescriptions;
            if( resourceDescription == null)
            {
                return null;
            }
            var property = GetResourceProperty(ucID, resourceDescription, myself);
            return property as IUCKeyIdentificationFormatting;
        }
        /// <summary>
        /// UCIDから、リソースプロパティを取得する
        /// </summary>
        /// <param name="ucID"></param>
        /// <param name="resources"></param>
        /// <param name="myself"></param>
        /// <returns></returns>
        private static IUCKeyIdentification GetResourceProperty(string ucID, IUCResourceDescriptions resources, ChangeIDValidator myself)
        {
            if (string.IsNullOrEmpty(ucID))
            {
                return null;
            }

            // A dotted UC ID addresses an entry inside a collection resource. For "Grp.Item",
            // "Grp" is fetched and, if it is a collection, its entry "Item" is chosen. Only the
            // first two segments are used.
            var idArray = ucID.Split('.');
            var targetID = idArray[0];
            IUCKeyIdentification retIdentificationObject = resources.GetResourceDescription(idArray[0]);
            var resourceCollection = retIdentificationObject as IUCKeyIdentificationCollection;
            if (resourceCollection != null && 1 < idArray.Length )
            {
                retIdentificationObject = resourceCollection.Entries.FirstOrDefault(m => m.ID == idArray[1]);
                targetID = idArray[1];
            }

            // The object found must carry the ID that was looked for; a resource that is not a
            // collection is checked against the first segment.
            if( null == retIdentificationObject || retIdentificationObject.ID != targetID)
            {
                return null;
            }
            return retIdentificationObject;
        }
        #endregion
    }
}
