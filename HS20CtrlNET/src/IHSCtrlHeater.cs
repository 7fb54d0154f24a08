namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// Heater Control Interface; a refused call throws
    /// </summary>
    public interface IHSCtrlHeater
    {
        /// <summary>
        /// Turn on or off the heater
        /// </summary>
        /// <param name="on">Heater Control Flag</param>
        void HeaterOnOff(bool on);

        /// <summary>
        /// Set Heater Target Value
        /// </summary>
        /// <param name="heaterID">Heater ID</param>
        /// <param name="value">Preparation Target Temperature(℃)</param>
        void SetHeaterTargetValue(HeaterID heaterID, double value);
    }
}
