using System;

namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// COM interface to the native controller; method order defines the vtable, so entries must not
    /// be reordered, inserted or removed. Booleans come back as int, nonzero meaning true; batch,
    /// method, settings and record data cross as byte arrays in an object.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C9F780D0-641F-4452-AD0E-3AF4E2A347F2")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IHS20CtrlWrap
    {
        void GetDeviceList(out object listSerialNo);
        void Connect(string serialNo, string regKey);
        void Disconnect();
        void IsConnect(out int isConnect);
        /// <summary>
        /// The instrument status and the batch status are two records.
        /// </summary>
        void GetStatus(out object instStatus, out object batchStatus);
        void GetInstProperty(uint propID, out object propValue);
        void SetInstProperty(uint propID, object propValue);
        void HeaterOnOff(int onOff);
        void IsHeaterOn(out int on);
        void SetHeaterTargetValue(ushort heaterID, double value);
        void ValveOnOff(ushort valveID, ushort onOff);
        void ValveForceReset();
        void ResetCounter(ushort counterID);
        void SetCounterThreshold(ushort counterID, uint threshold);
        void GetError(out int num, out object errorInfo);
        void DownloadMethod(object method);
        /// <summary>
        /// Takes a raw IUnknown pointer; the cookie returned must be passed to UnadviseEventSink.
        /// </summary>
        void AdviseEventSink(IntPtr iunknown, out uint cookie);
        void UnadviseEventSink(uint cookie);
        void GetSystemStatus(out uint status, out uint addInfo);
        void DownloadBatch(object scheduleInfo);
        void StartBatch(ushort startLineNo);
        void StopBatch(uint option);
        void CanStartBatch(out int ok);
        void IsBatchRunning(out int running);
        void GetSamplingLog(ushort lineNo, out object samplingLog);
        void StartSystemCheck(object settings);
        void StopSystemCheck();
        void GetSystemCheckStatus(out object systemCheckStatus);
        void GetSystemCheckResult(out object systemCheckResult);
        /// <summary>
        /// Demo mode is an int flag; the model the demo HS-20 plays comes with it.
        /// </summary>
        void SetDemoMode(int demoMode, ushort instType, ushort transferType, ushort valveType, int enableBCR);
        void GetDemoMode(out int demoMode);
    }
}
