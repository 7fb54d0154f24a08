using System.Resources;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Implemented by a package assembly: hands out its package definition XML and the resources
    /// whose names the definition uses.
    /// </summary>
    public interface IPackage
    {
        string GetPackageDefinitionXML();

        ResourceManager GetResourceManager();
    }
}
