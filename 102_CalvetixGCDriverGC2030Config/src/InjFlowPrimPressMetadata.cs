/*
 * Supplies the choices for a primary-pressure setting and checks values against them. The labels
 * depend on a pressure-unit value found among the related values. GetRelatedIDs names that unit
 * item, GetNamedValues returns the choices, and Validate accepts only one of their values. Without
 * a unit value the list is empty, so every enabled value fails validation.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// The unit item ID and the resource provider are fixed at construction.
    /// </summary>
    public class InjFlowPrimPressMetaData : IEnumMetaDataRange
    {
        IEnumResourceProvider _provider;
        string _unitDataID = string.Empty;
        ValidationResultFactory _genericResultFactory = new ValidationResultFactory();

        public InjFlowPrimPressMetaData(string unitDataID,IEnumResourceProvider provider)
        {
            _unitDataID = unitDataID;
            _provider = provider;
        }

        public List<string> GetRelatedIDs()
        {
            // Only the unit item ID is listed, so the caller must pass that item's value in
            // candidateRelatedValues.
            return new List<string>() { _unitDataID };
        }

        /// <summary>
        /// Builds three fixed choices, e400, e600 and e980. Each choice keeps the enum name as its
        /// value, and its label is looked up by that name under the key "PrimaryPressure_" plus the
        /// unit's enum name. The unit therefore changes only the label, never the stored value.
        /// </summary>
        private List<INamedString> GetNamedValueList(List<IValueAbstruct> candidateRelatedValues)
        {
            ValueProvider v = new ValueProvider(candidateRelatedValues);
            EPressureUnit unitEnum;
            // No unit among the related values gives an empty list rather than an error.
            if (!v.TryGetEnum<EPressureUnit>(_unitDataID, out unitEnum))
            {
                return new List<INamedString>();
            }
            Type type = typeof(TalleDex.GC2Def.PrimaryPressure);
            List<TalleDex.GC2Def.PrimaryPressure> valList = new List<TalleDex.GC2Def.PrimaryPressure>();
            valList.Add(TalleDex.GC2Def.PrimaryPressure.e400);
            valList.Add(TalleDex.GC2Def.PrimaryPressure.e600);
            valList.Add(TalleDex.GC2Def.PrimaryPressure.e980);

            List<INamedString> nsList = new List<INamedString>();
            foreach (TalleDex.GC2Def.PrimaryPressure val in valList)
            {
                string name = _provider.Get(type.Name + "_" + unitEnum.ToString(), val.ToString());
                nsList.Add(new NamedString(val.ToString(), name));
            }
            return nsList;
        }
        public INamedString[] GetNamedValues(List<IValueAbstruct> candidateRelatedValues)
        {
            // Without the unit value GetNamedValueList gives no choices.
            List<INamedString> nsList = GetNamedValueList(candidateRelatedValues);
            return nsList.ToArray();
        }

        /// <summary>
        /// Enabled state simply follows the availability passed in. Related values are not
        /// consulted.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues, bool isAvailable)
        {
            return isAvailable;
        }

        /// <summary>
        /// A disabled item always passes. A value that is not a string gets an invalid-type result.
        /// Otherwise the string must equal one choice's value ("e400", "e600" or "e980"). A miss
        /// returns a range-over result listing the current choices, and with no unit that list is
        /// empty.
        /// </summary>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value, bool isEnabled)
        {
            if (!isEnabled)
            {
                return new ValidationResult(true);
            }
            IValueString rhs = value as IValueString;
            if (rhs == null)
            {
                return _genericResultFactory.CreateInvalidTypeResult();
            }
            List<INamedString> nsList = GetNamedValueList(candidateRelatedValues);

            string stringvalue = rhs.GetValue();
            bool exist = nsList.Exists(one => one.GetValue() == stringvalue);
            if (!exist)
            {
                return _genericResultFactory.CreateEnumRangeOverResult(nsList);
            }
            return new ValidationResult(true);
        }
    }
}
