/*
 * The detail tile shows the model name, the formatted signal and the Zero and Free buttons, all
 * bound to TileData through the inherited binding source. Both buttons are enabled by
 * CanDirectControl. Each click is forwarded to the owning StatusUI, which decides whether a
 * request is actually sent.
 */
using System;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Analog.Tiles {
    public class AnalogDetailTile : TileBase {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        private Infragistics.Win.Misc.UltraButton ultraButtonZero;
        private Infragistics.Win.Misc.UltraButton ultraButtonFree;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal;

        public AnalogDetailTile() {
            // この呼び出しは、デザイナで必要です。
            InitializeComponent();
        }

        #region Event Handler

        #region Controls

        /// <summary>
        /// Clicks are ignored until SetStatusUI has supplied the owner.
        /// </summary>
        private void ultraButtonZero_Click(object sender, EventArgs e) {
            if(_statusUI != null) {
                this._statusUI.buttonZero_Click();
            }
        }

        /// <summary>
        /// Forwards to the owner's Free handler, which repeats the CanDirectControl check before
        /// sending anything.
        /// </summary>
        private void ultraButtonFree_Click(object sender, EventArgs e) {
            if(_statusUI != null) {
                this._statusUI.buttonFree_Click();
            }
        }

        #endregion
        #endregion Event Handler

        #region 初期処理
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed before the inherited one in TileBase.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);

        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogDetailTile));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonZero = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonFree = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.monitSignal = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelModelName
            // 
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            // 
            // ultraButtonZero
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance1.Image = global::Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.Det_Zero_N;
            this.ultraButtonZero.Appearance = appearance1;
            this.ultraButtonZero.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButtonZero.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonZero.HotTrackAppearance = appearance2;
            this.ultraButtonZero.ImageSize = new System.Drawing.Size(28, 25);
            resources.ApplyResources(this.ultraButtonZero, "ultraButtonZero");
            this.ultraButtonZero.Name = "ultraButtonZero";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonZero.PressedAppearance = appearance3;
            this.ultraButtonZero.ShowFocusRect = false;
            this.ultraButtonZero.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButtonZero, resources.GetString("ultraButtonZero.ToolTip"));
            this.ultraButtonZero.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonZero.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonZero.Click += new System.EventHandler(this.ultraButtonZero_Click);
            // 
            // ultraButtonFree
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance4.Image = global::Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.AD_Zero_cancel_N;
            this.ultraButtonFree.Appearance = appearance4;
            this.ultraButtonFree.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButtonFree.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonFree.HotTrackAppearance = appearance5;
            this.ultraButtonFree.ImageSize = new System.Drawing.Size(28, 25);
            resources.ApplyResources(this.ultraButtonFree, "ultraButtonFree");
            this.ultraButtonFree.Name = "ultraButtonFree";
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonFree.PressedAppearance = appearance6;
            this.ultraButtonFree.ShowFocusRect = false;
            this.ultraButtonFree.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButtonFree, resources.GetString("ultraButtonFree.ToolTip"));
            this.ultraButtonFree.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonFree.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonFree.Click += new System.EventHandler(this.ultraButtonFree_Click);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // monitSignal
            // 
            this.monitSignal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Signal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitSignal, "monitSignal");
            this.monitSignal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal.LabelLocation = new System.Drawing.Point(-7, -4);
            this.monitSignal.LabelSize = new System.Drawing.Size(90, 31);
            this.monitSignal.Name = "monitSignal";
            // 
            // AnalogDetailTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.monitSignal);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraButtonFree);
            this.Controls.Add(this.ultraButtonZero);
            this.Controls.Add(this.ultraLabelModelName);
            resources.ApplyResources(this, "$this");
            this.Name = "AnalogDetailTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
