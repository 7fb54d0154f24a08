/*
 * Ignores the candidate getters and returns a RelatedValueFactory built only from the target
 * module id.
 */
using System.Collections.Generic;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class NullRelatedValueFactoryCreator : IRelatedValueFactoryCreator
    {
        public IRelatedValueFactory Cerate(ModuleUniqueID targetUID, List<MethodUIValueGetter> candidateGetters)
        {
            return new RelatedValueFactory(targetUID);
        }
    }
}
