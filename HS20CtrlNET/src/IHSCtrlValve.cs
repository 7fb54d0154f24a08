namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// Valve Control Interface; a refused call throws
    /// </summary>
    public interface IHSCtrlValve
    {
        /// <summary>
        /// Valve Control On/Off
        /// </summary>
        /// <param name="valveID">Valve ID</param>
        /// <param name="on">On/Off</param>
        void ValveOnOff(ValveID valveID, bool on);

        /// <summary>
        /// Returns every valve to its home position
        /// </summary>
        void ValveForceReset();
    }
}
