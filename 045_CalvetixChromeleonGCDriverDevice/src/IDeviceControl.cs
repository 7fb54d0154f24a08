/*
 * Defines the base contract the driver uses for one instrument. It covers connection and run
 * state, the simulation and manual-run flags, status lookup by key-value ID, taking monitor trace
 * data off in a list, and a lost-communication event. The run, sequence and connection interfaces
 * in this namespace extend it, so any of those objects can be passed wherever IDeviceControl is
 * expected.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.Types;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// Handlers receive only the message text, with no sender argument.
    /// </summary>
    public delegate void LostCommunicationEventHandler(string message);

    public interface IDeviceControl
    {

        #region Properties
        bool IsController();
        DDKConnectionState ConnectionState { get; }
        /// <summary>
        /// Unlike ConnectionState and DeviceRunState, this state has a setter, so callers can
        /// change it from outside.
        /// </summary>
        DDKRunState DDKRunState { get; set; }
        bool IsManualRun { get; set; }
        bool IsSimulationMode { get; }
        EDeviceRunStates DeviceRunState { get; }
        #endregion

        #region Events

        event LostCommunicationEventHandler LostCommunication;

        #endregion

        #region Methods

        List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace();
        IUCKeyValue GetStatusKeyValue(string keyValueID);
        IUCKeyIdentification GetStatusKeyIdentification(string keyValueID);
        string GetInstrumentStatus(bool isParentStatus);
        void UpdateInstrumentStatusXml();
        void Terminate();

        #endregion 
    }
}
