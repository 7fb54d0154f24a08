/*
 * Two numeric items whose validation a condition on related values switches on and off.
 * OnOffDoubleData extends DoubleData with an IOnOffCondition, and OnOffDoubleDataInput extends
 * DoubleDataInput with an ICondition that may also control read-only state. In both, a disabled
 * item passes dependent validation without checks. CreateChanged builds a fresh item with the same
 * settings and condition, then applies the new value.
 */
using System.Collections.Generic;

using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
	public class OnOffDoubleDataInput : DoubleDataInput, IMetaDataDependentInputValidate, IMetaDataDependentReadOnly, IMetaDataDependentValidate
	{
		/// <summary>
		/// Capabilities are found by casting: IOnOffCondition drives enabling and
		/// IOnOffConditionReadonly drives read-only state; a condition with neither leaves both to
		/// the item's own flags.
		/// </summary>
		private ICondition _condition;

		public OnOffDoubleDataInput(
			string id,
			string displayName,
			double defaultValue,
			string unit,
			double min,
			double max,
			double increment,
			bool available,
			bool isReadonly,
			ICondition condition)
			: base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
		{
			this._condition = condition;
		}

		public override IIDData CreateChanged(IValueAbstruct newValue)
		{
			// The copy starts at the default value and newValue is then applied through Update,
			// whose result is ignored, so a rejected value leaves the copy at the default. The
			// increment passed is GetInputIncrement.
			OnOffDoubleDataInput changed = new OnOffDoubleDataInput(this.GetID(), this.GetDisplayName(), this.GetDefaultDoubleValue(), this.GetUnitString(), this.GetMin(), this.GetMax(), this.GetInputIncrement(), this.IsAvailable(), this.IsReadonly(), _condition);
			changed.Update(newValue);
			return changed;
		}

		#region Implements IMetaDataDependentValidate


		public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
		{
			if (IsEnabled(candidateRelatedValues) == false)
			{
				return new ValidationResult(true);
			}

			return this.Validate(value);
		}


		public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
		{
			IOnOffCondition cond = this._condition as IOnOffCondition;
			if (cond == null) return this.IsAvailable();
			return cond.IsEnabled(candidateRelatedValues) && this.IsAvailable();
		}

		public bool IsReadonly(List<IValueAbstruct> candidateRelatedValues)
		{
			IOnOffConditionReadonly cond = this._condition as IOnOffConditionReadonly;
			if (cond == null) return this.IsReadonly();
			// Read-only if either the condition or the item's own flag says so.
			return cond.IsReadonly(candidateRelatedValues) || this.IsReadonly();
		}


		public List<string> GetRelatedIDs()
		{
			return this._condition.GetRelatedDataIDs();
		}

		/// <summary>
		/// Same gating as Validate, but an enabled item checks the value through
		/// ValidateInputValue.
		/// </summary>
		public IValidationResult ValidateDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct displayValue)
		{
			if (IsEnabled(candidateRelatedValues) == false)
			{
				return new ValidationResult(true);
			}

			return this.ValidateInputValue(displayValue);
		}


		#endregion
	}


	public class OnOffDoubleData : DoubleData, IMetaDataDependentValidate
	{
		private IOnOffCondition _condition;

		public OnOffDoubleData(
			string id,
			string displayName,
			double defaultValue,
			string unit,
			double min,
			double max,
			double increment,
			bool available,
			bool isReadonly,
			IOnOffCondition condition)
			: base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
		{
			this._condition = condition;
		}


		public OnOffDoubleData(
			string id, 
			string displayName,
			double defaultValue,
			string unit,
			double min,
			double max,
			double increment,
			bool available,
			bool isReadonly,
			double value,
			IOnOffCondition condition)
			: base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
		{
			this._condition = condition;
		}

		public override IIDData CreateChanged(IValueAbstruct newValue)
		{
			// Builds the copy at the default value, then applies newValue with DoubleData.Update;
			// if that returns InvalidID or InvalidType, the copy keeps the default value.
			OnOffDoubleData changed = new OnOffDoubleData(this.GetID(), this.GetDisplayName(), this.GetDefaultDoubleValue(), this.GetUnitString(), this.GetMin(), this.GetMax(), this.GetIncrement(), this.IsAvailable(), this.IsReadonly(), this._condition);
			changed.Update(newValue);
			return changed;
		}

		#region Implements IMetaDataDependentValidate


		public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
		{
			if (IsEnabled(candidateRelatedValues) == false)
			{
				return new ValidationResult(true);
			}

			return this.Validate(value);
		}


		public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
		{
			// Both the condition and availability must be true; a disabled item accepts any value
			// in the Validate above.
			return this._condition.IsEnabled(candidateRelatedValues) && this.IsAvailable();
		}


		public List<string> GetRelatedIDs()
		{
			return this._condition.GetRelatedDataIDs();
		}

		#endregion
	}
}
