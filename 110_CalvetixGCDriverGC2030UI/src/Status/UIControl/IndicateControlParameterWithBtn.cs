/*
 * Combines a parameter display control and an on/off state button into one UserControl, passing
 * each ID and value property straight through to whichever child owns it. UpdateUI hands the same
 * view model and command list to both children. SetUIMode lets each child apply the mode first,
 * then sizes this container from its designer size and moves or hides the button. Scaling goes
 * through a ScaleConverer bound to this control, created only after InitializeComponent so the
 * captured size is the designer's normal one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    public class IndicateControlParameterWithBtn : UserControl, IRootDataUIDirectControl, IRootDataUIStatus
    {
        #region メンバ

        /// <summary>
        /// Designer size (202x38 from InitializeComponent) is captured once, and SetUIMode always
        /// scales from it rather than from the current size, so repeated mode switches do not
        /// compound.
        /// </summary>
        private readonly Size _originalSize;
        private ScaleConverer _converter;

        // 小UI時の幅
        private readonly int SIMPLEMODE_WIDTH = 100;

        #endregion
        #region Controls
        public string ID_Monitor
        {
            set { _parameterUI.ID_Monitor = value; }
            get { return _parameterUI.ID_Monitor; }
        }
        public string ID_Settings
        {
            set { _parameterUI.ID_Settings = value; }
            get { return _parameterUI.ID_Settings; }
        }
        public string ID_Ready
        {
            set { _parameterUI.ID_Ready = value; }
            get { return _parameterUI.ID_Ready; }
        }
        public string ID_CMD_Set
        {
            set { _parameterUI.ID_CMD_Set = value; }
            get { return _parameterUI.ID_CMD_Set; }
        }
        public string ID_StatusSummary
        {
            get { return _parameterUI.ID_StatusSummary; }
            set { _parameterUI.ID_StatusSummary = value; }
        }
        public string DisconnectStatusSumamry
        {
            get { return _parameterUI.DisconnectStatusSumamry; }
            set { _parameterUI.DisconnectStatusSumamry = value; }
        }
        public string CustomButtonCaption
        {
            get { return _parameterUI.CustomButtonCaption; }
            set { _parameterUI.CustomButtonCaption = value; }
        }
        /// <summary>
        /// IDs with the Btn_ prefix go only to the on/off button, so the button can be bound to
        /// monitor and command IDs separate from those of the parameter UI.
        /// </summary>
        public string Btn_ID_Monitor
        {
            set { _onOffBtn.ID_Monitor = value; }
            get { return _onOffBtn.ID_Monitor; }
        }
        public string Btn_ID_CMD_Set
        {
            set { _onOffBtn.ID_CMD_Set = value; }
            get { return _onOffBtn.ID_CMD_Set; }
        }
        public bool IsReady
        {
            get { return _parameterUI.IsReady; }
            set { _parameterUI.IsReady = value; }
        }
        public bool IsEnabled
        {
            get { return _parameterUI.IsEnabled; }
            set { _parameterUI.IsEnabled = value; }
        }

        public string MonitorValue
        {
            set { this._parameterUI.MonitorValue = value; }
            get { return this._parameterUI.MonitorValue; }
        }
        public string SettingsValue
        {
            set { this._parameterUI.SettingsValue = value; }
            get { return this._parameterUI.SettingsValue; }
        }
        public string StatusSummary
        {
            set { this._parameterUI.StatusSummary = value; }
            get { return this._parameterUI.StatusSummary; }
        }
        public string SettingDialogCaption
        {
            get { return _parameterUI.SettingDialogCaption; }
            set { _parameterUI.SettingDialogCaption = value; }
        }
        private System.ComponentModel.IContainer components;
        private IndicateControlParameterUI _parameterUI;
        private OnOffBoolStateButton _onOffBtn;
        #endregion


        #region コンストラクタ
        public IndicateControlParameterWithBtn()
        {
            // Must run before Size is read below, otherwise _originalSize would hold the default
            // size instead of the designer's 202x38.
            InitializeComponent();

            // ※ Windows フォーム デザイナでのデザイン作成時 ノーマルサイズ
            _originalSize = this.Size;

            _converter = new ScaleConverer(this);
        }

        #endregion
        #region IDirect/RootStatusUIのメンバ

        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // Both children receive the same view model and command list, the parameter UI first
            // and then the button.
            _parameterUI.UpdateUI(viewModel, commandViewModel);
            _onOffBtn.UpdateUI(viewModel, commandViewModel);
        }


        /// <summary>
        /// UIの大小を要求
        /// </summary>
        /// <param name="contentsMode"></param>
        /// <param name="sizeMode"></param>
        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            // Children apply the mode before this control resizes, because the button position
            // below reads the parameter UI's resulting width.
            _parameterUI.SetUIMode(contentsMode, sizeMode);
            _onOffBtn.SetUIMode(contentsMode, sizeMode);

            // Small keeps the designer size; any other size mode takes the converter's enlarged
            // size.
            this.Size = GetSize(this._originalSize, sizeMode);
            // The button shows only in Normal contents mode. It is still repositioned below, so it
            // sits in place if the mode changes back.
            _onOffBtn.Visible = contentsMode == EUIContentsMode.Normal;

            //ボタンの表示位置を調整する
            _onOffBtn.Location = new Point(_parameterUI.Size.Width + 5, _onOffBtn.Location.Y);

            // 状況に合わせてボタンの表示を変更する
            if (contentsMode == EUIContentsMode.Abstruct)
            {
                // In Abstruct mode the width set above is replaced: 100 in Small mode, otherwise
                // 100 passed through GetEnlargedLength, while the height stays. For example, Small
                // plus Abstruct gives 100x38, which cuts off the hidden button's area.
                var length = (sizeMode == EUISizeMode.Small ? this.SIMPLEMODE_WIDTH : _converter.GetEnlargedLength(this.SIMPLEMODE_WIDTH));
                this.Size = new Size(length, this.Size.Height);
            }
        }
        private Size GetSize(Size originalSize, EUISizeMode sizeMode)
        {
            return sizeMode == EUISizeMode.Small
               ? originalSize
               : _converter.GetEnlargedSize(originalSize);
        }

        /// <summary>
        /// モニタ表示のフォントサイズの切り替え（高分解能モニタをサポートする）
        /// </summary>
        /// <param name="originalSize"></param>
        /// <param name="sizeMode"></param>
        /// <returns></returns>
        private float GetFontSize(float originalSize, EUISizeMode sizeMode)
        {
            // Both branches scale through the converter's monitor font conversion; Small uses the
            // normal monitor size and any other mode the enlarged one.
            return sizeMode == EUISizeMode.Small
               ? this._converter.ToFontMonitorSize(originalSize)
               : this._converter.ToFontMonitorEnlargedSize(originalSize);
        }


        #endregion
        public bool IsValid()
        {
            // Validity comes from the parameter UI alone; the button's state is not checked.
            return this._parameterUI.IsValid();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null, so it is disposed only when present and only on an explicit
            // Dispose call, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._parameterUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._onOffBtn = new Calvetix.GCDriver.GCUIControl.OnOffBoolStateButton();
            this.SuspendLayout();
            // 
            // _parameterUI
            // 
            this._parameterUI.BackColor = System.Drawing.SystemColors.Control;
            this._parameterUI.CustomButtonCaption = null;
            this._parameterUI.DisconnectStatusSumamry = null;
            this._parameterUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._parameterUI.ID_CMD_Set = null;
            this._parameterUI.ID_Monitor = null;
            this._parameterUI.ID_Ready = null;
            this._parameterUI.ID_Settings = null;
            this._parameterUI.ID_StatusSummary = null;
            this._parameterUI.IsEnabled = true;
            this._parameterUI.IsReady = true;
            this._parameterUI.Location = new System.Drawing.Point(0, 0);
            this._parameterUI.Margin = new System.Windows.Forms.Padding(0);
            this._parameterUI.MonitorValue = "";
            this._parameterUI.Name = "_parameterUI";
            this._parameterUI.SettingDialogCaption = "";
            this._parameterUI.SettingsValue = "";
            this._parameterUI.Size = new System.Drawing.Size(160, 35);
            this._parameterUI.StatusSummary = null;
            this._parameterUI.TabIndex = 1;
            // 
            // _onOffBtn
            // 
            this._onOffBtn.ID_CMD_Set = null;
            this._onOffBtn.ID_Monitor = null;
            this._onOffBtn.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.GasOFF;
            this._onOffBtn.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.GasOFF_L;
            this._onOffBtn.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.GasON;
            this._onOffBtn.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.GasON_L;
            this._onOffBtn.IsEnabled = true;
            this._onOffBtn.Location = new System.Drawing.Point(170, 3);
            this._onOffBtn.Margin = new System.Windows.Forms.Padding(0);
            this._onOffBtn.Name = "_onOffBtn";
            this._onOffBtn.OnOffState = true;
            this._onOffBtn.Size = new System.Drawing.Size(32, 32);
            this._onOffBtn.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._onOffBtn.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._onOffBtn.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._onOffBtn.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._onOffBtn.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._onOffBtn.TabIndex = 2;
            // 
            // IndicateControlParameterWithBtn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._onOffBtn);
            this.Controls.Add(this._parameterUI);
            this.Name = "IndicateControlParameterWithBtn";
            this.Size = new System.Drawing.Size(202, 38);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
