/*
 * Hosts a system-check screen: the controls are data-bound through _bindingSource to a
 * SystemCheckUIDataBase object, and the public setters push status, method, name, ready and
 * finished data into that object so the bindings refresh the display. The Run, Stop and View
 * Results buttons forward to an ISystemCheckServiceProvider attached by
 * SetSystemCheckServiceProvider, which also subscribes this control to the provider's two response
 * events. The provider should be set before the control loads, because the Load handler only
 * resets the ready state and calls KeepAlive when a provider is present. Disposal unsubscribes
 * from the provider and drops the reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    public class SystemCheckUI : UserControl, IUCIFBase
    {
        /// <summary>
        /// Communication type name set by SetSystemType; it is only passed to the help lookup and
        /// stays null until set.
        /// </summary>
        private string _systemType;

        /// <summary>
        /// Default data object; the parameterized constructor replaces it before the bindings are
        /// attached.
        /// </summary>
        private SystemCheckUIDataBase _systemCheckUIData =
            new SystemCheckUIDataBase();

        /// <summary>
        /// Null until SetSystemCheckServiceProvider is called and again after disposal, so every
        /// button handler checks it first.
        /// </summary>
        private Calvetix.LCDriver.LCBase.ISystemCheckServiceProvider _provider;

        /// <summary>
        /// Raised by the Close button with the button as sender; the control itself does not close
        /// or dispose anything.
        /// </summary>
        public event EventHandler Close;

        #region 内部部品
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        /// <summary>
        /// The designer sets its DataSource to the data type for the schema; each constructor then
        /// points it at the actual instance.
        /// </summary>
        private System.Windows.Forms.BindingSource _bindingSource;
        private Infragistics.Win.Misc.UltraButton _ultraButtonRun;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxLastStatus;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxStatus;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxInfo;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxCheck;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxOutput;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxAfterCheck;

        private Infragistics.Win.Misc.UltraButton _ultraButtonStop;
        private Infragistics.Win.Misc.UltraButton _ultraButtonViewResult;
        private Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
        private Infragistics.Win.Misc.UltraButton _ultraButtonClose;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRuslt;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDateTime;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar _ultraProgressBar;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRemainingTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExpectedRunTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInstrumentName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPerformer;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorWaveLengthCheck;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorOutputLogs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorOutoutDetail;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorOutputLC;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorOutputConsumable;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorReportOut;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorShowResult;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDateTimeValue;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRemainingTimeValue;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelExpectedRunTimeValue;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelInstrumentNameValue;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorPerformer;
        /// <summary>
        /// Bound to the ModuleStatusDataList member of the data object and shows the read-only
        /// ItemName and Status columns without headers.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid _ultraGridModuleStatus;
        /// <summary>
        /// Text comes from Result, and ForeColor comes from the data property spelled RusultColor.
        /// </summary>
        private Label _labelResultValue;
        /// <summary>
        /// Shows InstrumentName2, the second name passed to SetSystemName.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        #endregion


        public SystemCheckUI()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates _bindingSource; it replaces the
            // design-time type DataSource with the live instance.
            _bindingSource.DataSource = _systemCheckUIData;
        }

        /// <summary> 
        /// インスタンス生成
        /// </summary> 
        public SystemCheckUI(
            SystemCheckUIDataBase systemCheckUIData
        )
        {
            // Assigned before InitializeComponent so the binding below uses the caller's object.
            // Apart from ShowHelp, no member checks this for null.
            _systemCheckUIData = systemCheckUIData;
            InitializeComponent();
            _bindingSource.DataSource = _systemCheckUIData;
        }

        /// <summary>
        /// Passes the XML string unchanged to the data object, which does the parsing.
        /// </summary>
        public void SetConfigData(string configXml)
        {
            _systemCheckUIData.SetConfigData(configXml);
        }


        /// <summary>
        /// Detaching both handlers stops the provider from holding a reference to this control.
        /// Nulling the field makes a second Dispose return at the first check.
        /// </summary>
        private void OnDispose()
        {
            if (_provider == null) return;
            _provider.DoSystemCheckResponse -= _provider_DoSystemCheckResponse;
            _provider.CancelSystemCheckResonse -= _provider_CancelSystemCheckResonse;
            _provider = null;
        }

        /// <summary>
        /// ステータス情報を設定します。
        /// </summary>
        /// <param name="statusData">ステータス情報</param>
        public void SetStatusData(Calvetix.LCDriver.CommonData.SystemCheckStatusDataBase
            statusData)
        {
            _systemCheckUIData.SetStatusData(statusData);
        }

        /// <summary>
        /// メソッド情報を設定します。
        /// </summary>
        /// <param name="methodData">メソッド情報</param>
        public void SetMethodData(Calvetix.LCDriver.CommonData.SystemCheckMethodData
            methodData)
        {
            _systemCheckUIData.SetMethodData(methodData);
        }

        /// <summary>
        /// No null check on the provider. Only the most recently set provider is unsubscribed in
        /// OnDispose, so if this is called twice, the earlier provider keeps its handlers.
        /// </summary>
        public void SetSystemCheckServiceProvider(
          ISystemCheckServiceProvider provider)
        {
            _provider = provider;

            _provider.DoSystemCheckResponse +=
            new ReturnedRequestResponseEventHandler(_provider_DoSystemCheckResponse);
            _provider.CancelSystemCheckResonse +=
            new ReturnedRequestResponseEventHandler(_provider_CancelSystemCheckResonse);
        }

        public void SetSystemName(
            string instrumentName,
            string instrumentName2)
        {
            _systemCheckUIData.SetSystemName(
            instrumentName,
            instrumentName2
            );
        }

        /// <summary>
        /// レディ状態を設定します。
        /// </summary>
        /// <param name="isReady">レディ状態か</param>
        /// <param name="isAvailableCancel">中止可能か</param>
        public void SetReadyState(
            bool isReady,
            bool isAvailableCancel
        )
        {
            // Forwards the ready and cancel flags; the Run and Stop buttons read their Enabled
            // state from the bound RunButtonEnabled and StopButtonEnabled properties.
            _systemCheckUIData.SetReadyState(
            isReady,
            isAvailableCancel);
        }

        /// <summary>
        /// 終了状態を設定します
        /// </summary>
        /// <param name="isReset">リセットか</param>
        public void SetFinishedState(bool isReset)
        {
            _systemCheckUIData.SetFinishedState(isReset);
        }

        #region メソッド
        /// <summary>
        /// systemTypeを設定します。
        /// </summary>
        /// <param name="systemType">通信用のタイプ名</param>
        public void SetSystemType(
            string systemType
        )
        {
            _systemType = systemType;
        }

        /// <summary>
        /// 閉じボタンを押下したとき
        /// </summary>
        private void _ultraButtonClose_Click(object sender, EventArgs e)
        {
            // Does nothing when no handler is subscribed.
            if (Close != null)
                Close(sender, e);
        }

        /// <summary>
        /// ヘルプボタンを押下したとき
        /// </summary>
        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// ヘルプウィンドウを表示します。
        /// </summary>
        private void ShowHelp()
        {
            // Without a data object, falls back to the fixed UC_System_Check help ID; otherwise
            // the data object chooses the help topic using _systemType.
            if (_systemCheckUIData == null)
            {
                UIHelpProcedure.ShowHelp(this,
                      UIHelpProcedure.EnumHelpID.UC_System_Check
                        , _systemType);
            }
            else
            {
                _systemCheckUIData.ShowHelp(this, _systemType);
            }
        }

        /// <summary>
        /// RUNボタンクリック時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">event発信オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void _ultraButtonRun_Click(object sender, EventArgs e)
        {
            // Runs only when a provider is attached and reports ready. The method data is read
            // from the data object at click time, after the OnPropertyChanged bindings have
            // written the checkbox values back.
            if (_provider != null && _provider.IsReadyForSystemCheck())
            {
                SystemCheckMethodData info = _systemCheckUIData.GetMethodData();
                _provider.DoSystemCheck(info);
            }
        }

        /// <summary>
        /// STOPボタンクリック時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">event発信オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void _ultraButtonStop_Click(object sender, EventArgs e)
        {
            // Cancel is sent whenever a provider exists; whether the button can be clicked depends
            // only on the bound StopButtonEnabled.
            if (_provider != null)
            {
                _provider.CancelSystemCheck();
            }
        }
        /// <summary>
        /// VIEW RESULTSボタンクリック時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">event発信オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void _ultraButtonViewResult_Click(object sender, EventArgs e)
        {
            // The provider displays the results; this control shows nothing itself.
            if (_provider != null)
            {
                _provider.ShowResult();
            }
        }

        /// <summary>
        /// DoSystemCheckのレスポンスに対するイベントハンドラです。
        /// </summary>
        /// <param name="xmlResponse">制御情報</param>
        private void _provider_DoSystemCheckResponse(string xmlResponse)
        {
        }

        /// <summary>
        /// CancelSystemCheckのレスポンスに対するイベントハンドラです。
        /// </summary>
        /// <param name="xmlResponse">制御情報</param>
        private void _provider_CancelSystemCheckResonse(string xmlResponse)
        {
        }

        /// <summary>
        /// F1 and other help requests on the control take the same path as the Help button.
        /// </summary>
        private void SystemCheckUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// LoadのイベントHandler
        /// </summary>
        private void SystemCheckUI_Load(object sender, EventArgs e)
        {
            // When the provider is attached after Load, this startup step is skipped: the ready
            // state is not cleared and KeepAlive is not sent.
            if (_provider == null) return;
            _systemCheckUIData.SetReadyState(false, false);
            _provider.KeepAlive();
        }
        #endregion

        /// <summary> 
        /// Visual Studio のコンポーネント デザイナ サポートに必要です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Dispose の公開
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs whether disposing is true or false, so the provider subscriptions are released
            // on both paths before the components are disposed.
            OnDispose();

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        ///  デザイナ サポートに必要です。
        /// 
        /// このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ModuleStatusDataList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ItemName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonRun = new Infragistics.Win.Misc.UltraButton();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraGroupBoxLastStatus = new Infragistics.Win.Misc.UltraGroupBox();
            this._labelResultValue = new System.Windows.Forms.Label();
            this._ultraLabelDateTimeValue = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRuslt = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDateTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraGroupBoxStatus = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGridModuleStatus = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ultraLabelRemainingTimeValue = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelExpectedRunTimeValue = new Infragistics.Win.Misc.UltraLabel();
            this._ultraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this._ultraLabelRemainingTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelExpectedRunTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraGroupBoxInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInstrumentNameValue = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextEditorPerformer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelInstrumentName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPerformer = new Infragistics.Win.Misc.UltraLabel();
            this._ultraGroupBoxCheck = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckEditorWaveLengthCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraGroupBoxOutput = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckEditorOutputLogs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckEditorOutoutDetail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckEditorOutputLC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckEditorOutputConsumable = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraGroupBoxAfterCheck = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckEditorReportOut = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckEditorShowResult = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraButtonStop = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonViewResult = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxLastStatus)).BeginInit();
            this._ultraGroupBoxLastStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxStatus)).BeginInit();
            this._ultraGroupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridModuleStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxInfo)).BeginInit();
            this._ultraGroupBoxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorPerformer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxCheck)).BeginInit();
            this._ultraGroupBoxCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorWaveLengthCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxOutput)).BeginInit();
            this._ultraGroupBoxOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorOutputLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorOutoutDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorOutputLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorOutputConsumable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAfterCheck)).BeginInit();
            this._ultraGroupBoxAfterCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorReportOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorShowResult)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButton1
            // 
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.Name = "ultraButton1";
            // 
            // _ultraButtonRun
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRun.Appearance = appearance1;
            this._ultraButtonRun.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this._ultraButtonRun.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "RunButtonEnabled", true));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRun.HotTrackAppearance = appearance2;
            resources.ApplyResources(this._ultraButtonRun, "_ultraButtonRun");
            this._ultraButtonRun.Name = "_ultraButtonRun";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRun.PressedAppearance = appearance3;
            this._ultraButtonRun.ShowFocusRect = false;
            this._ultraButtonRun.ShowOutline = false;
            this._ultraButtonRun.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonRun.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonRun.Click += new System.EventHandler(this._ultraButtonRun_Click);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(SystemCheckUIDataBase);
            // 
            // _ultraGroupBoxLastStatus
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxLastStatus.Appearance = appearance4;
            this._ultraGroupBoxLastStatus.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxLastStatus.ContentAreaAppearance = appearance5;
            this._ultraGroupBoxLastStatus.Controls.Add(this._labelResultValue);
            this._ultraGroupBoxLastStatus.Controls.Add(this._ultraLabelDateTimeValue);
            this._ultraGroupBoxLastStatus.Controls.Add(this._ultraLabelRuslt);
            this._ultraGroupBoxLastStatus.Controls.Add(this._ultraLabelDateTime);
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxLastStatus.HeaderAppearance = appearance6;
            this._ultraGroupBoxLastStatus.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxLastStatus.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxLastStatus, "_ultraGroupBoxLastStatus");
            this._ultraGroupBoxLastStatus.Name = "_ultraGroupBoxLastStatus";
            // 
            // _labelResultValue
            // 
            this._labelResultValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Result", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._labelResultValue.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this._bindingSource, "RusultColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._labelResultValue, "_labelResultValue");
            this._labelResultValue.Name = "_labelResultValue";
            // 
            // _ultraLabelDateTimeValue
            // 
            resources.ApplyResources(appearance7, "appearance6");
            this._ultraLabelDateTimeValue.Appearance = appearance7;
            this._ultraLabelDateTimeValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DateTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelDateTimeValue, "_ultraLabelDateTimeValue");
            this._ultraLabelDateTimeValue.Name = "_ultraLabelDateTimeValue";
            // 
            // _ultraLabelRuslt
            // 
            resources.ApplyResources(appearance8, "appearance7");
            this._ultraLabelRuslt.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelRuslt, "_ultraLabelRuslt");
            this._ultraLabelRuslt.Name = "_ultraLabelRuslt";
            // 
            // _ultraLabelDateTime
            // 
            resources.ApplyResources(appearance9, "appearance8");
            this._ultraLabelDateTime.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelDateTime, "_ultraLabelDateTime");
            this._ultraLabelDateTime.Name = "_ultraLabelDateTime";
            // 
            // _ultraGroupBoxStatus
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxStatus.Appearance = appearance10;
            this._ultraGroupBoxStatus.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxStatus.ContentAreaAppearance = appearance11;
            this._ultraGroupBoxStatus.Controls.Add(this._ultraGridModuleStatus);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraLabelRemainingTimeValue);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraLabelExpectedRunTimeValue);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraProgressBar);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraLabelRemainingTime);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraLabelExpectedRunTime);
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxStatus.HeaderAppearance = appearance12;
            this._ultraGroupBoxStatus.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxStatus.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxStatus, "_ultraGroupBoxStatus");
            this._ultraGroupBoxStatus.Name = "_ultraGroupBoxStatus";
            // 
            // _ultraGridModuleStatus
            // 
            this._ultraGridModuleStatus.DataMember = "ModuleStatusDataList";
            this._ultraGridModuleStatus.DataSource = this._bindingSource;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraGridModuleStatus.DisplayLayout.Appearance = appearance13;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 114;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 70;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this._ultraGridModuleStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridModuleStatus.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridModuleStatus.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridModuleStatus.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridModuleStatus.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this._ultraGridModuleStatus.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridModuleStatus.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this._ultraGridModuleStatus.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridModuleStatus.DisplayLayout.MaxRowScrollRegions = 1;
            this._ultraGridModuleStatus.DisplayLayout.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.ActiveCellBorderThickness = 0;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleCardArea = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleFilterCell = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleFilterOperator = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleFilterRow = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleSpecialRowSeparator = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleSummaryFooter = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleSummaryFooterCaption = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleSummaryValue = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this._ultraGridModuleStatus.DisplayLayout.Override.RowAlternateAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridModuleStatus.DisplayLayout.Override.RowAppearance = appearance18;
            this._ultraGridModuleStatus.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridModuleStatus.DisplayLayout.Override.SelectedAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._ultraGridModuleStatus.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this._ultraGridModuleStatus.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ultraGridModuleStatus.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this._ultraGridModuleStatus, "_ultraGridModuleStatus");
            this._ultraGridModuleStatus.Name = "_ultraGridModuleStatus";
            this._ultraGridModuleStatus.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridModuleStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraLabelRemainingTimeValue
            // 
            resources.ApplyResources(appearance19, "appearance18");
            this._ultraLabelRemainingTimeValue.Appearance = appearance19;
            this._ultraLabelRemainingTimeValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "RemainingTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRemainingTimeValue, "_ultraLabelRemainingTimeValue");
            this._ultraLabelRemainingTimeValue.Name = "_ultraLabelRemainingTimeValue";
            // 
            // _ultraLabelExpectedRunTimeValue
            // 
            resources.ApplyResources(appearance20, "appearance19");
            this._ultraLabelExpectedRunTimeValue.Appearance = appearance20;
            this._ultraLabelExpectedRunTimeValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "ExpectedRunTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelExpectedRunTimeValue, "_ultraLabelExpectedRunTimeValue");
            this._ultraLabelExpectedRunTimeValue.Name = "_ultraLabelExpectedRunTimeValue";
            // 
            // _ultraProgressBar
            // 
            appearance21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraProgressBar.Appearance = appearance21;
            this._ultraProgressBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraProgressBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "ProgressValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(230)))), ((int)(((byte)(89)))));
            this._ultraProgressBar.FillAppearance = appearance22;
            resources.ApplyResources(this._ultraProgressBar, "_ultraProgressBar");
            this._ultraProgressBar.Name = "_ultraProgressBar";
            this._ultraProgressBar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraProgressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraLabelRemainingTime
            // 
            resources.ApplyResources(appearance23, "appearance22");
            this._ultraLabelRemainingTime.Appearance = appearance23;
            resources.ApplyResources(this._ultraLabelRemainingTime, "_ultraLabelRemainingTime");
            this._ultraLabelRemainingTime.Name = "_ultraLabelRemainingTime";
            // 
            // _ultraLabelExpectedRunTime
            // 
            resources.ApplyResources(appearance24, "appearance23");
            this._ultraLabelExpectedRunTime.Appearance = appearance24;
            resources.ApplyResources(this._ultraLabelExpectedRunTime, "_ultraLabelExpectedRunTime");
            this._ultraLabelExpectedRunTime.Name = "_ultraLabelExpectedRunTime";
            // 
            // _ultraGroupBoxInfo
            // 
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxInfo.Appearance = appearance25;
            this._ultraGroupBoxInfo.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxInfo.ContentAreaAppearance = appearance26;
            this._ultraGroupBoxInfo.Controls.Add(this.ultraLabel2);
            this._ultraGroupBoxInfo.Controls.Add(this._ultraLabelInstrumentNameValue);
            this._ultraGroupBoxInfo.Controls.Add(this._ultraTextEditorPerformer);
            this._ultraGroupBoxInfo.Controls.Add(this._ultraLabelInstrumentName);
            this._ultraGroupBoxInfo.Controls.Add(this._ultraLabelPerformer);
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance27.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxInfo.HeaderAppearance = appearance27;
            this._ultraGroupBoxInfo.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxInfo.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxInfo, "_ultraGroupBoxInfo");
            this._ultraGroupBoxInfo.Name = "_ultraGroupBoxInfo";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(appearance28, "appearance27");
            this.ultraLabel2.Appearance = appearance28;
            this.ultraLabel2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "InstrumentName2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // _ultraLabelInstrumentNameValue
            // 
            resources.ApplyResources(appearance29, "appearance28");
            this._ultraLabelInstrumentNameValue.Appearance = appearance29;
            this._ultraLabelInstrumentNameValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "InstrumentName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelInstrumentNameValue, "_ultraLabelInstrumentNameValue");
            this._ultraLabelInstrumentNameValue.Name = "_ultraLabelInstrumentNameValue";
            // 
            // _ultraTextEditorPerformer
            // 
            this._ultraTextEditorPerformer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Performer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraTextEditorPerformer.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "InformationGroupBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraTextEditorPerformer, "_ultraTextEditorPerformer");
            this._ultraTextEditorPerformer.Name = "_ultraTextEditorPerformer";
            // 
            // _ultraLabelInstrumentName
            // 
            resources.ApplyResources(appearance30, "appearance29");
            this._ultraLabelInstrumentName.Appearance = appearance30;
            resources.ApplyResources(this._ultraLabelInstrumentName, "_ultraLabelInstrumentName");
            this._ultraLabelInstrumentName.Name = "_ultraLabelInstrumentName";
            // 
            // _ultraLabelPerformer
            // 
            resources.ApplyResources(appearance31, "appearance30");
            this._ultraLabelPerformer.Appearance = appearance31;
            resources.ApplyResources(this._ultraLabelPerformer, "_ultraLabelPerformer");
            this._ultraLabelPerformer.Name = "_ultraLabelPerformer";
            // 
            // _ultraGroupBoxCheck
            // 
            appearance32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxCheck.Appearance = appearance32;
            this._ultraGroupBoxCheck.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxCheck.ContentAreaAppearance = appearance33;
            this._ultraGroupBoxCheck.Controls.Add(this._ultraCheckEditorWaveLengthCheck);
            appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance34.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxCheck.HeaderAppearance = appearance34;
            this._ultraGroupBoxCheck.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxCheck.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxCheck, "_ultraGroupBoxCheck");
            this._ultraGroupBoxCheck.Name = "_ultraGroupBoxCheck";
            // 
            // _ultraCheckEditorWaveLengthCheck
            // 
            this._ultraCheckEditorWaveLengthCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "WaveLengthCheck", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraCheckEditorWaveLengthCheck.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "CheckGroupBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEditorWaveLengthCheck, "_ultraCheckEditorWaveLengthCheck");
            this._ultraCheckEditorWaveLengthCheck.Name = "_ultraCheckEditorWaveLengthCheck";
            this._ultraCheckEditorWaveLengthCheck.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraCheckEditorWaveLengthCheck.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraGroupBoxOutput
            // 
            appearance35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxOutput.Appearance = appearance35;
            this._ultraGroupBoxOutput.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxOutput.ContentAreaAppearance = appearance36;
            this._ultraGroupBoxOutput.Controls.Add(this._ultraCheckEditorOutputLogs);
            this._ultraGroupBoxOutput.Controls.Add(this._ultraCheckEditorOutoutDetail);
            this._ultraGroupBoxOutput.Controls.Add(this._ultraCheckEditorOutputLC);
            this._ultraGroupBoxOutput.Controls.Add(this._ultraCheckEditorOutputConsumable);
            appearance37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance37.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxOutput.HeaderAppearance = appearance37;
            this._ultraGroupBoxOutput.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxOutput.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxOutput, "_ultraGroupBoxOutput");
            this._ultraGroupBoxOutput.Name = "_ultraGroupBoxOutput";
            // 
            // _ultraCheckEditorOutputLogs
            // 
            this._ultraCheckEditorOutputLogs.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "OutputLogs", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraCheckEditorOutputLogs.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "OutputGroupBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEditorOutputLogs, "_ultraCheckEditorOutputLogs");
            this._ultraCheckEditorOutputLogs.Name = "_ultraCheckEditorOutputLogs";
            this._ultraCheckEditorOutputLogs.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraCheckEditorOutputLogs.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraCheckEditorOutoutDetail
            // 
            this._ultraCheckEditorOutoutDetail.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "OutoutDetail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraCheckEditorOutoutDetail.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "OutoutDetailEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEditorOutoutDetail, "_ultraCheckEditorOutoutDetail");
            this._ultraCheckEditorOutoutDetail.Name = "_ultraCheckEditorOutoutDetail";
            this._ultraCheckEditorOutoutDetail.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraCheckEditorOutoutDetail.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraCheckEditorOutputLC
            // 
            this._ultraCheckEditorOutputLC.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "OutputLC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraCheckEditorOutputLC.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "OutputGroupBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEditorOutputLC, "_ultraCheckEditorOutputLC");
            this._ultraCheckEditorOutputLC.Name = "_ultraCheckEditorOutputLC";
            this._ultraCheckEditorOutputLC.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraCheckEditorOutputLC.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraCheckEditorOutputConsumable
            // 
            this._ultraCheckEditorOutputConsumable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "OutputConsumable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraCheckEditorOutputConsumable.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "OutputGroupBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEditorOutputConsumable, "_ultraCheckEditorOutputConsumable");
            this._ultraCheckEditorOutputConsumable.Name = "_ultraCheckEditorOutputConsumable";
            this._ultraCheckEditorOutputConsumable.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraCheckEditorOutputConsumable.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraGroupBoxAfterCheck
            // 
            appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxAfterCheck.Appearance = appearance38;
            this._ultraGroupBoxAfterCheck.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxAfterCheck.ContentAreaAppearance = appearance39;
            this._ultraGroupBoxAfterCheck.Controls.Add(this._ultraCheckEditorReportOut);
            this._ultraGroupBoxAfterCheck.Controls.Add(this._ultraCheckEditorShowResult);
            appearance40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance40.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxAfterCheck.HeaderAppearance = appearance40;
            this._ultraGroupBoxAfterCheck.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxAfterCheck.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxAfterCheck, "_ultraGroupBoxAfterCheck");
            this._ultraGroupBoxAfterCheck.Name = "_ultraGroupBoxAfterCheck";
            // 
            // _ultraCheckEditorReportOut
            // 
            this._ultraCheckEditorReportOut.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "ReportOutAfterCheck", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraCheckEditorReportOut.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "ReportOutAfterCheckEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEditorReportOut, "_ultraCheckEditorReportOut");
            this._ultraCheckEditorReportOut.Name = "_ultraCheckEditorReportOut";
            this._ultraCheckEditorReportOut.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraCheckEditorReportOut.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraCheckEditorShowResult
            // 
            this._ultraCheckEditorShowResult.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "ShowResultAfterCheck", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraCheckEditorShowResult.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "AfterCheckGroupBoxEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEditorShowResult, "_ultraCheckEditorShowResult");
            this._ultraCheckEditorShowResult.Name = "_ultraCheckEditorShowResult";
            this._ultraCheckEditorShowResult.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraCheckEditorShowResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraButtonStop
            // 
            appearance41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance41.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonStop.Appearance = appearance41;
            this._ultraButtonStop.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this._ultraButtonStop.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "StopButtonEnabled", true));
            appearance42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance42.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonStop.HotTrackAppearance = appearance42;
            resources.ApplyResources(this._ultraButtonStop, "_ultraButtonStop");
            this._ultraButtonStop.Name = "_ultraButtonStop";
            appearance43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance43.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonStop.PressedAppearance = appearance43;
            this._ultraButtonStop.ShowFocusRect = false;
            this._ultraButtonStop.ShowOutline = false;
            this._ultraButtonStop.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonStop.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonStop.Click += new System.EventHandler(this._ultraButtonStop_Click);
            // 
            // _ultraButtonViewResult
            // 
            appearance44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance44.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonViewResult.Appearance = appearance44;
            this._ultraButtonViewResult.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance45.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonViewResult.HotTrackAppearance = appearance45;
            resources.ApplyResources(this._ultraButtonViewResult, "_ultraButtonViewResult");
            this._ultraButtonViewResult.Name = "_ultraButtonViewResult";
            appearance46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance46.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonViewResult.PressedAppearance = appearance46;
            this._ultraButtonViewResult.ShowFocusRect = false;
            this._ultraButtonViewResult.ShowOutline = false;
            this._ultraButtonViewResult.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonViewResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonViewResult.Click += new System.EventHandler(this._ultraButtonViewResult_Click);
            // 
            // _ultraButtonHelp
            // 
            appearance47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance47.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonHelp.Appearance = appearance47;
            this._ultraButtonHelp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance48.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonHelp.HotTrackAppearance = appearance48;
            resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
            this._ultraButtonHelp.Name = "_ultraButtonHelp";
            appearance49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance49.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonHelp.PressedAppearance = appearance49;
            this._ultraButtonHelp.ShowFocusRect = false;
            this._ultraButtonHelp.ShowOutline = false;
            this._ultraButtonHelp.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonHelp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonHelp.Click += new System.EventHandler(this._ultraButtonHelp_Click);
            // 
            // _ultraButtonClose
            // 
            appearance50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance50.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.Appearance = appearance50;
            this._ultraButtonClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance51.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.HotTrackAppearance = appearance51;
            resources.ApplyResources(this._ultraButtonClose, "_ultraButtonClose");
            this._ultraButtonClose.Name = "_ultraButtonClose";
            appearance52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance52.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.PressedAppearance = appearance52;
            this._ultraButtonClose.ShowFocusRect = false;
            this._ultraButtonClose.ShowOutline = false;
            this._ultraButtonClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonClose.Click += new System.EventHandler(this._ultraButtonClose_Click);
            // 
            // SystemCheckUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraButtonClose);
            this.Controls.Add(this._ultraButtonHelp);
            this.Controls.Add(this._ultraButtonViewResult);
            this.Controls.Add(this._ultraButtonStop);
            this.Controls.Add(this._ultraGroupBoxAfterCheck);
            this.Controls.Add(this._ultraGroupBoxOutput);
            this.Controls.Add(this._ultraGroupBoxCheck);
            this.Controls.Add(this._ultraGroupBoxInfo);
            this.Controls.Add(this._ultraGroupBoxStatus);
            this.Controls.Add(this._ultraGroupBoxLastStatus);
            this.Controls.Add(this._ultraButtonRun);
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(555, 358);
            this.Name = "SystemCheckUI";
            this.Load += new System.EventHandler(this.SystemCheckUI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SystemCheckUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxLastStatus)).EndInit();
            this._ultraGroupBoxLastStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxStatus)).EndInit();
            this._ultraGroupBoxStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridModuleStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxInfo)).EndInit();
            this._ultraGroupBoxInfo.ResumeLayout(false);
            this._ultraGroupBoxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorPerformer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxCheck)).EndInit();
            this._ultraGroupBoxCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorWaveLengthCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxOutput)).EndInit();
            this._ultraGroupBoxOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorOutputLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorOutoutDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorOutputLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorOutputConsumable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAfterCheck)).EndInit();
            this._ultraGroupBoxAfterCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorReportOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorShowResult)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
