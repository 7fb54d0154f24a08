/*
 * Declares building an IRelatedValueFactory from a target ModuleUniqueID and a list of candidate
 * MethodUIValueGetter objects.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
	public interface IRelatedValueFactoryCreator
	{
		IRelatedValueFactory Cerate(ModuleUniqueID targetUID, List<MethodUIValueGetter> candidateGetters);
	}
}
