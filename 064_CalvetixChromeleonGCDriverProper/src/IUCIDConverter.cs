/*
 * Maps a UC key together with its list of parent keys to a DDK PropertyValueId.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public interface IUCIDConverter
	{
		PropertyValueId Convert(string id, List<string> parentIDs);
	}
}
