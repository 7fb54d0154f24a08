/*
 * Supplies the UC key-value IDs to read for a device; the short Store overload of MethodConverter
 * passes this list on to the full overload.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public interface IIDResolverKeyValue
    {
        List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, IUCProcessIFBase processIF);
    }

}
