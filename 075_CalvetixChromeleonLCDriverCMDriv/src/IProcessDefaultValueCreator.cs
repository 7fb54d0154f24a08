/*
 * Declares creation of default property values for a module from its properties and a process
 * interface method.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface IProcessDefaultValueCreator
    {
        List<IPropertyValueInternal> CreateDefault(ModuleUniqueID uid, List<ICMProperty> allProperties, IUCProcessIFMethod processIf);

        /// <summary>
        /// Fills a step value list from default initial values for the same module.
        /// </summary>
        List<IPropertyValueInternal> FillByDefault(ModuleUniqueID uid,
            List<IPropertyValueInternal> stepValueCollection,
            List<IPropertyValueInternal> defaultInitialCollection);
    }
}
