using System.Drawing;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// Provides Chromeleon module images.
    /// </summary>
    public interface IConfigModuleImages
    {
        /// <summary>
        /// Returns an image that is assigned to the specified module.
        /// </summary>
        /// <param name="moduleID">The module ID.</param>
        Image GetModuleImage(string moduleID);
    }
}
