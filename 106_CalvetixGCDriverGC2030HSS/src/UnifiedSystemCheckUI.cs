/*
 * Shows one system-check panel that joins the GC's own system check with an optional HSS system
 * check. The full constructor builds the GC check UI and asks CreateHSSSystemCheckUI for an HSS UI
 * matching what uiInfo reports. It then hands both, with the view model, to a SystemCheckPlugInUI
 * that becomes this control's child. Afterwards the control serves as parent for the plug-ins: it
 * relays direct-control and request/response XML to the injected sender, passes log entries to the
 * logger and closes by hiding its host UI.
 */
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCDriver.GC2030UI.Status;
using Calvetix.GCDriver.GC2030UI.Status.DirectControl;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030HSS
{
    public class UnifiedSystemCheckUI : UserControl, GC2030UI.Status.DirectControl.IDirectControlUI, IUCIFBase, IExtDirectControlSender, ISystemCheckPlugInUIParent
    {
        /// <summary>
        /// Fixed ID that GetID reports to the direct-control host.
        /// </summary>
        private readonly string DIRECT_CONTROL_UI_ID = "UnifiedSystemCheck";
        private IDirectControlUIParent _parentUI;
        private SystemCheckUIPlugInViewModel _viewModel;
        private IExtDirectControlSender _sender;
        private IUnifiedErrorLogger _logger;
        private IContainer components;

        /// <summary>
        /// Only lays out the control and leaves _viewModel, _sender and _logger null, so CanClose,
        /// the send methods and DoLogEntry need the full constructor.
        /// </summary>
        public UnifiedSystemCheckUI()
        {
            InitializeComponent();
        }

        public UnifiedSystemCheckUI(
            GCZStatusUIInfo uiInfo,
            SystemCheckUIPlugInViewModel viewModel,
            ICommandWithStructArg<SystemCheckArgData> perform,
            ICommand stop,
            ICommand requestResult,
            ISystemCheckResetCounterCommand resetCounterCommand,
            IExtDirectControlSender sender,
            IUnifiedErrorLogger logger) : this()
        {
            _logger = logger;
            // Must be assigned before CreateHSSSystemCheckUI runs, because the HSS check UIs
            // receive _sender when they are built.
            _sender = sender;
            _viewModel = viewModel;

            // The GC check is always added first, and the HSS check follows only when one is
            // created.
            List<IExtensionUISystemCheck> plugInUIs = new List<IExtensionUISystemCheck>();

            // Passes this control as the last argument, in the same way that the HSS UIs and the
            // plug-in panel receive it.
            GCZSystemCheckUI gcSystemCheck = new GCZSystemCheckUI(
                uiInfo.GetGCDllID(),
                uiInfo.GetGCDeviceName(),
                perform,
                stop,
                requestResult,
                resetCounterCommand,
                this);
            plugInUIs.Add(gcSystemCheck);


            IExtensionUISystemCheck hssSystemCheck = CreateHSSSystemCheckUI(uiInfo);
            if (hssSystemCheck != null)
            {
                plugInUIs.Add(hssSystemCheck);
            }

            SystemCheckPlugInUI plugInSystemCheck = new SystemCheckPlugInUI(
                plugInUIs,
                _viewModel,
                this);

            // The plug-in panel is the only child control that this constructor adds.
            Controls.Add(plugInSystemCheck);
        }

        private IExtensionUISystemCheck CreateHSSSystemCheckUI(GCZStatusUIInfo uiInfo)
        {
            // With no HSS reported, null is returned and the panel shows only the GC check.
            if (!uiInfo.IsHSSExisted())
            {
                return null;
            }

            EDllID hssDllID = uiInfo.GetHSSDllID();

            // HS20 and HS10 each get a UI with their own perform, stop and request-result
            // commands; any other ID returns null, the same result as having no HSS.
            if (hssDllID == EDllID.HS20)
            {
                return new HS20.HS20SystemCheckUI(_sender, new HS20DirectControl.SystemCheckPerformCommand(), new HS20DirectControl.SystemCheckStopCommand(), new HS20DirectControl.SystemCheckReqResultCommand());
            }
            else if (hssDllID == EDllID.HS10)
            {
                return new HS10.HS10SystemCheckUI(_sender, new HS10DirectControl.SystemCheckPerformCommand(), new HS10DirectControl.SystemCheckStopCommand(), new HS10DirectControl.SystemCheckReqResultCommand());
            }

            return null;
        }

        #region IDirectControlUI members

        public string GetID()
        {
            return DIRECT_CONTROL_UI_ID;
        }

        public void SetParent(IDirectControlUIParent parentUI)
        {
            _parentUI = parentUI;
        }

        public bool CanClose()
        {
            // Closing is allowed only when the view model says so.
            return _viewModel.CanClose();
        }

        #endregion IDirectControlUI members

        #region IExtDirectControlSender members

        public void SendAsDirectControl(EDllID dllID, string directControlXML)
        {
            // Relays the XML unchanged, with the caller's DLL ID, to the injected sender.
            _sender.SendAsDirectControl(dllID, directControlXML);
        }

        public void SendAsRequestResponse(EDllID dllID, string requestResponseXML)
        {
            _sender.SendAsRequestResponse(dllID, requestResponseXML);
        }

        #endregion IExtDirectControlSender members

        #region ISystemCheckPlugInUIParent members

        public void DoLogEntry(string strLogMessage, string strENLogMessage)
        {
            _logger.DoLogEntry(strLogMessage, strENLogMessage);
        }

        public void DoClose()
        {
            // If SetParent was never called, closing does nothing.
            if (_parentUI == null)
            {
                return;
            }

            // A parent that is a Control is hidden directly, and any other parent is asked to hide
            // itself through SetInvisible.
            Control parentControl = _parentUI as Control;

            if (parentControl == null)
            {
                _parentUI.SetInvisible();
                return;
            }

            parentControl.Visible = false;
        }

        public void ShowHelp()
        {
            GC2030HelpLauncher.ShowHelp(this, GC2030Definitions.GC2030HelpID.Status_SystemCheck);
        }

        #endregion ISystemCheckPlugInUIParent members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Font-based scaling and AutoSize let the control grow to fit the plug-in panel added
        /// after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Name = "UnifiedSystemCheckUI";
            ResumeLayout(false);
        }
    }
}
