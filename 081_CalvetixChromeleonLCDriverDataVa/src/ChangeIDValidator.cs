/*
 * Checks that a method's value list holds exactly one value for a single DDK property, the first
 * target ID of its ChangeIDConverter, and names that property readably in any error. Initialize
 * runs the converter once to learn the UC ID paired with that DDK ID. InitialiezeUsingUCInfo then
 * uses the UC ID to look up the property's description in the process's "method" resources.
 * Validation reads only the DDK ID and the initial flag. The flow flag decides whether
 * ValidatorCollection.ValidateOnlineFlow runs this validator.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    public class ChangeIDValidator : IPropertyValidator
    {
        private string _validatorID;
        /// <summary>
        /// DDK property ID this validator checks, taken in Initialize from the converter's first
        /// target ID.
        /// </summary>
        private string _ddkID;
        /// <summary>
        /// UC ID that the converter maps _ddkID to. It stays null if the trial conversion fails,
        /// and the resource lookup then returns null.
        /// </summary>
        private string _ucID;
        private ChangeIDConverter _changeIDConverter;
        private IUCKeyIdentificationFormatting _valueFormat;
        private DDKInternalIDtoName _idToNameService;
        private bool _isFlowDevice;
        /// <summary>
        /// Copied into every error result this validator creates. The first constructor derives it
        /// and the second takes it from the caller.
        /// </summary>
        private bool _isinitial = true;

        public ChangeIDValidator(string id, ChangeIDConverter changeIDConverter, IDeviceSettings deviceSettings)
        {
            _idToNameService = new DDKInternalIDtoName(deviceSettings);

            _validatorID = id;
            // A missing converter is replaced by one built from the validator ID alone, so
            // Initialize always has an object to call.
            if (changeIDConverter == null)
            {
                changeIDConverter = new ChangeIDConverter(id, "", "", null, false);
            }
            // The flag is true unless the converter's first target ID contains "@Time", so
            // validators for time-step properties report non-initial errors.
            _isinitial = 0 >= changeIDConverter.GetTargetPropertyIDs().Count() || !changeIDConverter.GetTargetPropertyIDs()[0].Contains("@Time");
            _changeIDConverter = changeIDConverter;
            _isFlowDevice = false;
            this.Initialize();
        }

        /// <summary>
        /// Same as the first constructor, except that the flow-device flag and the initial flag
        /// come from the caller instead of being fixed or derived.
        /// </summary>
        public ChangeIDValidator(string id, ChangeIDConverter changeIDConverter, IDeviceSettings deviceSettings,
            bool isForFlowDevice, bool isinitial)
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
            this.Initialize();
        }

        private void Initialize()
        {
            _ddkID = _changeIDConverter.GetTargetPropertyIDs()[0];
            List<IPropertyValueInternal> unified = new List<IPropertyValueInternal>();
            // A dummy int 0 is pushed through the converter only so that the ID of the converted
            // value can be read. The value is never used.
            unified.Add(new PropertyValue<int>(_ddkID, 0));
            ConvertResult convertResult = _changeIDConverter.ConvertValues(unified, new List<IPropertyValueInternal>());
            if (convertResult.IsOK())
            {
                _ucID = convertResult.GetConverted()[0].ID;
            }
        }

        public string ValidatorID
        {
            get { return _validatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>(new string[] { _ddkID });
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // Exactly one value must arrive. Null, zero or several values all give the "missing"
            // message, and the {0} placeholder is filled later by
            // ValidateResult.GetErrorMessageList.
            if (targetCollection == null || targetCollection.Count != 1)
            {
                return new ValidateResult(_idToNameService.CreateDDKName(_ddkID), "{0} is missing.", _isinitial);
            }
            IPropertyValueInternal target = targetCollection[0];
            // If the single value has another ID, the error names that other ID, not this
            // validator's property.
            if (target.ID != _ddkID)
            {
                return new ValidateResult(_idToNameService.CreateDDKName(target.ID), "{0} is invalid property", _isinitial);
            }
            return ValidateResult.OK();
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            double time;
            // Values that carry a time are dropped before validating. For example, one untimed
            // value plus two timed values with this ID passes, while two untimed values fail as
            // missing.
            List<IPropertyValueInternal> list = targetCollection.FindAll(delegate(IPropertyValueInternal one) { return one.TryGetTime(out time) == false; });
            return this.ValidateValues(list);
        }

        public bool IsFlowDeviceValidator()
        {
            return _isFlowDevice;
        }

        /// <summary>
        /// Returns false when the process offers no resource provider, no method descriptions or no
        /// entry matching _ucID. The found description is kept in _valueFormat.
        /// </summary>
        public bool InitialiezeUsingUCInfo(IUCProcessIFBase ucProcessIFBase)
        {
            _valueFormat = GetResourceDescription(ucProcessIFBase, _ucID, this);
            return (_valueFormat != null);
        }
        static private IUCKeyIdentificationFormatting GetResourceDescription(IUCProcessIFBase processIF, string ucID, ChangeIDValidator myself)
        {
            IUCResourcesProvider resourceProvider = processIF as IUCResourcesProvider;
            if (resourceProvider == null)
                return null;
            IUCResources resourceIF;
            resourceProvider.GetResourceInterface("method", out resourceIF);
            IUCResourceDescriptions resourceDesc = resourceIF as IUCResourceDescriptions;
            if (resourceDesc == null)
                return null;

            return GetResourceProperty(ucID, resourceDesc, myself) as IUCKeyIdentificationFormatting;
        }
        static private IUCKeyIdentification GetResourceProperty(string ucID, IUCResourceDescriptions resources, ChangeIDValidator myself)
        {
            if (string.IsNullOrEmpty(ucID))
                return null;
            // For a UC ID "X.Y", X is looked up first. If X is a collection, its entry Y is
            // searched. Any segments after the second are ignored.
            string[] idArray = ucID.Split('.');
            string target = idArray[0];
            IUCKeyIdentification found = resources.GetResourceDescription(idArray[0]);
            IUCKeyIdentificationCollection coll = found as IUCKeyIdentificationCollection;
            if (coll != null && 1 < idArray.Length)
            {
                found = coll.Entries.FirstOrDefault(m => m.ID == idArray[1]);
                target = idArray[1];
            }
            // The ID must match the segment that was searched. If X is not a collection, "X.Y"
            // returns X itself.
            if (found == null || found.ID != target)
                return null;
            return found;
        }
    }
}
