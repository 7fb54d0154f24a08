/*
 * Builds internal property values for the given UC IDs from a method XML, using the process
 * interface to reach the method's resources.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public interface IPropertyValueFactoryUC
    {
        List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucIDCollection);
    }

}
