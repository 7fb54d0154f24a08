/*
 * Declares a factory that builds the per-channel AcquisitionInfo list from a unique ID, method XML
 * and converted property values.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public interface IAcqFlagsFactory
    {
        List<AcquisitionInfo> Create(UCIFUniqueID ucID, string methodXML, List<IPropertyValueInternal> values);
    }
}
