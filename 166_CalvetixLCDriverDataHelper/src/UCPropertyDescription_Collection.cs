/*
 * Describes a property whose value is a collection, holding the entry identifications and an
 * optional default collection. Default values are a clone of that default, or a new empty
 * UCProperty_Collection when none was given, and are restamped with this description's ID.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	//グループなし

	//UCProperty_Collection で表示されるのは Entries
	class UCPropertyDescription_Collection : UCPropertyDescriptionBase, IUCKeyIdentificationCollection
	{
		IUCKeyIdentification[] _entries;
		IUCKeyValueCollection _defaultValue;

		public UCPropertyDescription_Collection(string id, string name, IUCKeyIdentification[] entries, IUCKeyValueCollection defaultValue, eKeyIdentificationAccessModeTypes accessMode)
			: base(id, name, accessMode)
		{
			_entries = entries;
			_defaultValue = defaultValue;
		}
		public UCPropertyDescription_Collection(string id, UCPropertyDescription_Collection src)
			: base(id, src)
		{
			// The copy shares the same entries array and default object with src rather than
			// duplicating them.
			_entries = src._entries;
			_defaultValue = src._defaultValue;
		}
		override public IUCKeyValue CreateValue()
		{
			return new UCProperty_Collection() { ID = ID };
		}

		#region CheckSetValue
		override public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			bool ret = base.CheckSetValue(value, out result);
			if (ret)
			{
				if (!(value is IUCKeyValueCollection))
				{
					result = EResourceResult.InvalidArgument;
					ret = false;
				}
			}
			return ret;
		}
		#endregion
		#region IUCKeyIdentificationCollection メンバ

		public IUCKeyIdentification[] Entries
		{
			get
			{
				if (_entries != null)
				{
					// Returns a shallow copy so callers cannot replace the stored entries; the
					// entry objects themselves are shared.
					return (IUCKeyIdentification[])_entries.Clone();
				}
				return null;
			}
		}

		#endregion
		public override IUCKeyValue CreateDefaultValue()
		{
			IUCKeyValueCollection retVal;
			if (_defaultValue == null)
			{
				retVal = new UCProperty_Collection();
			}
			else
			{
				// The default must implement ICloneable, otherwise this cast throws
				// InvalidCastException. Cloning first means setting ID below does not touch the
				// stored default, as long as Clone returns a new object.
				retVal = (IUCKeyValueCollection)((System.ICloneable)_defaultValue).Clone();
			}
			retVal.ID = ID;
			return retVal;
		}
	}
}
