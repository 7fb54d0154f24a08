/*
 * Reads and writes instrument properties chosen by InstPropertyID, with values passed as untyped
 * objects.
 */
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    public interface IHS10CtrlConfig
    {
        void GetInstProperty(InstPropertyID propID, out object propValue);
        void SetInstProperty(InstPropertyID propID, object propValue);
    }
}
