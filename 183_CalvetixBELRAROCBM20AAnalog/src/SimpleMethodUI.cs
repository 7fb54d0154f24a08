/*
 * Edits a method's data-acquisition settings in a Windows Forms panel, made of a checkbox that
 * enables acquisition and an end-time editor. The host passes configuration XML to
 * SetConfigSettings and method XML to SetMethodSettings, and both are deserialized into private
 * fields. When no configuration was set first, it is taken from the method XML. UpdateUI copies
 * the MethodData into the controls. GetMethodSettings validates the input, copies the controls
 * back through GetMethodData, embeds the configuration XML and serializes the result. Control
 * events mark the panel dirty and raise DirtyEvent, and validation errors are shown on the editor
 * or through an ErrorProvider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using static Calvetix.BELRARO.CBM20A.CommonUI.UIHelpProcedure;
using Calvetix.BELRARO.DataHelper;
using Appearance = Infragistics.Win.Appearance;
using DirtyEventHandler = Calvetix.UniversalControl.Types.DirtyEventHandler;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// SimpleMethodUI の概要の説明です。
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class SimpleMethodUI : MethodBaseUI, IUCUIMethodModifyState, IUCUIMethodBase, IUCUIMethodBaseEvents, IUCUIMethodModifyStateEvents, IUCIFBase
    {
        private ConfigData _configData;
        private MethodData _data;
        private bool _isReadOnly;
        private bool _isDirty = false;

        /// <summary>
        /// Static fields are initialized before instance fields, so the list holds 20, 100 and 1000
        /// even though those constants are declared below it.
        /// </summary>
        private List<int> _possibleSamplingTime = new List<int>(new int[] { SAMPLING_20MSEC, SAMPLING_100MSEC, SAMPLING_1000MSEC }); 
        private static readonly int SAMPLING_20MSEC = 20;
        private static readonly int SAMPLING_100MSEC = 100;
        private static readonly int SAMPLING_1000MSEC = 1000;

        #region コンスタラクタ

        public SimpleMethodUI()
        {

            InitializeComponent();
            this._helpID = EnumHelpID.RC_Method_Detector_AnalogInput;
        }
        #endregion
        #region IUCUIMethodModifyState member

        /// <summary>
        /// configurationstringから、プロパティをセットします。
        /// </summary>
        /// <param name="xmlConfigSettings">The xmlConfigSettings.</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The string is turned into UTF-16 bytes so the serializer can read it from a stream.
            MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlConfigSettings));
			
            XmlSerializer xmlSerializer = ConfigData.Serializer;
			
            try
			{
                // Malformed XML makes Deserialize throw InvalidOperationException, which is logged
                // and rethrown as an argument exception.
                _configData = (ConfigData)xmlSerializer.Deserialize(memoryStream);
			}
            catch (InvalidOperationException ex)
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
            }

            // The panel header shows the model name from the configuration, with the subheader
            // cleared.
            HeaderText = _configData.ModelName;
            HeaderSubText = string.Empty;
        }

        /// <summary>
        /// 引数から、各プロパティをセットします
        /// </summary>
        /// <param name="xmlMethodSettings">the xmlMethodSetting.</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlMethodSettings));
            XmlSerializer xmlSerializer = MethodData.Serializer;

            try
            {
                _data = (MethodData)xmlSerializer.Deserialize(memoryStream);
            }
            catch (InvalidOperationException ex)
            {
                this.NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                throw ExceptionHelper.CreateArgumentException(InvalidMethodLogMessageLocalized, ex, true);
            }

            // Configuration embedded in the method XML is used only when SetConfigSettings was not
            // called earlier. Calling SetConfigSettings first therefore makes its configuration
            // take precedence.
            if (_configData == null)
            {
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    this.NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }

                try
                {
                    SetConfigSettings(_data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    // A UCFatalException from parsing leaves _configData null, so the check below
                    // raises the fatal error.
                    _configData = null;
                }

            }

            if (_configData == null)
            {
                this.NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
            }

            // UpdateUI fires control change events that set the dirty flag; clearing the flag
            // afterwards makes freshly loaded settings count as unchanged.
            this.UpdateUI();
            _isDirty = false;

        }

        public void GetMethodSettings(out string xmlMethodSettings)
        {
            if (_data == null)
            {
                // With no prior SetMethodSettings, an empty MethodData is created so the control
                // values can still be serialized.
                _data = new MethodData();
            }

            // 正しさを検査する
            if (ValidateMethodSettings() == false)
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            this.GetMethodData();
            // The configuration is written into the method XML so that a later SetMethodSettings
            // can restore it without SetConfigSettings.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof (ConfigData), _configData);

            XmlSerializer xmlSerializer = MethodData.Serializer;

            StringWriter stringWriter = new StringWriter();
            xmlSerializer.Serialize(stringWriter, _data);
            xmlMethodSettings = stringWriter.ToString();

        }

        /// <summary>
        /// Only the end time is checked; the acquisition checkbox needs no validation.
        /// </summary>
        public bool ValidateMethodSettings()
        {
            bool ret = true;

            if (!ValidateEndTime())
            {
                ret = false;
            }

            return ret;

        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        /// <summary>
        /// 指定タブをアクティベートする場合はここ
        /// </summary>
        /// <param name="deviceType">デバイス設定UIの場合DeviceType、デバイスごとのメソッドUIの場合は0</param>
        /// <param name="data">0だったら前、1だったら後ろから探す。</param>
        public void ActivateTab(int deviceType, int data)
        {

        }
        #endregion

        #region IUCUIMethodBaseEvents member

        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;


        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                // The request array is passed by reference, so a handler may replace it, but the
                // replacement is not used after the call.
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Exceptions from handlers are caught and logged at Info level so they do not reach the
        /// calling code.
        /// </summary>
        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (UpdateExpectedTrace != null)
            {
                try
                {
                    UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception e)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Info, e.Message);
                }

            }
        }
        #endregion

        #region IUCUIMethodModifyStateEvents member

        public bool IsDirty()
        {

            return _isDirty;
        }

        public void SetReadOnlyMode(bool readOnly)
        {
            // Only the end-time editor gets ReadOnly; the checkbox is held in place by
            // Check_ValidateCheckState, which reads this flag.
            _isReadOnly = readOnly;

            _ultraNumericEndTime.ReadOnly = readOnly;
        }


        public event DirtyEventHandler DirtyEvent;

        #endregion

        /// <summary>
        /// コントロールを更新します
        /// </summary>
        private void UpdateUI()
        {
            _ultraCheckDataAcquisition.Checked = _data.DataAcquisition;
            _ultraNumericEndTime.Value = _data.AcquisitionStopTime;
            SetNumericEditorInputMask(_ultraNumericEndTime, 1000);
            ValidateMethodSettings();
            _isDirty = false;

        }

        /// <summary>
        /// 終了時間の値を検証する
        /// </summary>
        /// <returns>OK:true</returns>
        private bool ValidateEndTime()
        {
            // The end time is range-checked only while acquisition is checked. Otherwise any
            // earlier error is cleared, because the editor is disabled.
            bool ret = true;

            // 終了時間
            if (_ultraCheckDataAcquisition.Checked == true)
            {
                if (ValidateNumeric(_ultraNumericEndTime, MethodData.MIN_END_TIME, MethodData.MAX_END_TIME) == false)
                {
                    ret = false;
                }
                else
                {                    
                    SetNumericEditorInputMask(_ultraNumericEndTime, 1000);
                }
            }
            else
            {
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
            }

            return ret;
        }

        /// <summary>
        /// 画面の値をプロパティの値にする
        /// </summary>
        private void GetMethodData()
        {
            // GetMethodSettings has already validated, so this early return only guards direct
            // callers.
            if (ValidateMethodSettings() == false)
            {
                return;
            }

            // データを新たに作成
            _data.DataAcquisition = _ultraCheckDataAcquisition.Checked;
            // When acquisition is unchecked, UseAcquisitionStopTime and AcquisitionStopTime keep
            // their previous values and are serialized unchanged.
            if (_data.DataAcquisition == true)
            {
                // The stop-time flag is forced on, so the inner test below always passes.
                _data.UseAcquisitionStopTime = true;
                // 終了時間記録時のみ
                if (_data.UseAcquisitionStopTime == true)
                {
                    _data.AcquisitionStopTime = (double)_ultraNumericEndTime.Value;
                }
            }
        }

        /// <summary>
        /// 測定終了時刻のMaskInput、Valueを変更する
        /// </summary>
        /// <param name="ultraNumericEditor">測定終了時刻</param>
        /// <param name="changeDigitValue">変更する閾値</param>
        private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor, double changeDigitValue)
        {
            // Values under the threshold keep two decimals with mask nnnn.nn, and larger ones drop
            // to one decimal with mask nnnn.n. With a threshold of 1000, after the editor's own
            // rounding, 999.25 stays 999.25, while 1234.56 becomes 1234.6.
            double val = (double)ultraNumericEditor.Value;
            CalvetixNumericEditor.MathRound(ref val, 2);

            if (val < changeDigitValue)
            {
                val = Math.Round(val, 2, MidpointRounding.AwayFromZero);
                ultraNumericEditor.MaskInput = "nnnn.nn";
            }
            else
            {
                val = Math.Round(val, 1, MidpointRounding.AwayFromZero);
                ultraNumericEditor.MaskInput = "nnnn.n";
            }

            ultraNumericEditor.Value = val;
        }

        /// <summary>
        /// An empty message clears the error. Either way, the message is reported to the base class
        /// with the control's TabIndex as its ID.
        /// </summary>
        protected override void SetErrorProvider(Control sender, string message)
        {
            //MaskedEditorにはSetErrorがないためUltraToolTip表示する。
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                //エラープロバイダにエラーを設定
                this._errorProvider.SetError(sender, message);
            }

            AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
            args.SenderID = sender.TabIndex;
            args.Message = message;
            AddErrorEvent(sender, args);
        }

        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English message is always written to the driver log; the LogEntry event is
            // raised only when someone subscribes.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            if (LogEntry == null)
            {
                return;
            }

            LogEntry(localizedMessage, enMessage);
        }

        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            AddErrorMessage(sender, e);
        }

        #region ControlEventHandler

        /// <summary>
        /// コントロールの値が変ったときに実行される
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Every control change marks the panel dirty and then notifies the host through
            // DirtyEvent.
            _isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// データ取得のチェックボックス
        /// </summary>
        private void _ultraCheckDataAcquisition_CheckedChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
			
            // The end-time editor is usable only while acquisition is checked, and revalidating
            // sets or clears its error to match.
            _ultraNumericEndTime.Enabled = _ultraCheckDataAcquisition.Checked;

            this.ValidateEndTime();
        }

        private void ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }

        private void Check_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor check = sender as UltraCheckEditor;

            // In read-only mode the requested new state is replaced by the current one, so clicks
            // cannot change the checkbox.
            if (check != null && _isReadOnly)
            {
                e.NewCheckState = check.CheckState;
            }
        }

        /// <summary>
        /// 測定終了時刻のエディタからフォーカスが外れた時に発生
        /// </summary>
        private void _ultraNumericEndTime_Leave(object sender, EventArgs e)
        {
            // Leaving the editor revalidates it, which also switches the mask to one decimal when
            // the value is 1000 or more.
            ValidateEndTime();
        }

        /// <summary>
        /// 測定終了時刻のエディタにフォーカスがあたった時に発生
        /// </summary>
        private void _ultraNumericEndTime_Enter(object sender, EventArgs e)
        {
            // On entry the mask is widened to two decimals, so hundredths can be typed even if the
            // display showed one decimal.
            _ultraNumericEndTime.MaskInput = "nnnn.nn";
        }
        #endregion

        #region [Dispose]
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    // components owns the ErrorProvider created in InitializeComponent, so
                    // disposing it releases the provider as well.
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components;
        private UltraCheckEditor _ultraCheckDataAcquisition;
        private UltraPanel _ultraPanelAcquisition;
        /// <summary>
        /// The designer leaves MinValue and MaxValue null, so the allowed range is enforced only by
        /// ValidateEndTime using the MethodData bounds.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericEndTime;
        private ErrorProvider _errorProvider;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UltraLabel ultraLabelTimeUnit;
            Appearance appearance5 = new Appearance();
            UltraLabel ultraLabel1;
            Appearance appearance2 = new Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));
            Appearance appearance1 = new Appearance();
            Appearance _appearanceAcquisition = new Appearance();
            Appearance appearance3 = new Appearance();
            this._ultraCheckDataAcquisition = new UltraCheckEditor();
            this._ultraPanelAcquisition = new UltraPanel();
            this._ultraNumericEndTime = new CalvetixNumericEditor();
            this._errorProvider = new ErrorProvider(this.components);
            ultraLabelTimeUnit = new UltraLabel();
            ultraLabel1 = new UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((ISupportInitialize)(this._ultraCheckDataAcquisition)).BeginInit();
            this._ultraPanelAcquisition.ClientArea.SuspendLayout();
            this._ultraPanelAcquisition.SuspendLayout();
            ((ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelMain
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelAcquisition);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            this._ultraPanelMain.MinimumSize = new Size(676, 464);
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _ultraLabelTimeUnit
            // 
            appearance5.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            ultraLabelTimeUnit.Appearance = appearance5;
            resources.ApplyResources(ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // ultraLabel1
            // 
            appearance2.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(ultraLabel1, "ultraLabel1");
            ultraLabel1.Name = "ultraLabel1";
            // 
            // _ultraCheckDataAcquisition
            // 
            appearance1.ForeColor = SystemColors.ControlText;
            this._ultraCheckDataAcquisition.Appearance = appearance1;
            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(Check_ValidateCheckState);
            this._ultraCheckDataAcquisition.CheckedChanged += new EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);

            // 
            // _ultraPanelAcquisition
            // 
            _appearanceAcquisition.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraPanelAcquisition.Appearance = _appearanceAcquisition;
            this._ultraPanelAcquisition.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._ultraPanelAcquisition.BorderStyle = UIElementBorderStyle.Etched;
            this._ultraPanelAcquisition.ClientArea.Controls.Add(ultraLabel1);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraNumericEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraCheckDataAcquisition);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(ultraLabelTimeUnit);
            this._ultraPanelAcquisition.ForeColor = Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelAcquisition, "_ultraPanelAcquisition");
            this._ultraPanelAcquisition.Name = "_ultraPanelAcquisition";

            // _ultraNumericEndTime
            //
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericEndTime.Appearance = appearance3;
            this._ultraNumericEndTime.IsRoundDigit = true;
            this._ultraNumericEndTime.IsShowStepInError = false;
            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndTime.ValueChanged += new EventHandler(this.ultraNumeric_ValueChanged);
            this._ultraNumericEndTime.Enter += this._ultraNumericEndTime_Enter;
            this._ultraNumericEndTime.Leave += this._ultraNumericEndTime_Leave;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SimpleMethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = Analog.Properties.Resources.icon_detector;
            this.IsVisibleTimeProgram = false;
            this.Name = "SimpleMethodUI";
            this.VisibleErrorBar = true;
            this._ultraPictureDeviceIcon.Image = Analog.Properties.Resources.icon_detector;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((ISupportInitialize)(this._ultraCheckDataAcquisition)).EndInit();
            this._ultraPanelAcquisition.ClientArea.ResumeLayout(false);
            this._ultraPanelAcquisition.ClientArea.PerformLayout();
            this._ultraPanelAcquisition.ResumeLayout(false);
            ((ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
