/*
 * Builds an IRelatedValueFactory for the device named by targetUID from candidate
 * MethodUIValueGetter objects.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public interface IRelatedValueFactoryCreator
    {
        IRelatedValueFactory Cerate(ModuleUniqueID targetUID, List<MethodUIValueGetter> candidateGetters);
    }
}
