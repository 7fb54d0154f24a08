/*
 * Describes how system check data is turned into requests, parsed from responses and exchanged
 * with the device. Every member takes a DriverLogger. Apart from request creation and response
 * parsing, each member works through the IDeviceControl passed to it. The software information
 * getter returns its data through an out parameter and reports with a bool.
 */
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    public interface ICMSystemCheckControlData
    {
        #region convert data

        string CreateControlRequest(string command, DriverLogger logger);

        #endregion

        /// <summary>
        /// Takes the device response as an XML string, the counterpart of CreateControlRequest.
        /// </summary>
        bool ParseResponse(string responseXml, DriverLogger logger);

        SystemCheckState GetState(IDeviceControl deviceControl, DriverLogger logger);

        bool GetKeyLock(IDeviceControl deviceControl, DriverLogger logger);

        bool SetOption(IDeviceControl deviceControl, SystemCheckOptionData option, DriverLogger logger);

        bool PreflightSetOption(SetPropertyEventArgs args, IDeviceControl deviceControl, string proeprtyID, DriverLogger logger);

        bool SetSoftwareInformation(IDeviceControl deviceControl, CMSystemCheckSoftwareInfo information, DriverLogger logger);

        bool GetSoftwareInformation(IDeviceControl deviceControl, out CMSystemCheckSoftwareInfo information, DriverLogger logger);

        SystemCheckStatusData GetSystemCheckStatus(IDeviceControl deviceControl, DriverLogger logger);

        string GetResult(IDeviceControl deviceControl, DriverLogger logger);
    }
}
