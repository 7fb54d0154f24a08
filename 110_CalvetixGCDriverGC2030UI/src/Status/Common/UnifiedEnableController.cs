/*
 * Tracks whether each registered device, keyed by DLL ID, is connected and running. From this it
 * derives an overall connection state and whether a system check may start. SetGC registers the GC
 * device and AddExtDevice adds extension devices. Update refreshes both flags from extension
 * status summaries. ClearExtDeviceID drops the extension devices but re-registers the current GC.
 * CanPerformSystemCheck also reads the system status string supplied through SetSystemOnViewModel.
 */
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Status.Common
{
    class UnifiedEnableController
    {
        public void SetSystemOnViewModel(IViewModelBool gcSystemOnViewModel,
                                         IViewModelString systemStatusViewModel)
        {
            this._gcSystemOnViewModel = gcSystemOnViewModel;
            this._systemStatusViewModel = systemStatusViewModel;
        }

        public void AddExtDevice(EDllID dllID)
        {
            if (!this._runningTable.ContainsKey(dllID))
            {
                this._runningTable.Add(dllID, false);
            }

            if (!this._connectedTable.ContainsKey(dllID))
            {
                this._connectedTable.Add(dllID, false);
            }

            // Re-adding an ID that is already registered resets both of its flags to false.
            this._runningTable[dllID] = false;
            this._connectedTable[dllID] = false;
        }

        public void ClearExtDeviceID()
        {
            this._runningTable.Clear();
            this._connectedTable.Clear();
            // Re-registers the current GC ID so the GC stays tracked after the clear, with both
            // flags false.
            this.SetGC(this._gcID);
        }

        public bool IsRunning()
        {
            return this._runningTable.ContainsValue(true);
        }

        public bool CanPerformSystemCheck(out string cannotReason)
        {
            // A check needs every tracked device connected and none running. The reason string is
            // left empty in every branch.
            if (this.GetConnectionState() != EGCZUnifiedConnection.AllConnected ||
                this.IsRunning())
            {
                cannotReason = String.Empty;
                return false;
            }

            EGCUCStatus statusEnum;
            EnumParser parser = new EnumParser();
            // The status text must parse to an EGCUCStatus. A missing view model or unparseable
            // text refuses the check.
            if ((this._systemStatusViewModel == null) ||
                !parser.TryConvertToEnum(this._systemStatusViewModel.Value, out statusEnum))
            {
                cannotReason = String.Empty;
                return false;
            }

            bool isPrepareState = (statusEnum == EGCUCStatus.Ready ||
                                   statusEnum == EGCUCStatus.ReadyStandby ||
                                   statusEnum == EGCUCStatus.Power_ReadyStarting ||
                                   statusEnum == EGCUCStatus.INJMaintainance ||
                                   statusEnum == EGCUCStatus.AFCCheck ||
                                   statusEnum == EGCUCStatus.NotReady);

            cannotReason = String.Empty;

            return isPrepareState;
        }

        public void Update(EDllID dllID, IExtensionStatusSummary extSummary)
        {
            // IDs not registered through SetGC or AddExtDevice are ignored. A summary counts as
            // connected for any status type except NoStatusOrNotConnected.
            if (this._runningTable.ContainsKey(dllID))
            {
                this._runningTable[dllID] = 
                    extSummary.GetStatusType() == EExtStatusType.RunningCorrectly;
            }

            if (this._connectedTable.ContainsKey(dllID))
            {
                this._connectedTable[dllID] =
                    extSummary.GetStatusType() != EExtStatusType.NoStatusOrNotConnected;
            }
        }

        public void SetGC(EDllID gcID)
        {
            // Drops the previous GC's entries before adding the new ID with both flags false.
            if (this._runningTable.ContainsKey(this._gcID))
            {
                this._runningTable.Remove(this._gcID);
            }

            if (this._connectedTable.ContainsKey(this._gcID))
            {
                this._connectedTable.Remove(this._gcID);
            }

            this._gcID = gcID;

            this._runningTable.Add(this._gcID, false);
            this._connectedTable.Add(this._gcID, false);

        }

        public EGCZUnifiedConnection GetConnectionState()
        {
            // With no devices registered this returns NoConnected. For example, {GC: true, ext:
            // false} gives SomeConnected.
            if (!this._connectedTable.ContainsValue(true))
            {
                return EGCZUnifiedConnection.NoConnected;
            }

            if (!this._connectedTable.ContainsValue(false))
            {
                return EGCZUnifiedConnection.AllConnected;
            }

            return EGCZUnifiedConnection.SomeConnected;
        }

        private IViewModelBool _gcSystemOnViewModel;
        private IViewModelString _systemStatusViewModel;
        private EDllID _gcID;
        private Dictionary<EDllID, bool> _runningTable = new Dictionary<EDllID, bool>();
        private Dictionary<EDllID, bool> _connectedTable = new Dictionary<EDllID, bool>();
    }
}
