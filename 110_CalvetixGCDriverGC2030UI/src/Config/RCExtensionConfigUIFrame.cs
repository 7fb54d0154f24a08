/*
 * Hosts an extension's configuration object in a fixed-size dialog. The constructor titles the
 * window with the extension's name and passes the read-only flag on when the extension supports
 * modify-state. If the extension is a UserControl, the constructor sizes the form around it and
 * embeds it. OK asks the extension to validate before closing, Cancel closes at once, and the Help
 * button and F1 both open the extension's help. Callers can query IsDirty for pending edits.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GC2030UI.Config
{

    public partial class RCExtensionConfigUIFrame : Form
    {

        #region //////////// Windows Form Designer generated code // ////////////

        //Form は、コンポーネント一覧に後処理を実行するため dispose をオーバーライドします。
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from the finalizer path.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
		protected Infragistics.Win.Misc.UltraPanel _ultraPanelUI;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelOperation;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonOK;

		//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。  
		//コード エディタは使用しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RCExtensionConfigUIFrame));
			this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ultraPanelUI = new Infragistics.Win.Misc.UltraPanel();
			this._ultraPanelOperation = new Infragistics.Win.Misc.UltraPanel();
			this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
			this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this._tableLayoutPanel.SuspendLayout();
			this._ultraPanelUI.SuspendLayout();
			this._ultraPanelOperation.ClientArea.SuspendLayout();
			this._ultraPanelOperation.SuspendLayout();
			this.SuspendLayout();
            
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
			this._tableLayoutPanel.Controls.Add(this._ultraPanelUI, 0, 0);
			this._tableLayoutPanel.Controls.Add(this._ultraPanelOperation, 0, 1);
			this._tableLayoutPanel.MinimumSize = new System.Drawing.Size(10, 10);
			this._tableLayoutPanel.Name = "_tableLayoutPanel";
            
			resources.ApplyResources(this._ultraPanelUI, "_ultraPanelUI");
			this._ultraPanelUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelUI.Name = "_ultraPanelUI";

            resources.ApplyResources(this._ultraPanelOperation, "_ultraPanelOperation");
			this._ultraPanelOperation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._ultraPanelOperation.ClientArea.Controls.Add(this._ultraButtonHelp);
			this._ultraPanelOperation.ClientArea.Controls.Add(this._ultraButtonCancel);
			this._ultraPanelOperation.ClientArea.Controls.Add(this._ultraButtonOK);
            this._ultraPanelOperation.Name = "_ultraPanelOperation";
            
            resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
			this._ultraButtonHelp.Name = "_ultraButtonHelp";
            this._ultraButtonHelp.Click += new System.EventHandler(_ultraButtonHelp_Click);
            
			this._ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
			this._ultraButtonCancel.Name = "_ultraButtonCancel";
            this._ultraButtonCancel.Click += new System.EventHandler(_ultraButtonCancel_Click);
            
            resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
			this._ultraButtonOK.Name = "_ultraButtonOK";
            this._ultraButtonOK.Click += new System.EventHandler(_ultraButtonOK_Click);
            
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
			this.Controls.Add(this._tableLayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RCExtensionConfigUIFrame";
            this.HelpRequested += ConfigUIFrame_HelpRequested;
            
			this._tableLayoutPanel.ResumeLayout(false);
			this._tableLayoutPanel.PerformLayout();
			this._ultraPanelUI.ResumeLayout(false);
			this._ultraPanelUI.PerformLayout();
			this._ultraPanelOperation.ClientArea.ResumeLayout(false);
			this._ultraPanelOperation.ResumeLayout(false);
			this._ultraPanelOperation.PerformLayout();
			this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region //////////// Constructor // ////////////

        /// <summary>
        /// Each handler below casts this field on demand to an optional interface, so the extension
        /// may implement any subset of them.
        /// </summary>
        private Calvetix.GCDriver.GCDriverExtension.IExtensionConfig _extension;
        public RCExtensionConfigUIFrame(Calvetix.GCDriver.GCDriverExtension.IExtensionConfig extension,bool isReadOnly)
        {
            // This must run first, because the lines below read and change the designer-created
            // panel and buttons.
            InitializeComponent();

            this._extension = extension;
            this.Text = this._extension.GetName();

            // Extensions without this interface ignore the read-only flag.
            IUCUIConfigModifyState Mod = this._extension as IUCUIConfigModifyState;
            if (Mod != null) {
                Mod.SetReadOnlyMode(isReadOnly);
            }

            UserControl UI = extension as UserControl;
            if (UI != null) {
                // Anchoring keeps the button bar at the lower right as the form grows to fit the
                // hosted control.
                this._tableLayoutPanel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
                // The height adds the hosted control, the button table, the title bar and borders,
                // and a 32-pixel margin. For example, 300 + 40 + 39 + 32 gives 411.
                this.Height = UI.Height + _tableLayoutPanel.Height + (this.Height-this.ClientSize.Height) + 32;
                this.Width = Math.Max(_tableLayoutPanel.Width, UI.Width);
                this.Controls.Add(UI);
            }

            // These captions replace the texts set by the designer resources.
            this._ultraButtonOK.Text = GC2030UIResource.OK;
            this._ultraButtonCancel.Text = GC2030UIResource.Cancel;
            this._ultraButtonHelp.Text = GC2030UIResource.Help;            
        }

        /// <summary>
        /// 親クラスがこれを呼び出して保留データの有無を確認できるようにする
        /// IUCUIConfigModifyState のImplementationを実装してある場合に使用できる
        /// </summary>
        public bool IsDirty() {
            IUCUIConfigModifyState Mod = this._extension as IUCUIConfigModifyState;
            // Without the interface, the frame reports no pending changes.
            if (Mod == null) {
                return false;
            }
            return Mod.IsDirty();
        }

        #endregion

        #region //////////// Events // ////////////

        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            IUCUIConfigBase Conf = this._extension as IUCUIConfigBase;
            if (Conf == null) {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            bool ret = Conf.ValidateConfigSettings();
            // A failed validation leaves the dialog open so the settings can be corrected.
            if (ret == false) {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _ultraButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ShowUIHelp() {
            IUCUIConfigBase Conf = this._extension as IUCUIConfigBase;
            if (Conf == null) {
                return;
            }
            Conf.ShowHelp();
        }

        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            this.ShowUIHelp();
        }

        /// <summary>
        /// Pressing F1 takes the same path as the Help button.
        /// </summary>
        private void ConfigUIFrame_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowUIHelp();
        }
        #endregion

    }
}
