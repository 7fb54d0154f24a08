using System.Drawing;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Default
    /// </summary>
    public class DefaultConfigModuleImage : IConfigModuleImage
    {
        /// <summary>
        /// get module image
        /// </summary>
        /// <param name="moduleID">module id</param>
        /// <returns>image</returns>
        public Image GetModuleImage(string moduleID)
        {
             // Every module gets the same blank 24 by 20 bitmap; a new one per call, owned by the
             // caller.
             return new Bitmap(24, 20);
        }
    }
}
