/*
 * Maps a module ID string to a System.Drawing image.
 */
using System.Drawing;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IConfigModuleImage
    {
        Image GetModuleImage(string moduleID);
    }
}
