/*
 * Returns the same LC system icon for every device, whatever name is passed.
 */
using System.Drawing;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
  public class DefaultMethodPageIconProvider : IMethodPageIconProvider
  {
    public Icon GetIcon(string deviceName)
    {
      return DeviceIcon.LcSystem;
    }
  }
}
