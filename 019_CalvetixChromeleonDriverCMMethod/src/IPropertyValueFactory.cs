/*
 * Extends IPropertyValueFactoryRC with a method that builds a list of property values from a stage
 * collection.
 */
using System.Collections.Generic;

using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    public interface IPropertyValueFactory : IPropertyValueFactoryRC
    {
        List<IPropertyValue> CreateByStages(IStageCollection stages);
    }
}
