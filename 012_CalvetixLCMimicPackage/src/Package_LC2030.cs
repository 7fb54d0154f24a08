/*
 * Serves this assembly's package definition XML and its resource manager to IPackage callers, both
 * read from the generated Properties.Resources class.
 */
using Calvetix.LCMimic.Package;
using Calvetix.ChromeleonLCDriver.Infrastructure;
namespace Calvetix.LCMimic.Package
{
    /// <summary>
    /// シム仕様パッケージクラスです。
    /// </summary>
    public class Package_LC2030 : IPackage
    {
        /// <summary>
        /// パッケージ定義ファイルを取得する
        /// </summary>
        /// <returns></returns>
        public string GetPackageDefinitionXML()
        {
            // Looked up under the Resources.Culture override; when that is unset the current UI
            // culture applies.
            return Properties.Resources.PackageDefinition_XML;
        }
        /// <summary>
        /// Resourceファイルを取得する
        /// </summary>
        /// <returns></returns>
        public System.Resources.ResourceManager GetResourceManager()
        {
            // Returns the single cached manager, so callers can fetch the other entries by key.
            return Properties.Resources.ResourceManager;
        }
    }

}
