/*
 * Tells whether a device ID names a heater or an APC by searching the matching status list in the
 * status object given at construction; the ID counts as known if any entry's GetID equals it.
 */
using System.Linq;
using Calvetix.GCDriver.GC2030Status;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class CommandIDChecker
    {
        private GCZStatusData _refGCZStatusData;

        public CommandIDChecker(GCZStatusData refGCZStatusData)
        {
            _refGCZStatusData = refGCZStatusData;
        }

        public bool IsHeaterID(string commandDeviceID)
        {
            return _refGCZStatusData.HeatersStatus.FirstOrDefault(one => one.GetID() == commandDeviceID) != null;
        }

        public bool IsApcID(string commandDeviceID)
        {
            return _refGCZStatusData.APCsStatus.FirstOrDefault(one => one.GetID() == commandDeviceID) != null;
        }
    }
}
