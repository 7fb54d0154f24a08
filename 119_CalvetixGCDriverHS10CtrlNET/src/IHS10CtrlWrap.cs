/*
 * Describes an IUnknown-based COM interface fixed by its GUID for driving the HS-10. Results come
 * back through out parameters, with flags as int, IDs as ushort or uint, and structured data as
 * object. Because the methods return void, a failing HRESULT surfaces as a .NET exception. The
 * vtable slot order follows the declaration order, so members must not be reordered or inserted.
 */
using System;
using System.Runtime.InteropServices;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    [System.Runtime.InteropServices.GuidAttribute("9497CC91-3BEE-410D-81A6-8AB1D91D7345")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IHS10CtrlWrap
    {
        void GetDeviceList(out object listSerialNo);
        void Connect(string serialNo);
        void Disconnect();
        void IsConnect(out int isConnect);
        void GetStatus(out object instStatus);
        void GetInstProperty(uint propID, out object propValue);
        void SetInstProperty(uint propID, object propValue);
        void HeaterOnOff(int onOff);
        void IsHeaterOn(out int on);
        void SetHeaterTargetValue(ushort heaterID, double value);
        void ValveOnOff(ushort valveID, ushort onOff);
        void ResetCounter(ushort counterID);
        /// <summary>
        /// Returns a count together with the error details packed in one object.
        /// </summary>
        void GetError(out int num, out object errorInfo);
        void DownloadMethod(ushort methodID, object method);
        /// <summary>
        /// Takes a raw IUnknown pointer for the event sink; the returned cookie is the only handle
        /// UnadviseEventSink accepts.
        /// </summary>
        void AdviseEventSink(IntPtr iunknown, out uint cookie);
        void UnadviseEventSink(uint cookie);
        void GetSystemStatus(out uint status, out uint addInfo);
        void DownloadBatch(object scheduleInfo);
        void StartBatch(ushort startLineNo);
        void CanStartBatch(out int ok);
        void IsBatchRunning(out int running);
        void IsBatchStopping(out int stopping);
        void IsBatchAborting(out int aborting);
        void ExecDirectCommand(int command, int param);
        void StopBatch(uint option);
        void GetSamplingLog(ushort lineNo, out object samplingLog);
		void ExecDirectStrCommand(int command, string param);
		void ExecuteFunction(ushort functionID, string param);
		void CanExecuteFunction(ushort functionID, out int ok);
		void SetCounterThreshold(ushort counterID, uint threshold);

        void StartSystemCheck(object settings);
        void StopSystemCheck();
        void GetSystemCheckStatus(out object systemCheckStatus);
        void GetSystemCheckResult(out object systemCheckResult);

        /// <summary>
        /// Demo mode crosses this interface as an int flag, not as a bool.
        /// </summary>
        void SetDemoMode(int demoMode);
        void GetDemoMode(out int demoMode);

        void ClearError();
    }
}
