/*
 * Implements the host-facing method-editor interfaces for a method settings screen and passes each
 * call to a binding-data object through overridable On* hooks. A derived class assigns
 * BindingSource, and without it every public entry point except IsDirty returns early.
 * Configuration is applied first, then the embedded time program is built from it, and method XML
 * is then loaded or saved through the binding data. While method XML is read, written or
 * validated, the inherited _fireDirtyEventCanceled flag blocks DirtyEvent, and so does _isLoaded
 * until it is set. Edits, errors and content changes raised by the time program control flow back
 * into the binding data and into the expected-trace event.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using static Calvetix.LCDriver.LCBaseUI.TimeProgramUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    /// <summary>
    /// Derives from the CBM20A method screen of the same name, which supplies the panels, the time
    /// program control and the dirty-suppression flag used here.
    /// </summary>
    public class MethodBaseUI : CBM20A.CommonUI.MethodBaseUI, IUCUIMethodBase, IUCUIMethodModifyState
    {
        // BindingSource
        protected IBindingMethodUIData _bindingData;
        /// <summary>
        /// Assigning a non-null binding object also copies the time program expander's caption into
        /// it as TimeProgramSectionName. Assigning null skips that step, and the public entry
        /// points then do nothing.
        /// </summary>
        protected IBindingMethodUIData BindingSource
        {
            set
            {
                _bindingData = value;
                if (_bindingData != null)
                {
                    _bindingData.TimeProgramSectionName = this._ultraExpandableTimeProgramUI.Text;
                }
            }
            get
            { return _bindingData; }
        }

        private string _xmlMethod = string.Empty;
        /// <summary>
        /// FireDirtyEvent ignores every change while this is false. Nothing in this class sets it
        /// to true, so a derived class must do so once loading is complete.
        /// </summary>
        protected bool _isLoaded = false;
        /// <summary>
        /// ExistUpdateExpectedTrace falls back to this flag when UpdateExpectedTrace has no
        /// subscribers. It is only ever read in this class.
        /// </summary>
        private bool _existUpdateExpectedTracesEx = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The layout and the event wiring come from InitializeComponent. The inherited flag is
        /// then set to false afterwards.
        /// </summary>
        public MethodBaseUI()
        {
            this.InitializeComponent();
            base._timeProgramUI_AddErrorEventEnabled = false;
        }
        
        //-------------------------------------------------------------
        // IUCUIMethodBase
        public void ActivateTab(int deviceType, int data)
        {            
        }

        /// <summary>
        /// Returns the current method as XML. It gives an empty string when no binding data is set.
        /// </summary>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            xmlMethodSettings = "";
            if (!CheckBindingData())
            {
                return;
            }

            try
            {
                // Validate(false) below can commit a pending text box edit to a bound property.
                // Raising the flag first keeps that commit from being reported as a user change.
                _fireDirtyEventCanceled = true;
                // テキストボックスから　フォーカスが外れてPropertyが更新されるように。
                this.Validate(false);
                this.OnGetMethodSettings(out xmlMethodSettings);
                return;
            }
            finally
            {
                // The finally block clears the flag even if OnGetMethodSettings throws. Otherwise
                // every later DirtyEvent would stay blocked.
                _fireDirtyEventCanceled = false;
            }
        }

        /// <summary>
        /// The configuration must be applied before OnSetTimeProgram runs, because the time program
        /// resources are built from the configured modules.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            if (!CheckBindingData())
            {
                return;
            }

            this.OnSetConfigSettings(xmlConfigSettings);
            this.OnSetTimeProgram();

            return;
        }

        /// <summary>
        /// Loading a method changes many bound values. The flag keeps those changes from raising
        /// DirtyEvent, and the finally block restores it even on failure.
        /// </summary>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            if (!CheckBindingData())
            {
                return;
            }

            try
            {
                _fireDirtyEventCanceled = true;
                this.OnSetMethodSettings(xmlMethodSettings);
                return;
            }
            finally
            {
                _fireDirtyEventCanceled = false;
            }

        }

        /// <summary>
        /// Shows the topic that the binding data reports for the current screen. The help file is
        /// chosen from the instrument model, and the success result from HelpProcedure is not used.
        /// </summary>
        public void ShowHelp()
        {
            if (!CheckBindingData())
            {
                return;
            }
            string helpID = _bindingData.GetHelpID();


            // ExionLC100に対応したヘルプを読み込む。
            EnumIntegratedLCModel model = _bindingData.GetModel();
            // Only the OEM_AB100 model passes the system type string that makes HelpProcedure open
            // the fixed alternative help file.
            if(model == EnumIntegratedLCModel.OEM_AB100)
            {
                HelpProcedure.ShowHelp(this,helpID,"OEM_AB100");
            }
            else
            {
                // Prominence-i用のヘルプ
                HelpProcedure.ShowHelp(this,helpID);
            }
        }

        
        public bool ValidateMethodSettings()
        {
            if (!CheckBindingData())
            {
                // With no binding data there is nothing to check, so the settings count as valid.
                return true;
            }
            try
            {
                // テキストボックスから　フォーカスが外れてPropertyが更新されるように。
                base.Validate(false);
                // Unlike GetMethodSettings, the commit by Validate happens before the flag is
                // raised. A DirtyEvent caused by that commit is therefore not blocked.
                _fireDirtyEventCanceled = true;
                return this.OnValidateMethodSettings();
            }
            finally
            {
                _fireDirtyEventCanceled = false;
            }
        }


        //--------------------------------------------
        // イベント
        public event DriverRequestEventHandler DriverRequest;
        /// <summary>
        /// The list is passed by ref so a handler can replace the whole array. With no subscriber
        /// the caller's array is left unchanged.
        /// </summary>
        protected void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
                return;
            }
        }

        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Forwards the log text and the error text to the subscriber unchanged, and does nothing
        /// when there is none.
        /// </summary>
        protected void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (this.LogEntry != null)
            {
                this.LogEntry(strLogMessage, strENErrorMessage);
                return;
            }
        }

        /// <summary>
        /// Subscribers receive expected-trace curves from FireUpdateExpectedTrace. Having a
        /// subscriber is also what enables the time program recalculation path.
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        //-------------------------------------------------------------
        // オーバーライド用関数
        // public void SetMethodSettings(string xmlMethodSettings)  で呼ばれる。
        // 以下をオーバーライドして、デバイス固有の処理を記述する。 
        protected virtual void OnSetTimeProgram()
        {

            string controllerName = string.Empty;
            int controllerType = (int)ResourcePropertyConst.MODULE_TYPE_SYSTEM_CONTROLLER;
            int controllerPort = (int)ResourcePropertyConst.MODULE_PORT_A;
            MethodUIResources resource = null;

            // The initial values of the three locals never reach the call, because C# requires
            // CreateTimeProgramResource to assign every out parameter. A true result means a
            // controller was found to host the time program.
            if (_bindingData.CreateTimeProgramResource(out resource, out controllerName, out controllerType, out controllerPort))
            {
                this.IsVisibleTimeProgram = true;
                _timeProgramUI.AddTimeProgramCommandCollection(controllerType, controllerPort, controllerName, resource);
            }
            else
            {
                // Without a controller the time program panel is hidden, and no command collection
                // is registered.
                this.IsVisibleTimeProgram = false;
            }
        }

        protected virtual void OnSetConfigSettings(string xmlConfigSettings)
        {
            _bindingData.SetConfiguration(xmlConfigSettings);
        }

        protected virtual void OnSetMethodSettings(string xmlMethoSettings)
        {
            // Loads the method XML into the binding data. The screen header is then refreshed from
            // the label the binding data derives.
            _bindingData.Set(xmlMethoSettings);
            // 画面ヘッダー更新
            this.HeaderText = _bindingData.TabLabel;
        }   

        protected virtual void OnGetMethodSettings(out string xmlMethoSettings)
        {
            _bindingData.Get(out xmlMethoSettings);

            return;
        }

        protected virtual bool OnValidateMethodSettings()
        {
            // Validate Time Program
            _timeProgramUI.ValidateData(true);
            // The result of the time program check is not used. Only _bindingData.Validate()
            // decides the returned value.
            return _bindingData.Validate();
        }

        protected virtual bool OnIsDirty()
        {
            bool isDirty = _bindingData.IsDirty();

            return isDirty;
        }

        protected virtual void OnSetReadOnlyMode(bool readOnly)
        {
            _bindingData.SetReadonlyMode(readOnly);
        }

        protected bool CheckBindingData()
        {
            if (_bindingData == null)
            {
                return false;
            }
            return true;
        }
    
        // IUCUIMethodModifyState
        public bool IsDirty()
        {
           return this.OnIsDirty();
        }

        /// <summary>
        /// Read-only mode is applied only when binding data exists. Otherwise the call is ignored.
        /// </summary>
        public void SetReadOnlyMode(bool readOnly)
        {
            if (!CheckBindingData())
            {
                return;
            }

            this.OnSetReadOnlyMode(readOnly);

            return;
        }

        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;
        /// <summary>
        /// Raises DirtyEvent to the host only after loading is complete and outside a Get, Set or
        /// Validate call. An early return here blocks only the event: the time program handler
        /// below has already marked the binding data dirty.
        /// </summary>
        protected void FireDirtyEvent()
        {
            // Set後のチェック操作での
            // 復帰判定のための、Load後の最初のダーティは処理しない。
            if (!_isLoaded)
            {
                // まだLoad　Completeしてない場合。
                return;
            }

            if (_fireDirtyEventCanceled)
            {
                // Validate操作時　または、SetMethodSettings時はダーティ判定をキャンセル
                return;
            }

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// Pressing F1 on this control routes to the same ShowHelp used by the host.
        /// </summary>
        private void MethodBaseUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        private void _timeProgramUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            if (_bindingData == null)
            {
                // 設定値未設定では、エラーはない。
                return;
            }
            // Records the time program error in the binding data, together with the sender ID and
            // the time program control it belongs to.
            _bindingData.AddErrorInforamtion(this._timeProgramUI, e.SenderID, e.Message);
        }

        private void _timeProgramUI_DirtyEvent()
        {
            // The binding data is marked first, so it records the time program change even when
            // FireDirtyEvent then returns early.
            _bindingData.SetTimeProgramDirty();
            this.FireDirtyEvent();
        }

        private void _timeProgramUI_UpdateTimeProgram(Control sender, UpdateTimeProgramEventArgs e)
        {
            // Recalculation is skipped unless something can draw the result: either a subscriber
            // exists or the fallback flag is set.
            if (!this.ExistUpdateExpectedTrace())
            {
                // ExpectedTraceを１つ持つ、Detector以外は想定ピーク更新不要。
                return;
            }

            List<TimeProgramData> timeProgramData = null;
            // An invalid time program produces no trace. The handler stops before calling
            // OnUpdateTimeProgram.
            if (!this.GetCurrentTimeProgramData(out timeProgramData))
            {
                // 想定ピークではタイムプログラムチェックエラー時は処理を抜ける。
                return;
            }
            // 想定ピーク描画
            OnUpdateTimeProgram(timeProgramData);
            return;
        }

        protected bool ExistUpdateExpectedTrace()
        {
            // Gives true when UpdateExpectedTrace has a subscriber. Otherwise it gives the value
            // of _existUpdateExpectedTracesEx.
            bool existUpdateExpectedTrace = this.UpdateExpectedTrace != null?
                this.UpdateExpectedTrace != null:
                _existUpdateExpectedTracesEx;

            return existUpdateExpectedTrace;
        }

        protected bool GetCurrentTimeProgramData(out List<TimeProgramData> timeProgramData)
        {
            timeProgramData = null;
            

            // The data is read only after this check passes. On failure the out parameter stays
            // null and false is returned.
            if (!_timeProgramUI.ValidateData(false))
            {
                // 想定ピークではタイムプログラムチェックエラー時は処理を抜ける。
                return false;
            }

            // Validateメソッドを実行することで、TimeProgramの値が有効だった場合にのみ下を実行する体制に。
            TimeProramUIData uidata = null;
            // GetData is called with false. Its rows are handed out as the current time program.
            _timeProgramUI.GetData(out uidata, false);

            timeProgramData = uidata.TimeProgram;

            return true;
        }

        protected virtual void OnUpdateTimeProgram(List<TimeProgramData> timeProgramData)
        {
            // 各機種で実装すれば描画させる。
            // 尚、上位へは従来通りにUpdateExexpectedTraceイベントを
            // FireUpdateExpectedTrace　メソッドで発行させるとGUIに描画される。            
        }

        /// <summary>
        /// Does nothing if either array is null. The array lengths are not compared with each
        /// other.
        /// </summary>
        protected void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (time == null || data == null)
            {
                return;
            }

            for (int i = 0; i < time.Length; i++)
            {
            }

            if (this.UpdateExpectedTrace != null)
            {
                // The caller's trace index is shifted by one for subscribers, so trace 0 is
                // reported as trace 1.
                this.UpdateExpectedTrace(traceNumber + 1, time, data);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the inherited panels side by side. The main panel starts at y = 59 and is 756
        /// wide. The advanced panel starts at x = 360 and is 378 wide. The collapsed time program
        /// expander starts at x = 738 and is 18 wide, so 738 + 18 = 756 fills the main panel's
        /// width. It also wires the time program's dirty, update and error events and the control's
        /// F1 help event to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelMain
            // 
            this._ultraPanelMain.Location = new System.Drawing.Point(0, 59);
            this._ultraPanelMain.Size = new System.Drawing.Size(756, 503);
            // 
            // _ultraPanelAdvanced
            // 
            this._ultraPanelAdvanced.Location = new System.Drawing.Point(360, 0);
            this._ultraPanelAdvanced.Size = new System.Drawing.Size(378, 503);
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            this._ultraExpandableTimeProgramUI.Location = new System.Drawing.Point(738, 0);
            this._ultraExpandableTimeProgramUI.Size = new System.Drawing.Size(18, 503);
            // 
            // _timeProgramUI
            // 
            this._timeProgramUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this._timeProgramUI_DirtyEvent);
            this._timeProgramUI.UpdateTimeProgram += new UpdateTimeProgramEventHandler(this._timeProgramUI_UpdateTimeProgram);
            this._timeProgramUI.AddErrorEvent += new AddErrorInformationEventHandler(this._timeProgramUI_AddErrorEvent);
            // 
            // MethodBaseUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "MethodBaseUI";
            this.VisibleErrorBar = true;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MethodBaseUI_HelpRequested);
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
