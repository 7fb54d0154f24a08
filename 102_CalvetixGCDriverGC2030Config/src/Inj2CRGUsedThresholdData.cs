/*
 * An integer threshold for the second injector's CRG check, with a default of 100 and limits of 0
 * and 9999. Its validation and its label depend on two other items, which are looked up by ID
 * among the candidate values. Validation passes unchecked unless the condition item is a true bool
 * and this item is available. The label embeds the injector-2 name when that value is present.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.GC2030Config
{
	public class Inj2CRGUsedThresholdData : IntData, IMetaDataDependentValidate, IMetaDataDependentName
	{
		string _conditionDataID = string.Empty;
		string _inj2NameDataID = string.Empty;

		public Inj2CRGUsedThresholdData(string id, bool isReadonly, string conditionDataID, string inj2NameDataID)
			: base(id, ConfigResource.CRGSystemCheckSettingsINJ2, 100, new UnitStrings().Get(UnitStrings.Eid.Unit_C_min),
					0, 9999, 1, false, isReadonly)
		{
			_conditionDataID = conditionDataID;
			_inj2NameDataID = inj2NameDataID;
		}

		public override IIDData CreateChanged(IValueAbstruct newValue)
		{
			// The copy is rebuilt with the same two IDs so it keeps its dependencies, and only
			// then is the new value applied.
			Inj2CRGUsedThresholdData data = new Inj2CRGUsedThresholdData(this.GetID(), this.IsReadonly(), _conditionDataID, _inj2NameDataID);
			data.Update(newValue);
			return data;
		}

		public Calvetix.GCKeyValueMetaData.IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
		{
			if (!IsEnabled(candidateRelatedValues))
			{
				return new Calvetix.GCGenericData.ValidationResult(true);
			}

			return base.Validate(value);
		}

		public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
		{
			ValueProvider provider = new ValueProvider(candidateRelatedValues);

			bool crgUse;
			if (!provider.TryGetBool(_conditionDataID, out crgUse))
			{
				// A missing or non-bool condition counts as disabled, so Validate reports success
				// without checking the range.
				return false;
			}

			return (crgUse && IsAvailable());
		}

		public List<string> GetRelatedIDs()
		{
			// Both IDs are listed so the caller can supply their values in candidateRelatedValues.
			return new List<string>() { _conditionDataID, _inj2NameDataID };
		}

		public string GetDisplayName(List<IValueAbstruct> candidateRelatedValues)
		{
			ValueProvider provider = new ValueProvider(candidateRelatedValues);

			string formatOfInj2Name;
			if (!provider.TryGetString(_inj2NameDataID, out formatOfInj2Name))
			{
				// Without the name value, the plain resource label is used instead of the
				// formatted one.
				return base.GetDisplayName();
			}

			return string.Format(ConfigResource.CRGSystemCheckSettingsINJ2_FORMAT, formatOfInj2Name);
		}
	}
}
