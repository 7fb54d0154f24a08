/*
 * Declares the device-side system check operations. Every method takes an
 * ICMSystemCheckControlData, so the caller supplies how requests and responses are encoded.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    public interface ISystemCheckControl
    {
        bool IsSimulationMode
        {
            get;
        }

        void StartSystemCheck(ICMSystemCheckControlData controlData);

        void AbortSystemCheck(ICMSystemCheckControlData controlData);

        SystemCheckState GetSystemCheckState(ICMSystemCheckControlData controlData);

        bool IsReadyForSystemCheck(ICMSystemCheckControlData controlData);

        void SetSystemCheckOption(ICMSystemCheckControlData controlData, SystemCheckOptionData option);

        /// <summary>
        /// Unlike the other methods, this also takes the set-property event and a property ID,
        /// matching PreflightSetOption on the control data.
        /// </summary>
        bool PreflightSetSystemCheckOption(SetPropertyEventArgs args, ICMSystemCheckControlData controlData, string propertyID);

        SystemCheckStatusData GetSystemCheckStatus(ICMSystemCheckControlData controlData);

        string GetSystemCheckResult(ICMSystemCheckControlData controlData);
    }
}
