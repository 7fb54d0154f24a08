/*
 * Creates a related value factory for the target module but ignores the candidate getters, so that
 * factory has nothing registered and yields an empty list.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class NullRelatedValueFactoryCreator : IRelatedValueFactoryCreator
    {
        public IRelatedValueFactory Cerate(ModuleUniqueID targetUID, List<MethodUIValueGetter> candidateGetters)
        {
            return new RelatedValueFactory(targetUID);
        }
    }

}
