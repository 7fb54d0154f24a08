using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;

using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.Pump.Properties;

namespace Calvetix.LCDriver.LC2030.Pump.ParamUI
{
    /// <summary>
    /// PumpModeSettingControlのデザインクラス
    /// </summary>
    public class PumpModeSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        #region Defines

        /// <summary>
        /// 設定画面を閉じるイベントです。
        /// </summary>
        public event CloseEventHandler Close;

        #region Component Designer defines

        private System.ComponentModel.IContainer components;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// PumpModeSettingControlクラスのインスタンスを初期化します。
        /// </summary>
        public PumpModeSettingControl()
        {
            InitializeComponent();

            _ultraOptionMode.Items.Clear();
            _ultraOptionMode.Items.Add(false, Properties.Resources.OperationMode_Isocratic);
            _ultraOptionMode.Items.Add(true, Properties.Resources.OperationMode_Gradient);
            _ultraOptionMode.Value = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 設定画面クローズイベント
        /// </summary>
        private void FireCloseEvent()
        {
            if (this.Close != null)
            {
                this.Close();
            }
        }

        #endregion

        #region Public Propperty

        /// <summary>
        /// Sets the do set param handle.
        /// </summary>
        /// <value>
        /// The do set param handle.
        /// </value>
        public Calvetix.LCDriver.CBM20A.IntegratedBaseUI.ParamUI.DoSetParamDelegate DoSetParamHandle { get; set; }

        /// <summary>
        /// グラジエントモードかどうかを取得または設定します。
        /// </summary>
        public bool IsGradient
        {
            get
            {
                return (bool)_ultraOptionMode.Value;
            }
            set
            {
                _ultraOptionMode.Value = value;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// OKボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            // 呼出し元（ここは基本使っていないはず。）
            if (this.DoSetParamHandle != null)
            {
                if (!this.DoSetParamHandle())
                {
                    return;
                }
            }

            // 閉じる
            this.FireCloseEvent();
        }

        /// <summary>
        /// CANCELボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // 閉じる
            this.FireCloseEvent();
        }

        #endregion

        /// <summary>
        ///  使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpModeSettingControl));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraOptionMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionMode)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelTitle
            // 
            resources.ApplyResources(this._ultraLabelTitle, "_ultraLabelTitle");
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance7, "appearance7");
            this.ultraButtonCancel.Appearance = appearance7;
            this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance8, "appearance8");
            this.ultraButtonCancel.HotTrackAppearance = appearance8;
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance9, "appearance9");
            this.ultraButtonCancel.PressedAppearance = appearance9;
            this.ultraButtonCancel.ShowFocusRect = false;
            this.ultraButtonCancel.ShowOutline = false;
            this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance10, "appearance10");
            this.ultraButtonOK.Appearance = appearance10;
            this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance11, "appearance11");
            this.ultraButtonOK.HotTrackAppearance = appearance11;
            this.ultraButtonOK.Name = "ultraButtonOK";
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance12, "appearance12");
            this.ultraButtonOK.PressedAppearance = appearance12;
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.ShowOutline = false;
            this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // _ultraOptionMode
            // 
            resources.ApplyResources(this._ultraOptionMode, "_ultraOptionMode");
            this._ultraOptionMode.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraOptionMode.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = false;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = true;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionMode.ItemSpacingVertical = 10;
            this._ultraOptionMode.Name = "_ultraOptionMode";
            // 
            // PumpModeSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraOptionMode);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this._ultraLabelTitle);
            this.Name = "PumpModeSettingControl";
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionMode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraLabel _ultraLabelTitle;
        private UltraButton ultraButtonCancel;
        private UltraButton ultraButtonOK;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionMode;

    }

}
