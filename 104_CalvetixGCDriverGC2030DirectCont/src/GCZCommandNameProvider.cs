/*
 * Resolves a command id to a display name from the driver resources, in invariant or current
 * culture, and falls back to the id itself when no entry exists.
 */
using System.Resources;
using System.Globalization;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class GCZCommandNameProvider
    {
        public string GetName(string id, bool isInvaliant)
        {
            var name = isInvaliant ? _displayNameManager.GetString(id, CultureInfo.InvariantCulture) : _displayNameManager.GetString(id); 
            return name ?? id;                
        }

        private ResourceManager _displayNameManager = DirectControlResource.ResourceManager;
    }
}
