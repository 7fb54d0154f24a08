/*
 * Extends DoubleData with a visibility flag that starts true and changes only through
 * UpdateVisible. CreateChanged is overridden so copies stay DoubleDataVisible and keep the flag.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
	public class DoubleDataVisible : DoubleData, IMetaDataVisible
	{
		private bool _isVisible = true;


		public DoubleDataVisible(
			string id,
			string displayName,
			double defaultValue,
			string unit,
			double min,
			double max,
			double increment,
			bool available,
			bool isReadonly)
			: base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
		{
		}

		public DoubleDataVisible(
			string id,
			string displayName,
			double defaultValue,
			string unit,
			double min,
			double max,
			double increment,
			bool available,
			bool isReadonly,
			double value)
			: base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
		{
		}


		/// <summary>
		/// Settings are read back through the base getters. For a non-double argument the copy
		/// comes from the constructor without a value, so it starts at the default value rather
		/// than at this item's current value, which is what DoubleData.CreateChanged keeps.
		/// </summary>
		public override IIDData CreateChanged(IValueAbstruct value)
		{
			IValueDouble idouble = value as IValueDouble;
			// Copies are built through the base getters; the visibility flag is carried over to the
			// copy.
			if (idouble == null) return new DoubleDataVisible(this.GetID(), this.GetDisplayName(), this.GetDefaultDoubleValue(), this.GetUnitString(), this.GetMin(), this.GetMax(), this.GetIncrement(), this.IsAvailable(), this.IsReadonly()) { _isVisible = this._isVisible };

			return new DoubleDataVisible(this.GetID(), this.GetDisplayName(), this.GetDefaultDoubleValue(), this.GetUnitString(), this.GetMin(), this.GetMax(), this.GetIncrement(), this.IsAvailable(), this.IsReadonly(), idouble.GetValue()) { _isVisible = this._isVisible };
		}


		#region implements IMetaDataVisible

		public bool IsVisible()
		{
			return this._isVisible;
		}

		public void UpdateVisible(bool isVisible)
		{
			this._isVisible = isVisible;
		}

		#endregion

	}
}
