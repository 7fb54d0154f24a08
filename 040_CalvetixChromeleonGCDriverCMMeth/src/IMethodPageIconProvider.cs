/*
 * Supplies the method page icon for a device, chosen by its name.
 */
using System.Drawing;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IMethodPageIconProvider
    {
        Icon GetIcon(string deviceName);
    }
}
