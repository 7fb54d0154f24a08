using System;
using System.Collections.Generic;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// HS-20 Control Interface
    /// </summary>
    public interface IHS20Ctrl
        : IHSCtrlConfig,
          IHSCtrlStatus,
          IHSCtrlConsumables,
          IHSCtrlHeater,
          IHSCtrlValve,
          IHSSystemCheck
    {
        /// <summary>
        /// Get Serial No
        /// </summary>
        /// <param name="listSerialNo">Serial No</param>
        void GetDeviceList(out List<string> listSerialNo);

        /// <summary>
        /// HS-20 Connect
        /// </summary>
        /// <param name="serialNo">Serial No</param>
        /// <param name="regKey">Registration Key</param>
        /// <param name="demoConfig">装置構成</param>
        /// <returns>接続結果</returns>
        bool Connect(string serialNo, string regKey, HS20DemoConfigData demoConfig);

        /// <summary>
        /// HS-20 Disconnect
        /// </summary>
        void Disconnect();

        /// <summary>
        /// HS-20 Connect Status
        /// </summary>
        /// <returns>HS-20 Connect Status</returns>
        bool IsConnect();

        /// <summary>
        /// Download Batch
        /// </summary>
        /// <param name="batchTable">HS20BatchTable Class</param>
        /// <returns>Batch Download Result</returns>
        bool DownloadBatch(HS20BatchTable batchTable);

        /// <summary>
        /// Start Batch
        /// </summary>
        /// <param name="startLineNo">Start Line No</param>
        void StartBatch(ushort startLineNo);

        /// <summary>
        /// Stop Batch
        /// </summary>
        /// <param name="option">Stop Option</param>
        void StopBatch(BatchStopOptions option);

        /// <summary>
        /// Download Method
        /// </summary>
        /// <param name="preprocess">preprocess conditions</param>
        void DownloadMethod(HS20BatchPreprocess preprocess);

        /// <summary>
        /// Batch Start Availability
        /// </summary>
        /// <returns>Batch Start Availability Result</returns>
        bool CanStartBatch();

        /// <summary>
        /// Sampling Log Acquisition; the log stays as given when the call fails
        /// </summary>
        /// <param name="lineNo">Batch Line Number</param>
        /// <param name="samplingLog">Sampling Log</param>
        void GetSamplingLog(ushort lineNo, ref HS20SamplingLog samplingLog);

        /// <summary>
        /// Demo Mode judged
        /// </summary>
        /// <returns>Is Demo Mode</returns>
        bool IsDemoMode();

        /// <summary>
        /// Batch Start event
        /// </summary>
        event EventHandler BatchStarted;

        /// <summary>
        /// Batch End event
        /// </summary>
        event EventHandler BatchFinished;

        /// <summary>
        /// disconnect event
        /// </summary>
        event EventHandler Disconnected;

        /// <summary>
        /// Error Occurred event
        /// </summary>
        event RaiseErrorEventHandler ErrorOccurred;

        /// <summary>
        /// Description of Checking power plug
        /// </summary>
        event EventHandler CheckPowerPlug;

        /// <summary>
        /// Description of System Status Changed
        /// </summary>
        event SystemStatusChangedEventHandler SystemStatusChanged;

        /// <summary>
        /// The GC was triggered for a watched batch line
        /// </summary>
        event SamplingLogInjectedEventHandler SamplingLogInjected;

        /// <summary>
        /// The sampling log of a watched batch line is final
        /// </summary>
        event SamplingLogInjectedEventHandler SamplingLogFixed;
    }
}
