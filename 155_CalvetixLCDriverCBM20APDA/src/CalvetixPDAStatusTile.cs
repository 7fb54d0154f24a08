/*
 * Wraps a WPF status tile view in a WinForms user control, hosted through an ElementHost, and
 * binds the view to the control itself. The constructor builds a ModuleStatusTileData and a
 * ModuleStatusTileAction that share one action instance, then subscribes to both so that their
 * requests, direct-control messages and log entries are re-raised through this control's own
 * interface events. Calls coming in from the driver with configuration, status and response XML
 * are passed down into those two objects. When the window handle is destroyed, both objects are
 * disposed, the subscriptions are removed and the control disposes itself.
 */
using System;
using System.Windows.Input;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Calvetix.LCDriver.LCBaseUI.StatusTile;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.PDA.CalvetixPDAStatusTileUI;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// CalvetixPDAStatusTile
    /// </summary>
    public class CalvetixPDAStatusTile : UserControl, IUCUIStatusControl
    {
        #region "Fields"
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Host that lets the WPF view below sit inside this WinForms control; it fills the whole
        /// control.
        /// </summary>
        private ElementHost elementHost1;
        /// <summary>
        /// The WPF view; its bindings resolve against this control once its DataContext is set in
        /// the constructor.
        /// </summary>
        private CalvetixPDAStatusTileUI.CalvetixPDAStatusTileUI calvetixPDAStatusUI;
        #endregion

        #region "Properties"
        /// <summary>
        /// Data of the module status tile.
        /// </summary>
        public ModuleStatusTileData ModuleStatusTileData { get; }

        /// <summary>
        /// Action of the module status tile.
        /// </summary>
        public ModuleStatusTileAction StatusTileAction { get; }

        /// <summary>
        /// Command to show help.
        /// </summary>
        public ICommand ShowHelpCommand { get; }
        #endregion

        #region "Constructor"
        /// <summary>
        /// Constructor.
        /// </summary>
        public CalvetixPDAStatusTile()
        {
            // Must run first, because it creates calvetixPDAStatusUI, which is used as a binding
            // target a few steps later.
            InitializeComponent();

            // Created before the tile data so the same instance can be handed to the data object
            // below and also exposed through StatusTileAction.
            StatusTileAction = new ModuleStatusTileAction();

            this.ModuleStatusTileData = new ModuleStatusTileData()
            {
                ModuleStatusTileAction = this.StatusTileAction
            };

            // Wraps the parameterless ShowHelp overload, which opens help with the fixed PDA
            // status tile ID.
            ShowHelpCommand = new RelayCommand(ShowHelp);

            // Bindings in the view read ModuleStatusTileData, StatusTileAction and ShowHelpCommand
            // from this control.
            this.calvetixPDAStatusUI.DataContext = this;

            // Subscriptions are made here and removed in ReleaseEventHandlers when the handle is
            // destroyed.
            SetEventHandlers();

            // The tile starts in the green state before any device status has arrived.
            ModuleStatusTileData.StatusTile.UpdateTileState(Calvetix.LCDriver.CommonData.EnumTileState.STATUS_GREEN);
        }
        #endregion

        #region "Common methods"

        /// <summary>
        /// Set event functions.
        /// </summary>
        private void SetEventHandlers()
        {
            // Events of the tile data are relayed to the matching public events of this control.
            this.ModuleStatusTileData.DirectControl += new DirectControlEventHandler(this.FireDirectControl);
            this.ModuleStatusTileData.RequestResponse += new RequestResponseEventHandler(this.FireRequestResponse);
            this.ModuleStatusTileData.DriverRequest += new DriverRequestEventHandler(this.FireDriverRequest);
            this.ModuleStatusTileData.LogEntry += new LogEntryEventHandler(this.NotifyLogEntry);

            // Events of the action object are translated into the same public events, or into help
            // display.
            this.StatusTileAction.AddActivityLogEvent += new EventHandler<Calvetix.LCDriver.CommonData.AddActivityLogEventArgs>(StatusTileAction_AddActivityLogEvent);
            this.StatusTileAction.DriverRequested += new EventHandler<DriverRequestEventArgs>(StatusTileAction_DriverRequested);
            this.StatusTileAction.RequestResponseCalled += new EventHandler<RequestResponseEventArgs>(StatusTileAction_RequestResponseCalled);
            // The method group resolves to the ShowHelp(object, ShowHelpEventArgs) overload, which
            // shows the help ID carried by the event.
            this.StatusTileAction.RequestToShowHelp += new EventHandler<ShowHelpEventArgs>(ShowHelp);
        }

        /// <summary>
        /// Disposal process of plug-in
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Ends the control's life with its handle: the shared objects are disposed, handlers
            // are detached, and the control disposes itself.
            base.OnHandleDestroyed(e);

            ModuleStatusTileData.Dispose();
            StatusTileAction.Dispose();

            ReleaseEventHandlers();

            this.Dispose();
        }

        /// <summary>
        /// Remove subscriptions to events.
        /// </summary>
        private void ReleaseEventHandlers()
        {
            // Removing a freshly created delegate still detaches the earlier one, because
            // delegates compare equal when their target and method match.
            this.ModuleStatusTileData.DirectControl -= new DirectControlEventHandler(this.FireDirectControl);
            this.ModuleStatusTileData.RequestResponse -= new RequestResponseEventHandler(this.FireRequestResponse);
            this.ModuleStatusTileData.DriverRequest -= new DriverRequestEventHandler(this.FireDriverRequest);
            this.ModuleStatusTileData.LogEntry -= new LogEntryEventHandler(this.NotifyLogEntry);

            this.StatusTileAction.AddActivityLogEvent -= new EventHandler<Calvetix.LCDriver.CommonData.AddActivityLogEventArgs>(StatusTileAction_AddActivityLogEvent);
            this.StatusTileAction.DriverRequested -= new EventHandler<DriverRequestEventArgs>(StatusTileAction_DriverRequested);
            this.StatusTileAction.RequestResponseCalled -= new EventHandler<RequestResponseEventArgs>(StatusTileAction_RequestResponseCalled);
            this.StatusTileAction.RequestToShowHelp -= new EventHandler<ShowHelpEventArgs>(ShowHelp);
        }
        #endregion

        #region "Interface for IUCUIStatusControl"

        /// <summary>
        /// Set the callback of returned request response.
        /// </summary>
        /// <param name="xmlResponse"></param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            // Hands the response XML to the action object, which collects the request/response
            // args raised through RequestResponseCalled.
            this.StatusTileAction.ReturnedRequestResponse(xmlResponse);

        }

        /// <summary>
        /// Set status display setting information acquired from the driver to UI.
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // Null or empty settings are ignored without logging, leaving the previous
            // configuration in place.
            if (string.IsNullOrEmpty(xmlConfigSettings))
            {
                return;
            }

            try
            {
                this.ModuleStatusTileData.StatusTile.SetConfigSettings(xmlConfigSettings);
                // Read after the settings are applied, so the module name reflects the new
                // configuration.
                this.StatusTileAction.ModuleName = this.ModuleStatusTileData.StatusTile.GetTabLabel(false);
            }
            catch (Exception ex)
            {
                // Failures are not rethrown; the exception message is logged and raised as both
                // the local and the English text.
                this.NotifyLogEntry(ex.Message, ex.Message);

            }
        }

        /// <summary>
        /// Set the device status acquired from the driver.
        /// </summary>
        /// <param name="xmlStatus"></param>
        public void SetDeviceStatus(string xmlStatus)
        {
            if (string.IsNullOrEmpty(xmlStatus))
            {
                return;
            }

            try
            {
                // The same status XML updates the tile state first and then the action's UI.
                this.ModuleStatusTileData.StatusTile.SetDeviceStatus(xmlStatus);
                this.StatusTileAction.UpdateStatusUI(xmlStatus);
            }
            catch (Exception ex)
            {
                this.NotifyLogEntry(ex.Message, ex.Message);
            }
        }

        /// <summary>
        /// Show help of the status tile.
        /// </summary>
        public void ShowHelp()
        {
            UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.PDAStatusTile);
        }

        #endregion

        #region "event of IUCUIStatusInterface"
        /// <summary>
        /// Interface event.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;
        /// <summary>
        /// The array is passed by ref so a subscriber can replace it; with several subscribers,
        /// each one sees the array left by the one before it.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, ref Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList)
        {
            // Without subscribers nothing is raised and the array stays as it was.
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Interface event.
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        private void NotifyLogEntry(string log, string enLog)
        {
            // Written to the driver log at Info level before the event is raised, so the entry is
            // kept even when nobody subscribes.
            Logger.DriverLogger.LogMessage(Logger.DriverLogger.LogLevel.Info, enLog);
            if (LogEntry != null)
            {
                LogEntry(log, enLog);
            }
        }

        /// <summary>
        /// Interface event.
        /// </summary>
        public event DirectControlEventHandler DirectControl;
        private void FireDirectControl(string xmlData)
        {
            if (DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }

        /// <summary>
        /// Interface event.
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;
        private void FireRequestResponse(string xmlData)
        {
            if (RequestResponse != null)
            {
                RequestResponse(xmlData);
            }
        }
        #endregion

        #region "event of StatusTileAction"
        /// <summary>
        /// Event ocuurend when adding activity log.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatusTileAction_AddActivityLogEvent(object sender, Calvetix.LCDriver.CommonData.AddActivityLogEventArgs e)
        {
            this.NotifyLogEntry(e.Log, e.EnLog);
        }

        /// <summary>
        /// Called when request driver processing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatusTileAction_DriverRequested(object sender, DriverRequestEventArgs e)
        {
            // A property cannot be passed by ref, so the list is copied into a local variable and
            // then written back, letting the action see any array a subscriber supplied.
            var requestList = e.DriverRequestList;

            this.FireDriverRequest(e.Identifiers, ref requestList);

            e.DriverRequestList = requestList;
        }

        /// <summary>
        /// Called when sending Request/Response process to LC and acquiring its response.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatusTileAction_RequestResponseCalled(object sender, RequestResponseEventArgs e)
        {
            // Messages that are not request/response go out as DirectControl and are not recorded
            // in the action's list.
            if (!e.IsRequestResponse)
            {
                this.FireDirectControl(e.XmlData);
                return;
            }

            this.FireRequestResponse(e.XmlData);

            // Recorded only after the request has been raised, alongside the other pending
            // request/response args.
            this.StatusTileAction.RequestResponseEventArgsList.Add(e);
        }

        /// <summary>
        /// Event occurred when from action class to show help.  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowHelp(object sender, ShowHelpEventArgs e)
        {
            // Unlike the parameterless ShowHelp, this overload uses the help ID chosen by the
            // action object.
            UIHelpProcedure.ShowHelp(this, e.HelpID);
        }
        #endregion

        #region "Component"
        /// <summary>
        /// Release the resources in use.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created and disposal is explicit, not when
            // called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new ElementHost();
            this.calvetixPDAStatusUI = new CalvetixPDAStatusTileUI.CalvetixPDAStatusTileUI();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(534, 324);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.calvetixPDAStatusUI;
            // 
            // CalvetixPDAStatusTile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.Name = "CalvetixPDAStatusTile";
            this.Size = new System.Drawing.Size(534, 324);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
