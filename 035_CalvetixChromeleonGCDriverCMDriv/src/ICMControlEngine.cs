/*
 * Common contract for control engines. It covers the device number and a parent number, the
 * termination timeout and delayed termination, and the ready property. It also covers attaching
 * sub-engines, injection and preflight notifications, manual acquisition mode, sequence process
 * info, a lost-communication handler and termination.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// CMの制御エンジンの共通インターフェース
    /// </summary>
    public interface ICMControlEngine
    {
        int GetDeviceNumber();

        void SetParentDeviceNumber(int parentDeviceNumber);

        void SetTerminationTimeout(int timeout);

        void SetDelayTermination(bool enabledDelay);

        void UpdateReadyProperty(bool isReady);

        void AddSubOne(ICMControlEngine subControl);

        void NotifyInjected();

        void SetManualAcqMode(bool isManual);

        void SetSequenceProcessInfo(SequenceProcessInfo sequenceProcessInfo);

        void OnPreflightBegin();

        void OnInjectBroadCasted();

        void Terminate();

        void SetLostCommunicationHandler(ILostConnectionHandler handler);
    }
}
