/*
 * Wraps the generic StatusUI around HS-20 status data, commands and view model factories, and
 * exposes it to the GC's status window through the extension interfaces. The host feeds in status,
 * configuration and replies through the Update and Set methods, which hand them to the base panel.
 * Commands go out through the sender given to SetSender, wrapped so they are tagged as HS-20. Four
 * inputs decide read-only mode, and every setter recomputes it from all four through
 * UpdateReadonly: connection from the last status, the system check flag, rights, and whether the
 * sampler can be operated.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCDriver.HS20Status;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Status panel of the HS-20 (temperatures, trap, pressure, vials, valves and consumables),
    /// also shown inside the GC's status window, whose commands go out through the sender it is
    /// given. It is read-only while disconnected, while a system check runs, without write rights
    /// or while the sampler cannot be operated.
    /// </summary>
    public class HS20StatusUI : StatusUI<HS20StatusData>, IExtensionUIStatusControlConnection, IExtensionUISizeMode, IStatusUIElementExtProvider
    {
        /// <summary>
        /// Starts at NoRights, so the panel stays read-only until rights of CanPerform arrive.
        /// </summary>
        private EDirectControlRW _readOnlyState = EDirectControlRW.NoRights;
        /// <summary>
        /// True when the last status update reported the sampler as not connected.
        /// </summary>
        private bool _forceReadOnly;
        private bool _unifiedSystemChecking;

        public HS20StatusUI(bool gcAssociation)
            : base(
                new HS20StatusData(gcAssociation),
                new HS20CommandProvider(gcAssociation),
                new DefaultViewModelFactory<HS20StatusData>(
                    new HS20VialViewModelCreator(),
                    new HS20PressureViewModelCreator()),
                new DefaultViewModelCommandFactory(),
                new HS20StatusUIContents(),
                new HS20Logger())
        {
        }

        /// <summary>
        /// The parameterless form assumes the sampler is associated with a GC.
        /// </summary>
        public HS20StatusUI() : this(true) { }

        public EDllID GetID()
        {
            return EDllID.HS20;
        }

        public string GetName()
        {
            return StatusData.GetDisplayName();
        }

        private void UpdateReadonly()
        {
            // Editable only when all of these hold: connected, no unified system check, rights
            // equal CanPerform, and status data either absent or operable. For example, connected
            // with CanPerform rights but IsOperatable false still gives read-only.
            SetReadonlyMode(_forceReadOnly || _unifiedSystemChecking
                            || _readOnlyState != EDirectControlRW.CanPerform
                            || (StatusData != null && !StatusData.IsOperatable()));
        }

        public override void SetReadonly(EDirectControlRW readOnlyState)
        {
            _readOnlyState = readOnlyState;
            UpdateReadonly();
        }

        public void SetReadonly(bool isReadonly)
        {
            // The bool form maps only to ReadOnly or CanPerform, so it can never set NoRights.
            _readOnlyState = isReadonly ? EDirectControlRW.ReadOnly : EDirectControlRW.CanPerform;
            UpdateReadonly();
        }

        public override void SetSystemChecking(bool isInSystemCheck)
        {
            _unifiedSystemChecking = isInSystemCheck;
            UpdateReadonly();
        }

        public void UpdateStatus(string xmlStatus)
        {
            base.SetDeviceStatus(xmlStatus);
            // Without status data, _forceReadOnly keeps its last value.
            if (StatusData != null)
            {
                _forceReadOnly = !StatusData.IsConnected();
            }
            UpdateReadonly();
        }

        public void UpdateConfig(string xmlConfigSettings)
        {
            base.SetConfigSettings(xmlConfigSettings);
        }

        public void SetResponse(string xmlResponse)
        {
            base.ReturnedRequestResponse(xmlResponse);
        }

        public void SetSender(IExtDirectControlSender sender)
        {
            base.SetExternalDirectControlSender(new HSExternalDirectControlSender(EDllID.HS20, sender));
        }

        /// <summary>
        /// The extension's modes carry the same names as the panel's.
        /// </summary>
        public void SetUIMode(EExtUIContentsMode contentsMode, EExtUISizeMode sizeMode)
        {
            // Any contents mode other than Detail or Normal falls to Abstruct, and any size mode
            // other than Large falls to Small.
            base.SetUIMode(contentsMode == EExtUIContentsMode.Detail ? EUIContentsMode.Detail :
                           contentsMode == EExtUIContentsMode.Normal ? EUIContentsMode.Normal : EUIContentsMode.Abstruct,
                           sizeMode == EExtUISizeMode.Large ? EUISizeMode.Large : EUISizeMode.Small);
        }

        public void Connect()
        {
            // Connect and Disconnect are sent as request-response XML, not as direct control.
            SendAsRequestResponse(new ConnectCommand().CreateXML());
        }

        public void Disconnect()
        {
            SendAsRequestResponse(new DisconnectCommand().CreateXML());
        }

        public IExtensionStatusSummary GetSummary()
        {
            // This getter and the error, connection and system check getters read StatusData
            // without a null check, so status data must exist before they are called.
            return new HS20StatusSummaryData(StatusData.HS20StatusSummary.GetEnumValue<SystemStatusID>(), StatusData.Aborting.GetBoolValue());
        }

        public List<ExtErrorData> GetError()
        {
            return StatusData.ErrorMessages.Create();
        }

        /// <summary>
        /// Any summary but NotConnected counts as connected, error states included.
        /// </summary>
        public bool GetConnetion()
        {
            return StatusData.HS20StatusSummary.GetEnumValue<SystemStatusID>() != SystemStatusID.NotConnected;
        }

        public ExtSysCheckStatus GetSystemCheckStatus()
        {
            return StatusData.SystemCheck.CreateViewModel();
        }
    }
}
