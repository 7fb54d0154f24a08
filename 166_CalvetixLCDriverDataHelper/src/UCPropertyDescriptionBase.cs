/*
 * Holds the identity of one described property (an ID, a display name and an access mode) and
 * provides the write check that the typed descriptions build on. Derived types add a value type,
 * limits or choices. They create blank and default values stamped with their own ID, and they
 * narrow CheckSetValue further only after this class has approved the access mode. The copy
 * constructor lets one description be reused under a new ID.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	abstract class UCPropertyDescriptionBase : IUCKeyIdentification, IUCKeyIdentificationDefault, IUCKeyIdentificationAccessMode
	{
		string _id;
		string _name;
		eKeyIdentificationAccessModeTypes _accessMode;

		protected UCPropertyDescriptionBase(string id, string name, eKeyIdentificationAccessModeTypes accessMode)
		{
			_id = id;
			_name = name;
			_accessMode = accessMode;
		}
		/// <summary>
		/// Copies the name and access mode from src but takes a fresh ID, so one template can be
		/// cloned for several keys.
		/// </summary>
		protected UCPropertyDescriptionBase(string id, UCPropertyDescriptionBase src)
		{
			_id = id;
			_name = src._name;
			_accessMode = src._accessMode;
		}

		#region IUCKeyIdentification メンバ

		public string ID
		{
			get { return _id; }
		}

		public string Name
		{
			get { return _name; }
		}

		#endregion
		#region abstract
		/// <summary>
		/// Throws unless overridden. The Bool, Collection, Double, Int and String descriptions
		/// override it to return a value preset to their default and stamped with their own ID.
		/// </summary>
		virtual public IUCKeyValue CreateDefaultValue()
		{
			throw ExceptionHelper.CreateNotImplementedException(true);
		}
		public abstract IUCKeyValue CreateValue();
		#endregion
		/// <summary>
		/// Only WriteOnly and ReadWrite pass. Any other mode yields AccessDenied. Overrides call
		/// this first and run their own checks only when it succeeds.
		/// </summary>
		virtual public bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
		{
			if (_accessMode == eKeyIdentificationAccessModeTypes.WriteOnly
				|| _accessMode == eKeyIdentificationAccessModeTypes.ReadWrite)
			{
				result = EResourceResult.OK;
				return true;
			}
			result = EResourceResult.AccessDenied;
			return false;

		}
		#region IUCKeyIdentificationAccessMode メンバ



		public eKeyIdentificationAccessModeTypes AccessMode
		{
			get { return _accessMode; }
		}
		#endregion
	}
}
