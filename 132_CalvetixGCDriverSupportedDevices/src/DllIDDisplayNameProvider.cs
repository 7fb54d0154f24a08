/*
 * Turns an EDllID into a display name by using the member's name as the key into the NamesResource
 * strings.
 */
using Calvetix.GCDriver.SupportedDevices;
using System.Text;

namespace Calvetix.GCDriver.SupportedDevices
{
    public class DllIDDisplayNameProvider
    {
        public string GetDisplayName(EDllID dllID)
        {
            string enumStr = dllID.ToString();

            var resSrc = NamesResource.ResourceManager;
            var resStr = resSrc.GetString(enumStr);

            // A missing key gives null, which callers receive as an empty string.
            if (string.IsNullOrEmpty(resStr))
            {
                return string.Empty;
            }
            return resStr;
        }
    }
}
