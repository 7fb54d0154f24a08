/*
 * Looks up help text for a driver property. Only the SAMPLER module has a help resource table, in
 * which the resource name is the property ID with dots replaced by underscores. Other modules get
 * the ID itself back. For SAMPLER, a lookup that throws one of the caught exceptions yields an
 * empty string, while a name absent from the table gets GetString's null.
 */
using System.Resources;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    public static class HS20PropertyHelpFactory
    {
        public static string CreateHelpText(string moduleID, string id)
        {
            ResourceManager resource = null;
            switch (moduleID)
            {
                case "SAMPLER":
                    resource = Resources.PropertyHelp.ResourceManager;
                    break;
                /* no help text for other modules. */
                default:
                    break;
            }

            if (resource == null)
            {
                return id;
            }

            string resourceName = CreateResourceName(id);
            string helpText = "";
            try
            {
                helpText = resource.GetString(resourceName);
            }
            catch (System.InvalidOperationException)
            {
                helpText = "";
            }
            catch (MissingManifestResourceException)
            {
                helpText = "";
            }
            catch (System.ArgumentNullException)
            {
                helpText = "";
            }
            return helpText;
        }

        private static string CreateResourceName(string ddkID)
        {
            string name = ddkID;
            // For example, "Oven.Temp" becomes the resource name "Oven_Temp".
            name = name.Replace('.', '_');
            return name;
        }
    }
}
