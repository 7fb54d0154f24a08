/*
 * A Windows Forms user control that edits autosampler temperature settings: a cooler on/off check,
 * a cooler temperature numeric editor, and three rack temperature-control checks. Setting Model
 * chooses which of these controls are visible for the sampler type and then revalidates. UpdateUI
 * copies a TemperatureSettingsData into the controls and clears IsDirty. GetData validates first
 * and then builds a new data object, or returns null when validation fails. Edits raise
 * DirtyEvent, and validation messages go either to the editor's own ErrorText or to the
 * ErrorProvider, and are always forwarded through AddErrorEvent.
 */
using System;
using CalvetixNumericEditor = Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// 温度設定UI
    /// </summary>
    public class TemperatureSettingsUI : UserControl
    {
        #region メンバ
        /// <summary>
        /// ViewerControlオブジェクトのエラー情報追加時、InputAreaControl.TabIndexにプラスするオフセット値
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 30;
        /// <summary>
        /// Set by SetReadOnlyMode and read by ultraCheck_ValidateCheckState, which uses it to hold
        /// every check box at its current state.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// モデル
        /// </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL30ACMP;

        private IContainer components;
        private UltraLabel _ultraLabelCooler;
        private UltraLabel _ultraLabelTemperatureUnit;
        private CalvetixNumericEditor _ultraNumericCooler;
        private UltraCheckEditor _ultraCheckCooler;
        private UltraCheckEditor _ultraCheckRackM;
        private UltraCheckEditor _ultraCheckRackR;
        private UltraCheckEditor _ultraCheckRackL;
        private UltraLabel _ultraLabelTemperatureControl;
        private UltraPictureBox _ultraPictureBox;
        /// <summary>
        /// Used only for controls that are not a CalvetixNumericEditor; the numeric editor shows
        /// its errors through its own ErrorText instead.
        /// </summary>
        private ErrorProvider _errorProvider;
        private UltraGroupBox _ultraGroupTemperatureControl;
        #endregion

        #region プロパティ
        /// <summary>
        /// モデルを設定・取得します
        /// </summary>
        public EnumSamplerType Model
        {
            get { return _model; }
            set
            {
                _model = value;

                // There are three layouts. SIL30ACMP, SIL20A and SIL20AC let the user switch the
                // cooler with a check box. SIL20AXR shows the rack group and a fixed cooler label
                // in place of the check. SIL30AC and SIL40 hide every cooler control. Any other
                // enum value leaves visibility as it was.
                switch (_model)
                {
                    case EnumSamplerType.SIL30ACMP:
                    case EnumSamplerType.SIL20A:
                    case EnumSamplerType.SIL20AC:
                    {
                        _ultraGroupTemperatureControl.Visible = false;

                        _ultraCheckCooler.Visible = true;
                        _ultraLabelCooler.Visible = false;

                        _ultraNumericCooler.Visible = true;
                        _ultraLabelTemperatureUnit.Visible = true;

                        break;
                    }

                    case EnumSamplerType.SIL20AXR:
                    {
                        _ultraGroupTemperatureControl.Visible = true;

                        _ultraCheckCooler.Visible = false;
                        _ultraLabelCooler.Visible = true;

                        _ultraNumericCooler.Visible = true;
                        _ultraLabelTemperatureUnit.Visible = true;

                        break;
                    }

                    case EnumSamplerType.SIL30AC:
                    case EnumSamplerType.SIL40:
                    {
                        _ultraGroupTemperatureControl.Visible = false;

                        _ultraCheckCooler.Visible = false;
                        _ultraNumericCooler.Visible = false;
                        _ultraLabelTemperatureUnit.Visible = false;
                        _ultraLabelCooler.Visible = false;
                        break;
                    }
                }

                // Revalidating after the switch keeps the error display in line with the new
                // model. For SIL30AC and SIL40, ValidateNumeric clears the cooler error instead of
                // checking the value.
                ValidateData();
            }
        }

        /// <summary>
        /// Set to true by FireDirtyEvent on any edit and cleared only by UpdateUI; GetData does not
        /// reset it.
        /// </summary>
        public bool IsDirty
        {
            get;
            set;
        }
        #endregion

        #region イベント定義
        /// <summary>
        /// DirtyEventを定義します
        /// </summary>
        public event LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー情報リストにエラーを追加するイベント
        /// </summary>
        public event LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 温度設定UIのコンストラクタです
        /// </summary>
        public TemperatureSettingsUI()
        {
            this.InitializeComponent();
        }
        #endregion
        
        #region Public メソッド

        #region 外部インターフェイス
        /// <summary>
        /// データ→UI
        /// </summary>
        /// <param name="data"></param>
        internal void UpdateUI(TemperatureSettingsData data)
        {          
            // Only these three models show the cooler check, so only they take the stored flag.
            // The other models force it on, and through _ultraCheckCooler_CheckedChanged that
            // keeps the numeric editor enabled.
            if (Model == EnumSamplerType.SIL30ACMP || Model == EnumSamplerType.SIL20A || Model == EnumSamplerType.SIL20AC)
            {
                _ultraCheckCooler.Checked = data.CoolerTemperature_IsUsed;
            }
            else
            {
                _ultraCheckCooler.Checked = true;
            }
            // The cast truncates the stored double, so 4.7 is shown as 4.
            this._ultraNumericCooler.Value = (int)data.CoolerTemperature;
            this._ultraCheckRackL.Checked = data.RackL_UseTemperatureControl;
            this._ultraCheckRackM.Checked = data.RackM_UseTemperatureControl;
            this._ultraCheckRackR.Checked = data.RackR_UseTemperatureControl;
            // Cleared last because change events raised by the assignments above go through
            // FireDirtyEvent and set IsDirty.
            IsDirty = false;
        }

        /// <summary>
        /// UI->データ
        /// </summary>
        /// <param name="data"></param>
        internal void GetData(out TemperatureSettingsData data)
        {
            // バリデーション
            if (!ValidateData())
            {
                // The out parameter must be assigned; null tells the caller that the cooler
                // temperature failed validation.
                data = null;
                return;
            }

            data = new TemperatureSettingsData();
            data.CoolerTemperature_IsUsed = _ultraCheckCooler.Checked;
            // When the check is off, CoolerTemperature keeps its default of 0.
            if (data.CoolerTemperature_IsUsed)
            {
                data.CoolerTemperature = (int)this._ultraNumericCooler.Value;
            }

            data.RackL_UseTemperatureControl = this._ultraCheckRackL.Checked;
            data.RackM_UseTemperatureControl = this._ultraCheckRackM.Checked;
            data.RackR_UseTemperatureControl = this._ultraCheckRackR.Checked;

            // This switch overrides the flag set above. For example, with SIL20AXR and the check
            // forced on by UpdateUI with the editor at 10, the result has CoolerTemperature 10 but
            // CoolerTemperature_IsUsed false.
            switch (_model)
            {
                case EnumSamplerType.SIL30ACMP:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                    data.CoolerTemperature_IsUsed = _ultraCheckCooler.Checked;
                    break;

                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL40:
                    data.CoolerTemperature_IsUsed = false;
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region
        /// <summary>
        /// データのバリデーションを行います
        /// </summary>
        /// <returns></returns>
        internal bool ValidateData()
        {
            // The editor is enabled only while the cooler check is on, so a disabled editor counts
            // as valid without any check.
            bool validSuccess = true;

            // クーラー温度
            if (_ultraNumericCooler.Enabled)
            {
                if (!ValidateNumeric(_ultraNumericCooler, MethodData.MIN_COOLER_TEMPERATURE, MethodData.MAX_COOLER_TEMPERATURE))
                {
                    validSuccess = false;
                }
            }

            return validSuccess;
        }
        #endregion

        /// <summary>
        /// Only the numeric editor is made read-only here; the check boxes are held by
        /// ultraCheck_ValidateCheckState through _isReadOnly.
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;

            _ultraNumericCooler.ReadOnly = readOnly;
        }
        #endregion

        #region Private メソッド
        /// <summary>
        /// 数値入力チェック処理：
        /// nullでなく、 minより大きく（等しくても可）、 maxより小さい（等しくても可）数値なら真
        /// </summary>
        /// <param name="ultraNumericEditor">エラーチェックを行うエディタオブジェクト</param>
        /// <param name="min">何以上か</param>
        /// <param name="max">何以下か</param>
        /// <returns>チェック結果</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // This tests the whole user control's Enabled, not the editor's. When the control is
            // disabled, the cooler editor's error is cleared and the value passes.
            if (Enabled == false)
            {
                // エラー表示を設定する
                this.SetErrorProvider(_ultraNumericCooler, "");
                return true;
            }

            // クーラー未使用で、かつクーラー温度は選択できない場合はチェックをしない
            if (_model == EnumSamplerType.SIL30AC || _model == EnumSamplerType.SIL40)
            {
                // エラー表示を設定する
                this.SetErrorProvider(_ultraNumericCooler, "");
                return true;
            }

            // The range check uses the MethodData bounds passed in. The editor's MinValue and
            // MaxValue are null, so this is the only range enforcement in this class. Whatever
            // ErrorText the editor holds afterwards is republished, including on success.
            bool validSuccess = ultraNumericEditor.ValidateValue(min, max);
            // エラー表示を設定する
            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return validSuccess;
        }


        /// <summary>
        /// Sets IsDirty before notifying, so a DirtyEvent handler already sees the control as
        /// dirty.
        /// </summary>
        private void FireDirtyEvent()
        {
            IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }
      
        /// <summary>
        /// sender対応のErrorProviderにエラーメッセージを表示する
        /// </summary>
        /// <param name="sender">エラーメッセージを表示するControl</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // 内部SetErrorProviderロジック
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // Reached only for controls other than CalvetixNumericEditor; nothing in this
                // class passes one.
                this._errorProvider.SetError(sender, message);
            }

            // Raised for empty messages too, so a cleared error is also reported to listeners.
            if (this.AddErrorEvent != null)
            {
                LCBaseUI.CommonEvent.AddErrorInformationEventArgs addError = new LCBaseUI.CommonEvent.AddErrorInformationEventArgs((Control)this);
                // The tab index is offset by 30; for example, TabIndex 2 is reported as SenderID
                // 32.
                addError.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                addError.Message = message;
                this.AddErrorEvent(sender, addError);
            }
        }

        #endregion

        #region Event Handler

        private void _ultraCheckCooler_CheckedChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
            // Changing Enabled fires NumericTemperature_EnabledChanged, which clears the error on
            // disable and revalidates on enable.
            this._ultraNumericCooler.Enabled = this._ultraCheckCooler.Checked;
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// An editor that becomes disabled gets its error cleared at once. One that becomes enabled
        /// is checked against the cooler range straight away.
        /// </summary>
        private void NumericTemperature_EnabledChanged(object sender, EventArgs e)
        {
            CalvetixNumericEditor editor = sender as CalvetixNumericEditor;
            if (editor != null)
            {
                if (editor.Enabled == false)
                {
                    SetErrorProvider(editor, string.Empty);
                }
                else
                {
                    this.ValidateNumeric(editor, MethodData.MIN_COOLER_TEMPERATURE, MethodData.MAX_COOLER_TEMPERATURE);
                }
            }
        }
        
        private void _ultraCheckRack_CheckedValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// Assigning the current state as the new state rejects the click while read-only. Outside
        /// read-only mode, e is left as the control proposed.
        /// </summary>
        private void ultraCheck_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor checkEdit = sender as UltraCheckEditor;
            if (checkEdit != null)
            {
                if (this._isReadOnly)
                {
                    e.NewCheckState = checkEdit.CheckState;
                }
            }
        }

        /// <summary>
        /// Validation runs when focus leaves the editor, not on every keystroke; ValueChanged only
        /// marks the control dirty.
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            if (sender == _ultraNumericCooler)
            {
                ValidateNumeric(_ultraNumericCooler, MethodData.MIN_COOLER_TEMPERATURE, MethodData.MAX_COOLER_TEMPERATURE);
            }
        }


        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider created with it, so disposing the container
            // disposes that too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout and event wiring. The cooler check is hooked to
        /// CheckedChanged, the rack checks to CheckedValueChanged, and all four checks to
        /// ValidateCheckState. The numeric editor uses the "nnn" mask, which limits entry to three
        /// digits. The rack checks sit inside the group box that only SIL20AXR shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TemperatureSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraLabelCooler = new UltraLabel();
            this._ultraLabelTemperatureUnit = new UltraLabel();
            this._ultraNumericCooler = new CalvetixNumericEditor();
            this._ultraCheckCooler = new UltraCheckEditor();
            this._ultraCheckRackM = new UltraCheckEditor();
            this._ultraCheckRackR = new UltraCheckEditor();
            this._ultraCheckRackL = new UltraCheckEditor();
            this._ultraLabelTemperatureControl = new UltraLabel();
            this._ultraPictureBox = new UltraPictureBox();
            this._errorProvider = new ErrorProvider(this.components);
            this._ultraGroupTemperatureControl = new UltraGroupBox();
            ((ISupportInitialize)(this._ultraNumericCooler)).BeginInit();
            ((ISupportInitialize)(this._ultraCheckCooler)).BeginInit();
            ((ISupportInitialize)(this._ultraCheckRackM)).BeginInit();
            ((ISupportInitialize)(this._ultraCheckRackR)).BeginInit();
            ((ISupportInitialize)(this._ultraCheckRackL)).BeginInit();
            ((ISupportInitialize)(this._errorProvider)).BeginInit();
            ((ISupportInitialize)(this._ultraGroupTemperatureControl)).BeginInit();
            this._ultraGroupTemperatureControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelCooler
            // 
            appearance1.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelCooler.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelCooler, "_ultraLabelCooler");
            this._ultraLabelCooler.Name = "_ultraLabelCooler";
            // 
            // _ultraLabelTemperatureUnit
            // 
            appearance2.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelTemperatureUnit.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelTemperatureUnit, "_ultraLabelTemperatureUnit");
            this._ultraLabelTemperatureUnit.Name = "_ultraLabelTemperatureUnit";
            // 
            // _ultraNumericCooler
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericCooler.Appearance = appearance3;
            this._ultraNumericCooler.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCooler, "_ultraNumericCooler");
            this._ultraNumericCooler.MaskInput = "nnn";
            this._ultraNumericCooler.MaxLength = 15;
            this._ultraNumericCooler.MaxValue = null;
            this._ultraNumericCooler.MinValue = null;
            this._ultraNumericCooler.Name = "_ultraNumericCooler";
            this._ultraNumericCooler.PromptChar = ' ';
            this._ultraNumericCooler.TabNavigation = MaskedEditTabNavigation.NextControl;
            this._ultraNumericCooler.ValueChanged += new EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericCooler.EnabledChanged += new EventHandler(this.NumericTemperature_EnabledChanged);
            this._ultraNumericCooler.Leave += new EventHandler(this.Numeric_Leave);
            // 
            // _ultraCheckCooler
            // 
            appearance4.ForeColor = SystemColors.ControlText;
            this._ultraCheckCooler.Appearance = appearance4;
            this._ultraCheckCooler.Checked = true;
            this._ultraCheckCooler.CheckState = CheckState.Checked;
            resources.ApplyResources(this._ultraCheckCooler, "_ultraCheckCooler");
            this._ultraCheckCooler.Name = "_ultraCheckCooler";
            this._ultraCheckCooler.ValidateCheckState += new CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckCooler.CheckedChanged += new EventHandler(this._ultraCheckCooler_CheckedChanged);
            // 
            // _ultraCheckRackM
            // 
            appearance5.BackColor = Color.Transparent;
            appearance5.ForeColor = SystemColors.ControlText;
            this._ultraCheckRackM.Appearance = appearance5;
            this._ultraCheckRackM.BackColor = Color.Transparent;
            this._ultraCheckRackM.BackColorInternal = Color.Transparent;
            resources.ApplyResources(this._ultraCheckRackM, "_ultraCheckRackM");
            this._ultraCheckRackM.Name = "_ultraCheckRackM";
            this._ultraCheckRackM.ValidateCheckState += new CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckRackM.CheckedValueChanged += new EventHandler(this._ultraCheckRack_CheckedValueChanged);
            // 
            // _ultraCheckRackR
            // 
            appearance6.BackColor = Color.Transparent;
            appearance6.ForeColor = SystemColors.ControlText;
            this._ultraCheckRackR.Appearance = appearance6;
            this._ultraCheckRackR.BackColor = Color.Transparent;
            this._ultraCheckRackR.BackColorInternal = Color.Transparent;
            resources.ApplyResources(this._ultraCheckRackR, "_ultraCheckRackR");
            this._ultraCheckRackR.Name = "_ultraCheckRackR";
            this._ultraCheckRackR.ValidateCheckState += new CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckRackR.CheckedValueChanged += new EventHandler(this._ultraCheckRack_CheckedValueChanged);
            // 
            // _ultraCheckRackL
            // 
            appearance7.BackColor = Color.Transparent;
            appearance7.ForeColor = SystemColors.ControlText;
            this._ultraCheckRackL.Appearance = appearance7;
            this._ultraCheckRackL.BackColor = Color.Transparent;
            this._ultraCheckRackL.BackColorInternal = Color.Transparent;
            this._ultraCheckRackL.CheckAlign = ContentAlignment.MiddleRight;
            resources.ApplyResources(this._ultraCheckRackL, "_ultraCheckRackL");
            this._ultraCheckRackL.Name = "_ultraCheckRackL";
            this._ultraCheckRackL.ValidateCheckState += new CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckRackL.CheckedValueChanged += new EventHandler(this._ultraCheckRack_CheckedValueChanged);
            // 
            // _ultraLabelTemperatureControl
            // 
            appearance8.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance8.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelTemperatureControl.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelTemperatureControl, "_ultraLabelTemperatureControl");
            this._ultraLabelTemperatureControl.Name = "_ultraLabelTemperatureControl";
            // 
            // _ultraPictureBox
            // 
            this._ultraPictureBox.BorderShadowColor = Color.Empty;
            this._ultraPictureBox.Image = resources.GetObject("_ultraPictureBox.Image");
            resources.ApplyResources(this._ultraPictureBox, "_ultraPictureBox");
            this._ultraPictureBox.Name = "_ultraPictureBox";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraGroupTemperatureControl
            // 
            appearance9.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraGroupTemperatureControl.Appearance = appearance9;
            this._ultraGroupTemperatureControl.Controls.Add(this._ultraCheckRackM);
            this._ultraGroupTemperatureControl.Controls.Add(this._ultraCheckRackR);
            this._ultraGroupTemperatureControl.Controls.Add(this._ultraLabelTemperatureControl);
            this._ultraGroupTemperatureControl.Controls.Add(this._ultraCheckRackL);
            this._ultraGroupTemperatureControl.Controls.Add(this._ultraPictureBox);
            this._ultraGroupTemperatureControl.HeaderPosition = GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupTemperatureControl, "_ultraGroupTemperatureControl");
            this._ultraGroupTemperatureControl.Name = "_ultraGroupTemperatureControl";
            // 
            // TemperatureSettingsUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._ultraGroupTemperatureControl);
            this.Controls.Add(this._ultraLabelCooler);
            this.Controls.Add(this._ultraLabelTemperatureUnit);
            this.Controls.Add(this._ultraNumericCooler);
            this.Controls.Add(this._ultraCheckCooler);
            this.Name = "TemperatureSettingsUI";
            ((ISupportInitialize)(this._ultraNumericCooler)).EndInit();
            ((ISupportInitialize)(this._ultraCheckCooler)).EndInit();
            ((ISupportInitialize)(this._ultraCheckRackM)).EndInit();
            ((ISupportInitialize)(this._ultraCheckRackR)).EndInit();
            ((ISupportInitialize)(this._ultraCheckRackL)).EndInit();
            ((ISupportInitialize)(this._errorProvider)).EndInit();
            ((ISupportInitialize)(this._ultraGroupTemperatureControl)).EndInit();
            this._ultraGroupTemperatureControl.ResumeLayout(false);
            this._ultraGroupTemperatureControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region データ構造
        /// <summary>
        /// Plain transfer object passed between UpdateUI and GetData. CoolerTemperature is a
        /// double, but the UI reads and writes it as an int.
        /// </summary>
        internal class TemperatureSettingsData
        {
            public bool CoolerTemperature_IsUsed{get;set;}
            public double CoolerTemperature{get;set;}
            public bool RackL_UseTemperatureControl{get;set;}
            public bool RackM_UseTemperatureControl{get;set;}
            public bool RackR_UseTemperatureControl{get;set;}
        }
        #endregion
    }
}
