/*
 * Recognises the HS20 device by its EDllID name and maps that same ID to the module display name;
 * any other resource ID is returned unchanged.
 */
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.ApplicationIF;

namespace Calvetix.GCDriver.HS20
{
    class HS20RunInstInfoDisplayProvider : IRunInstInfoDisplayProvider
    {
        public bool IsThis(string device)
		{
            return device == EDllID.HS20.ToString();
        }

        public string GetDisplayResource(string resourcceID)
        {
            if (resourcceID == EDllID.HS20.ToString())
            {
                return ReportResource.ModuleDisplayName;
            }
            return resourcceID;
        }
    }
}
