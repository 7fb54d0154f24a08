/*
 * Settable holder implementing IUCInitializeDeviceFlags; baseline check, preview and shutdown all
 * default to false.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class UCInitializeDeviceFlags : IUCInitializeDeviceFlags
    {
        public bool BaselineCheck { get; set; }
        public bool Preview { get; set; }
        public bool Shutdown { get; set; }
    }
}
