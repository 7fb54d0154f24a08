/*
 * Exposes a single event, LogError2, for raising extended log entries.
 */
using Calvetix.UniversalControl.Types;

namespace Calvetix.UniversalControl.ControlInterfaces
{
    public interface IUCControlIFExtendedLogInformation
    {
        event ControlLogError2EventHandler LogError2;
    }
}
