using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    public interface IHS10CtrlValve
    {
        /// <summary>
        /// Valve Control On/Off
        /// </summary>
        /// <param name="valveID">Valve ID</param>
        /// <param name="on">On/Off</param>
        void ValveOnOff(ValveID valveID, bool on);
    }
}
