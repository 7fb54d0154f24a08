/*
 * Shows and controls the GC2030 status screen. The constructor passes GCZStatusData, a command
 * provider and view-model factories to the base class. It then hands the one tile view to the base
 * as its direct-control UI and to a system-check argument. Calls about extension devices (IDs,
 * status, responses, system-check factory) go straight to the tile view, and the getters read
 * config and system status back out of StatusData. Editability depends on two fields, the
 * requested read-only mode and the unified system-check flag; changing either recomputes the base
 * setting and the tiles' extension setting together.
 */
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status;
using Calvetix.GCDriver.GC2030UI.Status.DirectControl;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030
{
    /// <summary>
    /// Status display control for GC2030
    /// </summary>
    public class GC2030StatusUI : GCZStatusDataUI, IStatusUIElementExtProvider, IExtension, IUCResourcesProvider
    {
        #region private members

        /// <summary>
        /// Gives the Large layout size that the resize handler compares against the control's
        /// current size.
        /// </summary>
        private SizeCalculator _calculator = new SizeCalculator();
        /// <summary>
        /// Design-time size of the tile view (905x235 in InitializeComponent), taken before any
        /// resize so every size calculation starts from the same base.
        /// </summary>
        private Size _originalSize;
        /// <summary>
        /// Last mode passed to SetReadonly; it starts as ReadOnly, so the tiles stay locked until
        /// CanPerform is requested.
        /// </summary>
        private EDirectControlRW _readOnlyState = EDirectControlRW.ReadOnly;
        /// <summary>
        /// Its ID is the only resource identifier that GetResourceInterface answers.
        /// </summary>
        private GCSystemCheckArg    _systemCheckArg;
        /// <summary>
        /// Set by SetSystemChecking; while true it forces the extension tiles to read-only whatever
        /// mode was requested.
        /// </summary>
        private bool _unifiedSystemChecking;

        #endregion // private members

        #region constructor

        /// <summary>
        /// Constructor to display GC-2030 Status view
        /// </summary>
        public GC2030StatusUI () 
            : base(new GCZStatusData(), new Calvetix.GCDriver.GC2030DirectControl.GCZCommandProvider(), new GC2030StatusViewModelFactory(new GC2030Logger ()), new GC2030CommandViewModelFactory(), new GC2030Logger ())
        {
            // This has to run first because it creates _unifiedTileView, which every following
            // line uses.
            InitializeComponent ();
            _originalSize = _unifiedTileView.Size;

            base.SetUI((IRootDataUIDirectControl)this._unifiedTileView);

            // Starts with a null element factory; SetExtStatusUIFactory later initializes the view
            // again with a real factory and destination.
            _unifiedTileView.Initialize(new NullStatusUIElementFactory(), new Calvetix.GCDriver.GC2030DirectControl.CommandIDChecker(this.StatusData));

            _systemCheckArg = new GCSystemCheckArg();
            _systemCheckArg.SetView(this._unifiedTileView);
        }

        #endregion // constructor

        #region IStatusUIElementExtProvider Members

        /// <summary>
        /// Return Current config data of GC
        /// </summary>
        /// <returns>Current config data</returns>
        public Calvetix.GCDriver.GC2030Config.GCZConfigData GetConfigData()
        {
            // GetID and GetName also go through this, so device identity always comes from the
            // status data's config.
            return StatusData.ConfigData;
        }

        /// <summary>
        /// Set UI Element Factory to create extended InjectorMakerUI
        /// </summary>
        /// <param name="extStatusUIFactory">UI Element Factory</param>
        public void SetExtStatusUIFactory(Calvetix.GCDriver.GC2030UI.Status.IStatusUIElementFactory extStatusUIFactory, Calvetix.GCDriver.GC2030UI.Status.IUnifiedStatusUIExtAdd destination)
        {
            // Replaces the constructor's NullStatusUIElementFactory setup and builds a new
            // CommandIDChecker bound to the same StatusData.
            _unifiedTileView.Initialize(extStatusUIFactory, destination, new Calvetix.GCDriver.GC2030DirectControl.CommandIDChecker(this.StatusData));
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Help display method
        /// </summary>
        public override void ShowHelp()
        {
        }

        #endregion // helper methods

        #region event methods

        /// <summary>
        /// The empty override does not call the base method, so the HelpRequested event is never
        /// raised for this control.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
        }

        private void GC2030StatusUI_SizeChanged(object sender, EventArgs e)
        {
            // Example: if Calculate gives 1200x300 and the control is 1300x280, the width fits but
            // the height does not, so Small is chosen; both dimensions must fit for Large.
            var changableSize = _calculator.Calculate(EUISizeMode.Large, _originalSize);

            EUISizeMode sizeMode = (changableSize.Width <= this.Width && changableSize.Height <= this.Height) ?
                EUISizeMode.Large : EUISizeMode.Small;

            _unifiedTileView.UpdateSize(sizeMode);
        }

        #endregion // event methods

        #region IStatusUIElementExtProvider Members


        public void AddExtDevcieID(Calvetix.GCDriver.SupportedDevices.EDllID extDeviceID)
        {
            _unifiedTileView.AddExtDevcieID(extDeviceID);
        }

        public void ClearExtDeviceID()
        {
            _unifiedTileView.ClearExtDeviceID();
        }

        public void SetExtStatus(Calvetix.GCDriver.SupportedDevices.EDllID dllID, IExtensionStatusSummary extSummary, bool connected, ExtSysCheckStatus extSystemCheckStatus, List<ExtErrorData> errorList)
        {
            // Logs all three system-check flags for the device before the state is applied.
            Logger.LogMessage(Calvetix.GCInfrastructureServices.ELogLevel.Debug, string.Format("System check status [{0}] Running:{1} Finished:{2} Aborted:{3}", dllID.ToString(), extSystemCheckStatus.IsRunning.ToString(), extSystemCheckStatus.IsFinished.ToString(), extSystemCheckStatus.IsAborted.ToString()));

            _unifiedTileView.SetExtStatus(dllID, extSummary, connected, extSystemCheckStatus, errorList);

            var sysCheckStatus = extSystemCheckStatus.IsRunning;
            // Only IsRunning is mirrored into the status data, so a finished or aborted check both
            // clear the performing flag.
            StatusData.SetSystemCheckPerforming(sysCheckStatus);
        }

        public void SetExtResponse(Calvetix.GCDriver.SupportedDevices.EDllID dllID, string responseXML)
        {
            _unifiedTileView.SetExtResponse(dllID, responseXML);
        }

        public void SetSystemCheckUIFactory(IDirectControlUIFactoryPlugInSystemCheck systemCheckUIFactory)
        {
            _unifiedTileView.SetSystemCheckUIFactory(systemCheckUIFactory);
        }

        public Calvetix.GCDriver.SupportedDevices.EDllID GetID()
        {
            var configData = this.GetConfigData();
            return configData.GetGCDllID();
        }

        public String GetName()
        {
            var configData = this.GetConfigData();
            return configData.GetDeviceName();
        }

        public Calvetix.GCDriver.GCDriverExtension.IExtensionStatusSummary GetSummary()
        {
            // A new plug-in summary is built from the current system status on every call, and the
            // same holds for the error list and system-check status below.
            return this.StatusData.SystemStatus.CreatePlugInStatus();
        }

        public List<Calvetix.GCDriver.GCDriverExtension.ExtErrorData> GetError()
        {
            return this.StatusData.SystemStatus.ErrorMessages.Create();
        }

        public bool GetConnetion()
        {
            return this.StatusData.SystemStatus.Connected.GetBoolValue();
        }

        public ExtSysCheckStatus GetSystemCheckStatus()
        {
            return this.StatusData.SystemStatus.SystemCheck.CreatePlugInStatus();
        }

        #endregion

        #region IStatusUIResourceProvider Members
       
        #region IUCResourcesProvider メンバ
        /// <summary>ViewModelのリソースクラスを取得</summary>
        /// <param name="identifier">リソースの識別子</param>
        /// <param name="resources">取得したリソースクラス</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Any identifier other than the system-check argument's ID gets null resources.
            if (_systemCheckArg.GetID() != identifier)
            {
                resources = null;
                return;
            }

            // Each matching request gets a new UCResources built on the shared system-check
            // argument.
            resources = new UCResources(new DefaultValueConverter(), _systemCheckArg);
        }

        #endregion IUCResourcesProvider メンバ

        #endregion 

        #region public members

        /// <summary>
        /// ステータスデータの編集可否を設定
        /// </summary>
        private void UpdateReadonly()
        {
            // The base always receives the raw requested mode; only the extension tiles get the
            // stricter result computed below.
            base.SetReadonly(_readOnlyState);

            // Only CanPerform makes the tiles writable; ReadOnly and any other value lock them.
            var readPropertyValue = _readOnlyState != EDirectControlRW.CanPerform;
            // Extension tiles are read-only when the GC cannot be operated or a unified system
            // check is running, regardless of the requested mode. Only CanPerform unlocks them
            // otherwise.
            var readOnly =  ! StatusData.IsOperatable()  ||  _unifiedSystemChecking ? true : readPropertyValue;

            _unifiedTileView.SetExtReadonly(readOnly);
            
        }
        public override void SetReadonly(EDirectControlRW cdsReadOnly)
        {
            // Store the mode before recomputing, because UpdateReadonly reads it together with the
            // system-check flag.
            _readOnlyState = cdsReadOnly;
            UpdateReadonly();
        }
        public override void SetSystemChecking(bool isInSystemCheck)
        {
            // Like SetReadonly, this reapplies the combined state at once instead of waiting for
            // the next mode change.
            _unifiedSystemChecking = isInSystemCheck;
            UpdateReadonly();
        }
        #endregion // public members

        #region control designer methods & members

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        #region コンポーネント デザイナで生成されたコード 

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。 
        /// </summary>
        private void InitializeComponent()
        {
            this._unifiedTileView = new Calvetix.GCDriver.GC2030UI.Status.GCZUnifiedTileView();
            this.SuspendLayout();
            // 
            // _unifiedTileView
            // 
            this._unifiedTileView.AutoSize = true;
            this._unifiedTileView.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._unifiedTileView.BackColor = Color.FromArgb(121, 125, 129);
            this._unifiedTileView.Font = new Font("Segoe UI", 9F);
            this._unifiedTileView.Location = new System.Drawing.Point(0, 0);
            this._unifiedTileView.Margin = new Padding(0);
            this._unifiedTileView.Name = "_unifiedTileView";
            this._unifiedTileView.Size = new Size(905, 235);
            this._unifiedTileView.TabIndex = 0;
            // 
            // GC2030StatusUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._unifiedTileView);
            this.Margin = new Padding(0);
            this.Name = "GC2030StatusUI";
            this.Size = new Size(905, 235);
            this.SizeChanged += new System.EventHandler(this.GC2030StatusUI_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        private GCZUnifiedTileView _unifiedTileView;


        #endregion

        #endregion //  control designer methods & members
    }
}
