/*
 * A Windows Forms tile that shows the TileData held in the inherited binding source, including its
 * model name, reference signal, lamp state and the current channel's signal and acquisition
 * setting. InitializeComponent binds each control to that source, so the display follows TileData
 * when it reports property changes. A lamp click is passed to the inherited status object. The
 * next and previous buttons step TileData to another channel, and the bindings then refresh the
 * channel display.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.PDA.Tiles
{
    /// <summary>
    /// L_PDAユニッのタイル
    /// </summary>
    public class L_PdaNormalTile : TileBase
    {
        #region - Constructors -
        /// <summary>
        /// L_PdaNormalTile クラスの新しいインスタンスを初期化します
        /// </summary>
        public L_PdaNormalTile()
        {
            // Creates the child controls and binds them to the inherited binding source. The bound
            // values come from whatever object is later set as that source's DataSource.
            InitializeComponent();
        }

        /// <summary>
        /// ランプ コントロールがクリックされたときのイベント処理
        /// </summary>
        /// <param name="sender">イベント ハンドラ(伝達者)</param>
        /// <param name="e">e</param>
        private void _statusButtonLamp_Click(object sender, System.EventArgs e)
        {
            // The lamp is enabled only while CanDirectControl is true, and it falls back to false
            // when that value is null. A click is ignored until a status object has been set.
            if (_statusUI != null) _statusUI.LampControl_Click();
        }

        /// <summary>
        /// 信号チャンネル変更コントロールの「次へ」ボタンがクリックされたときのイベント処理
        /// </summary>
        /// <param name="sender">イベント ハンドラ(伝達者)</param>
        /// <param name="e">e</param>
        private void _signalChangeControl_NextButtonClick(object sender, System.EventArgs e)
        {
            TileData tileData = _tileDataBindingSource.DataSource as TileData;
            // Does nothing when the source is empty or holds an object that is not TileData.
            if (tileData == null) return;

            // The control's Channel, Signal and AcquitisionSetting are bound to TileData's
            // Current* properties, so the new channel shows up through those bindings.
            tileData.NextChannel();
        }

        /// <summary>
        /// 信号チャンネル変更コントロールの「前へ」ボタンがクリックされたときのイベント処理
        /// </summary>
        /// <param name="sender">イベント ハンドラ(伝達者)</param>
        /// <param name="e">e</param>
        private void _signalChangeControl_PreviousButtonClick(object sender, System.EventArgs e)
        {
            TileData tileData = _tileDataBindingSource.DataSource as TileData;
            if (tileData == null) return;

            tileData.PreviousChannel();
        }

        #endregion - Constructors -

        #region - Methods -

        /// <summary>
        /// 指定されたタイルのリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、
        /// それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if designer code creates it, so this check avoids a null
            // dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs on both the disposing and finalizer paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必要なデザイン変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_PdaNormalTile));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPictureIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._statusButtonLamp = new Calvetix.BELRARO.CBM20A.PDA.L_LampControl();
            this._signalChangeControl = new Calvetix.BELRARO.CBM20A.PDA.SignalChangeControl();
            this._ultraLabelReference = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSignal = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._tileDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelModelName
            // 
            this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
            this._ultraLabelModelName.Name = "_ultraLabelModelName";
            // 
            // _ultraPictureIcon
            // 
            this._ultraPictureIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureIcon.Image = ((object)(resources.GetObject("_ultraPictureIcon.Image")));
            resources.ApplyResources(this._ultraPictureIcon, "_ultraPictureIcon");
            this._ultraPictureIcon.Name = "_ultraPictureIcon";
            this._ultraPictureIcon.ScaleImage = Infragistics.Win.ScaleImage.Never;
            // 
            // _statusButtonLamp
            // 
            this._statusButtonLamp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._tileDataBindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
            this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this._tileDataBindingSource, "Lamp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
            this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("StatusOn", this._tileDataBindingSource, "LampOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._statusButtonLamp, "_statusButtonLamp");
            this._statusButtonLamp.Mode = 0;
            this._statusButtonLamp.Name = "_statusButtonLamp";
            this._statusButtonLamp.StatusOn = false;
            this._statusButtonLamp.Click += new System.EventHandler(this._statusButtonLamp_Click);
            // 
            // _signalChangeControl
            // 
            this._signalChangeControl.AcquitisionSetting = "Max plot (Ref.)\r\n240-270 / 100 nm";
            this._signalChangeControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._signalChangeControl.Channel = "Ch2";
            this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("AcquitisionSetting", this._tileDataBindingSource, "CurrentAcquisitionSettingDetail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("Channel", this._tileDataBindingSource, "CurrentChannel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("Signal", this._tileDataBindingSource, "CurrentSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("SignalButtonEnabled", this._tileDataBindingSource, "IsMultiAcquire2D", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
            resources.ApplyResources(this._signalChangeControl, "_signalChangeControl");
            this._signalChangeControl.HeightOfType = 52;
            this._signalChangeControl.IsSimple = false;
            this._signalChangeControl.Name = "_signalChangeControl";
            this._signalChangeControl.Signal = "9999.8";
            this._signalChangeControl.SignalButtonEnabled = true;
            this._signalChangeControl.SignalFontSize = 20.25F;
            this._signalChangeControl.NextButtonClick += new System.EventHandler(this._signalChangeControl_NextButtonClick);
            this._signalChangeControl.PreviousButtonClick += new System.EventHandler(this._signalChangeControl_PreviousButtonClick);
            // 
            // _ultraLabelReference
            // 
            resources.ApplyResources(this._ultraLabelReference, "_ultraLabelReference");
            this._ultraLabelReference.Name = "_ultraLabelReference";
            // 
            // _ultraLabelSignal
            // 
            resources.ApplyResources(this._ultraLabelSignal, "_ultraLabelSignal");
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelSignal.Appearance = appearance1;
            this._ultraLabelSignal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "ReferenceSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraLabelSignal.Name = "_ultraLabelSignal";
            // 
            // _ultraLabelUnit
            // 
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // L_PdaNormalTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraLabelSignal);
            this.Controls.Add(this._signalChangeControl);
            this.Controls.Add(this._ultraLabelReference);
            this.Controls.Add(this._statusButtonLamp);
            this.Controls.Add(this._ultraLabelModelName);
            this.Controls.Add(this._ultraPictureIcon);
            resources.ApplyResources(this, "$this");
            this.Name = "L_PdaNormalTile";
            ((System.ComponentModel.ISupportInitialize)(this._tileDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion - Methods -

        #region ** 変数定義 **
        private Infragistics.Win.Misc.UltraLabel _ultraLabelModelName;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureIcon;
        /// <summary>
        /// Its Mode falls back to 0 and Enabled to false when the bound value is null.
        /// </summary>
        private L_LampControl _statusButtonLamp;

        /// <summary>
        /// Its next and previous buttons are wired to the channel-stepping handlers above.
        /// </summary>
        private SignalChangeControl _signalChangeControl;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelReference;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSignal;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        #endregion ** 変数定義 **
    }
}
