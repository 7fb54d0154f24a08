/*
 * Maps the HS10 device ID to its module display name: IsThis matches the enum's string form
 * exactly, and GetDisplayResource returns any other ID unchanged.
 */
using Calvetix.GCDriver.ApplicationIF;
using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.HS10
{
    internal class HS10RunInstInfoDisplayProvider : IRunInstInfoDisplayProvider
    {
        public bool IsThis(string device)
        {
            return device == EDllID.HS10.ToString();
        }

        public string GetDisplayResource(string resourcceID)
        {
            if (resourcceID == EDllID.HS10.ToString())
                return ReportResource.ModuleDisplayName;
            else
                return resourcceID;
        }
    }
}
