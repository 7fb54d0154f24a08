/*
 * Pairs one UC value ID with a DDK property ID. IsThis asks the UC ID whether it matches a key and
 * its parents, and Get returns the DDK ID.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public class MapIDConverterElement
	{
		UCValueId _ucID;
		PropertyValueId _ddkID;

		public MapIDConverterElement(UCValueId ucID, PropertyValueId ddkID)
		{
			_ucID = ucID;
			_ddkID = ddkID;
		}

		public bool IsThis(string ucID, List<string> ucParentIDs)
		{
			return _ucID.IsThis(ucID, ucParentIDs);
		}

		public PropertyValueId Get()
		{
			return _ddkID;
		}
	}
}
