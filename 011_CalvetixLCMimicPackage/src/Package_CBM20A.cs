/*
 * Serves the package definition XML and the resource manager, both taken from the project's
 * embedded resources, through the IPackage interface.
 */
using System.Resources;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.LCMimic.Package
{
    /// <summary>
    /// Implementation of the IPackage interface
    /// </summary>
    public class Package_CBM20A : IPackage
    {
        #region "IPackage methods"

        public string GetPackageDefinitionXML()
        {
            // Returns the resource text as stored, without parsing or validating it.
            return Properties.Resources.PackageDefinition_XML;
        }

        public ResourceManager GetResourceManager()
        {
            return Properties.Resources.ResourceManager;
        }

        #endregion
    }
}
