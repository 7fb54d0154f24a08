/*
 * Describes a command key: it carries only an ID and a name and always reports itself as
 * write-only. It does not derive from UCPropertyDescriptionBase, so it has no value creation or
 * write check.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	//グループなし

	class UCPropertyDescription_Command : IUCKeyIdentification, IUCKeyIdentificationAccessMode
	{

		string _id;
		string _name;
		public string ID
		{
			get { return _id; }
		}

		public string Name
		{
			get { return _name; }
		}

		public UCPropertyDescription_Command(string id, string name)
		{
			_id = id;
			_name = name;
		}

		public eKeyIdentificationAccessModeTypes AccessMode
		{
			get { return eKeyIdentificationAccessModeTypes.WriteOnly; }
		}
	}
}
