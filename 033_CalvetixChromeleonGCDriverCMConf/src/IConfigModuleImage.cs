using System.Drawing;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Represents a module image interface
    /// </summary>
    public interface IConfigModuleImage
    {
        /// <summary>
        /// get module image by module id
        /// </summary>
        /// <param name="moduleID">module id</param>
        /// <returns>big image</returns>
        Image GetModuleImage(string moduleID);
    }
}
