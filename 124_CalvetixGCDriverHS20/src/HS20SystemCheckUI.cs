/*
 * A WinForms control offering two HS20 system-check options, consumables and needle, which it
 * stores as settings and sends as command XML through the sender in request/response form.
 * Perform, Stop and RequestResult each set a pending flag before sending. The matching
 * GetPerformResult, GetStopResult or GetReport reads a response only while its flag is set, and
 * clears it, so it should be called after its request. CreateStatus and CreateDefaultStatus turn
 * status XML, or fixed defaults, into status view models.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCDriver.HS20Status;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCUCDriverDomain;
using System.Linq;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// HS20SystemCheckOptionUI
    /// </summary>
    public class HS20SystemCheckUI : UserControl, IExtensionUISystemCheck
    {
        
        /// <summary>
        /// Keys used by both GetSettings and SetSettings, compared by exact string equality.
        /// </summary>
        public static readonly string SETTINGS_ID_CONSUMABLES = "HS20_ConsumablesCheck";
        public static readonly string SETTINGS_ID_NEEDLE = "HS20_NeedleCheck";
        
        private IExtDirectControlSender _sender;
        private SystemCheckPerformCommand _performCommand;
        private ICommand _stopCommand;
        private ICommand _requestResultCommand;
        /// <summary>
        /// Each flag is set when its command is sent and cleared by the first matching Get call, so
        /// each request has at most one response interpreted.
        /// </summary>
        private bool _isPerformRequested;
        private bool _isStopRequested;
        private bool _isResultRequested;

        private IContainer components;
        private UltraGroupBox _ultraGroupBoxCheckOption;
        private UltraCheckEditor _ultraCheckEditorConsumables;
        private UltraCheckEditor _ultraCheckEditorNeedleCheck;

        public HS20SystemCheckUI()
        {
            // Resource strings replace the placeholder texts that InitializeComponent sets.
            InitializeComponent();
            _ultraGroupBoxCheckOption.Text = HS20UIResource.SystemCheck_CheckOption;
            _ultraCheckEditorConsumables.Text = HS20UIResource.SystemCheck_CheckConsumables;
            _ultraCheckEditorNeedleCheck.Text = HS20UIResource.SystemCheck_NeedleCheck;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">Event driven command sender</param>
        /// <param name="performCommand">command(performCommand) for execution</param>
        /// <param name="stopCommand">command(stopCommand) for execution</param>
        /// <param name="requestResultCommand">command(requestResultCommand) for execution</param>
        public HS20SystemCheckUI(
            IExtDirectControlSender sender, 
            SystemCheckPerformCommand performCommand, 
            ICommand stopCommand,
            ICommand requestResultCommand) 
            : this()
        {
            _sender = sender;
            _performCommand = performCommand;
            _stopCommand = stopCommand;
            _requestResultCommand = requestResultCommand;
            // The initial check box states come from the perform command passed in.
            _ultraCheckEditorConsumables.Checked = _performCommand.GetDefaultCheckConsumables();
            _ultraCheckEditorNeedleCheck.Checked = _performCommand.GetDefaultCheckNeedle();
        }

        /// <summary>
        /// Returns one setting per check box, consumables first, holding the box's current checked
        /// state.
        /// </summary>
        public List<ExtSysCheckSetting> GetSettings()
        {
            return new List<ExtSysCheckSetting>(){
                new ExtSysCheckSetting(SETTINGS_ID_CONSUMABLES, _ultraCheckEditorConsumables.Checked),
                new ExtSysCheckSetting(SETTINGS_ID_NEEDLE, _ultraCheckEditorNeedleCheck.Checked)
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="settings">keyの値に対し、bool.TryParseに成功した場合にUIに反映する</param>
        public void SetSettings(List<ExtSysCheckSetting> settings)
        {
            ExtSysCheckSetting setting;
            bool value;

            // If an ID appears twice the first entry wins. A missing ID, or a value that
            // bool.TryParse rejects such as "1", leaves the box unchanged, while "True" or "false"
            // are accepted in any letter case.
            setting = settings.FirstOrDefault(one => one.GetID() == SETTINGS_ID_CONSUMABLES);
            if ((setting != null) && bool.TryParse(setting.GetStringValue(), out value))
            {
                _ultraCheckEditorConsumables.Checked = value;
            }

            setting = settings.FirstOrDefault(one => one.GetID() == SETTINGS_ID_NEEDLE);
            if ((setting != null) && bool.TryParse(setting.GetStringValue(), out value))
            {
                _ultraCheckEditorNeedleCheck.Checked = value;
            }
        }

        public void Stop()
        {
            // With the parameterless constructor both fields are null, so nothing is sent and the
            // flag stays clear.
            if (_stopCommand == null || _sender == null)
            {
                return;
            }

            // The flag is set before sending so that GetStopResult will accept the response.
            _isStopRequested = true;
            string commandXml = _stopCommand.CreateXML();
            _sender.SendAsRequestResponse(EDllID.HS20, commandXml);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="responseXML">response received from sender</param>
        /// <returns>judges whether the returned value corresponds to the Stop </returns>
        public bool GetStopResult(string responseXML)
        {
            // With no stop outstanding the response is not parsed at all.
            if (!_isStopRequested)
            {
                return false;
            }

            // Cleared before parsing, so a repeated call for the same request returns false.
            _isStopRequested = false;
            var response = new CommandResponseOKNG(responseXML);
            // The result is true only when the response ID names the stop command and the response
            // reports success; an OK reply to another command gives false.
            return (response.GetID() == "SystemCheck_Stop") && (response.IsSuccess());
        }

        public void RequestResult()
        {
            if (_requestResultCommand == null)
            {
                return;
            }

            // Only the command is checked here; the sender is used as given.
            _isResultRequested = true;
            string commandXml = _requestResultCommand.CreateXML();
            _sender.SendAsRequestResponse(EDllID.HS20,commandXml);
        }

        /// <summary>
        /// Returns the report of the response to the result request, or null if no result was requested.
        /// </summary>
        public ExtSysCheckReport GetReport(string responseXML)
        {
            // A null report means no result request was outstanding, not that the report was
            // empty.
            if (!_isResultRequested)
            {
                return null;
            }

            _isResultRequested = false;
            var response = new ResultRequestResponse(responseXML);
            return response.GetReport() ;
        }

        public ExtSysCheckStatus CreateStatus(string statusXML)
        {
            // The status view model is built entirely from the parsed status XML.
            var statusData = new HS20SystemCheckStatusData(statusXML);
            return statusData.CreateViewModel();
        }

        public ExtSysCheckStatus CreateDefaultStatus()
        {
            var statusData = new HS20SystemCheckStatusData();
            // Placeholder shown before any status arrives: 30 seconds total and remaining, 0
            // percent progress, and the not-executed state.
            statusData.RemainTimeInSec.UpdateByIntValue(30);
            statusData.ProgressPercent.UpdateByIntValue(0);
            statusData.TotalTimeInSec.UpdateByIntValue(30);
            statusData.State.Update(HS20Definitions.HS20SystemCheckStatus.ExecStates.NotExec);
            return statusData.CreateViewModel();
        }

        public void Perform()
        {
            if (_performCommand == null || _sender == null)
            {
                return;
            }

            _isPerformRequested = true;
            // The stored command acts as a template, and the command actually sent carries the
            // check box states at the moment of the call.
            SystemCheckPerformCommand command = _performCommand.CreateChanged(
                _ultraCheckEditorConsumables.Checked, 
                _ultraCheckEditorNeedleCheck.Checked);

            string commandXml = command.CreateXML();
            _sender.SendAsRequestResponse(EDllID.HS20, commandXml);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="responseXML">response received from sender</param>
        /// <returns>judges whether the returned value corresponds to the Perform </returns>
        public bool GetPerformResult(string responseXML)
        {
            if (!_isPerformRequested)
            {
                return false;
            }

            // Cleared on every call, whether or not the response matches.
            _isPerformRequested = false;
            var response = new CommandResponseOKNG(responseXML);
            // The result is true only for a successful reply whose ID names the perform command.
            return (response.GetID() == "SystemCheck_Perform") && (response.IsSuccess());
        }

        public void SetSystemCheckReady()
        {
            // Sends a counter reset; no flag is set, and no response is read by this control.
            var command = new ResetSystemCheckCounter();
            _sender.SendAsRequestResponse(EDllID.HS20,command.CreateXML());
        }

        public EDllID GetID()
        {
            return EDllID.HS20;
        }

        public string GetName()
        {
            return HS20UIResource.HS20;
        }

        public void SetReadonly(bool isReadonly)
        {
            // Only the two check boxes are disabled; the group box and its header stay as they
            // are.
            bool enable = !isReadonly;
            _ultraCheckEditorConsumables.Enabled = enable;
            _ultraCheckEditorNeedleCheck.Enabled = enable;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases components only when called from Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group box fills the control, with the consumables box on the left
        /// and the needle box to its right. The English texts set here are overwritten in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance groupBoxAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance contentAreaAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
            _ultraGroupBoxCheckOption = new UltraGroupBox();
            _ultraCheckEditorConsumables = new UltraCheckEditor();
            _ultraCheckEditorNeedleCheck = new UltraCheckEditor();
            ((ISupportInitialize)_ultraGroupBoxCheckOption).BeginInit();
            _ultraGroupBoxCheckOption.SuspendLayout();
            ((ISupportInitialize)_ultraCheckEditorConsumables).BeginInit();
            ((ISupportInitialize)_ultraCheckEditorNeedleCheck).BeginInit();
            SuspendLayout();
            // 
            // _ultraGroupBoxCheckOption
            // 
            groupBoxAppearance.BackColor = Color.FromArgb(222, 224, 227);
            _ultraGroupBoxCheckOption.Appearance = groupBoxAppearance;
            _ultraGroupBoxCheckOption.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
            contentAreaAppearance.BackColor = Color.FromArgb(222, 224, 227);
            _ultraGroupBoxCheckOption.ContentAreaAppearance = contentAreaAppearance;
            _ultraGroupBoxCheckOption.Controls.Add(_ultraCheckEditorNeedleCheck);
            _ultraGroupBoxCheckOption.Controls.Add(_ultraCheckEditorConsumables);
            _ultraGroupBoxCheckOption.Dock = DockStyle.Fill;
            headerAppearance.BackColor = Color.FromArgb(175, 178, 182);
            headerAppearance.BorderColor = Color.FromArgb(175, 178, 182);
            _ultraGroupBoxCheckOption.HeaderAppearance = headerAppearance;
            _ultraGroupBoxCheckOption.HeaderBorderStyle = UIElementBorderStyle.Solid;
            _ultraGroupBoxCheckOption.HeaderPosition = GroupBoxHeaderPosition.TopInsideBorder;
            _ultraGroupBoxCheckOption.Location = new Point(0, 0);
            _ultraGroupBoxCheckOption.Margin = new Padding(0);
            _ultraGroupBoxCheckOption.Name = "_ultraGroupBoxCheckOption";
            _ultraGroupBoxCheckOption.Size = new Size(483, 50);
            _ultraGroupBoxCheckOption.TabIndex = 2;
            _ultraGroupBoxCheckOption.Text = "Check options";
            // 
            // _ultraCheckEditorConsumables
            // 
            _ultraCheckEditorConsumables.Location = new Point(12, 25);
            _ultraCheckEditorConsumables.Name = "_ultraCheckEditorConsumables";
            _ultraCheckEditorConsumables.Size = new Size(226, 15);
            _ultraCheckEditorConsumables.TabIndex = 1;
            _ultraCheckEditorConsumables.Text = "Consumables check";
            // 
            // _ultraCheckEditorNeedleCheck
            // 
            _ultraCheckEditorNeedleCheck.Location = new Point(244, 23);
            _ultraCheckEditorNeedleCheck.Name = "_ultraCheckEditorNeedleCheck";
            _ultraCheckEditorNeedleCheck.Size = new Size(226, 19);
            _ultraCheckEditorNeedleCheck.TabIndex = 2;
            _ultraCheckEditorNeedleCheck.Text = "Needle check";
            // 
            // HS20SystemCheckUI
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_ultraGroupBoxCheckOption);
            Name = "HS20SystemCheckOptionUI";
            Size = new Size(483, 50);
            ((ISupportInitialize)_ultraGroupBoxCheckOption).EndInit();
            _ultraGroupBoxCheckOption.ResumeLayout(false);
            ((ISupportInitialize)_ultraCheckEditorConsumables).EndInit();
            ((ISupportInitialize)_ultraCheckEditorNeedleCheck).EndInit();
            ResumeLayout(false);
        }
    }
}
