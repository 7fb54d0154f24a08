/*
 * Hosts one caller-supplied settings control in a fixed-size dialog with OK, Cancel and Help
 * buttons. AddControl must be called before the dialog is shown: it puts the control into the
 * bordered panel, sets the caption and locks the form size around the control. OK validates the
 * hosted control and reads its settings through IUCUIConfigBase, keeping them for ConfigXml. Help
 * passes the request on to that same control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// RCのUIを表示するためのFormクラスです
    /// </summary>
    public class ConfigUIFrame : Form
    {
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraButton _ultraHelpButton;

        private Infragistics.Win.Misc.UltraButton _ultraCancelButton;

        private Infragistics.Win.Misc.UltraButton _ultraOKButton;

        private Infragistics.Win.Misc.UltraPanel _ultraPanel;

        private Control _control;

        private string _configXml;

        /// <summary>
        /// Extra width and height the form needs beyond the hosted control for borders, title bar
        /// and the button row. AddControl adds both values to the control's size.
        /// </summary>
        private static readonly int blankWidth = 30;

        private static readonly int blankHeight = 82;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUIFrame));
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraHelpButton = new Infragistics.Win.Misc.UltraButton();
            this._ultraCancelButton = new Infragistics.Win.Misc.UltraButton();
            this._ultraOKButton = new Infragistics.Win.Misc.UltraButton();
            this._ultraPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // _ultraPanel
            //
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraPanel.Name = "_ultraPanel";
            //
            // _ultraHelpButton
            //
            resources.ApplyResources(this._ultraHelpButton, "_ultraHelpButton");
            this._ultraHelpButton.Name = "_ultraHelpButton";
            this._ultraHelpButton.Click += new EventHandler(this._ultraHelpButton_Click);
            //
            // _ultraCancelButton
            //
            resources.ApplyResources(this._ultraCancelButton, "_ultraCancelButton");
            this._ultraCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ultraCancelButton.Name = "_ultraCancelButton";
            this._ultraCancelButton.Click += new EventHandler(this._ultraCancelButton_Click);
            //
            // _ultraOKButton
            //
            resources.ApplyResources(this._ultraOKButton, "_ultraOKButton");
            this._ultraOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._ultraOKButton.Name = "_ultraOKButton";
            this._ultraOKButton.Click += new EventHandler(this._ultraOKButton_Click);
            //
            // ConfigUIFrame
            //
            this.AcceptButton = this._ultraOKButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._ultraCancelButton;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this._ultraPanel);
            this.Controls.Add(this._ultraOKButton);
            this.Controls.Add(this._ultraCancelButton);
            this.Controls.Add(this._ultraHelpButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigUIFrame";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this._ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public ConfigUIFrame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Formに独自のControlを追加します。一つAddControl呼び出しにつき、
        /// 一つControlを追加できます
        /// </summary>
        /// <param name="control">表示するControl</param>
        /// <param name="caption">表示するタイトル</param>
        public void AddControl(Control control, string caption)
        {
            // Clearing first means a second call replaces the hosted control instead of adding
            // another. This keeps it at index 0, where the button handlers look.
            this._ultraPanel.ClientArea.Controls.Clear();
            this.Text = caption;

            this._control = control;
            this._control.Dock = DockStyle.Fill;

            // A 400x300 control gives a 430x382 form. Setting the minimum and maximum to that same
            // size stops the user resizing the dialog.
            Size panelSize = this._control.Size;
            this.Size = panelSize + new Size(blankWidth, blankHeight);
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;

            this._ultraPanel.ClientArea.Controls.Add(this._control);
            // Reset so ConfigXml stays empty until OK succeeds for this control.
            this._configXml = "";
        }

        /// <summary>
        /// OK押下後、「AddControl」にて追加された
        /// Controlで設定された設定情報を取得できます
        /// </summary>
        public string ConfigXml
        {
            get { return this._configXml; }
        }

        private void _ultraOKButton_Click(object sender, EventArgs e)
        {
            //AddControlで設定された Controlがある場合
            if (this._ultraPanel.ClientArea.Controls[0] is IUCUIConfigBase)
            {
                IUCUIConfigBase config = this._ultraPanel.ClientArea.Controls[0] as IUCUIConfigBase;

                if (!config.ValidateConfigSettings())
                {
                    // The button's own DialogResult has already set the form to OK before Click
                    // runs. Resetting it to None keeps the modal dialog open so the user can
                    // correct the input.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                this.DialogResult = DialogResult.OK;

                //設定情報の取得
                config.GetConfigSettings(out this._configXml);
            }

            //フォームを閉じる
            this.Close();
        }

        private void _ultraCancelButton_Click(object sender, EventArgs e)
        {
            // The Cancel button's DialogResult gives the caller Cancel, and ConfigXml keeps the
            // empty value from AddControl.
            this.Close();
        }

        private void _ultraHelpButton_Click(object sender, EventArgs e)
        {
            // Help does nothing when the hosted control lacks the interface.
            IUCUIConfigBase config = this._ultraPanel.ClientArea.Controls[0] as IUCUIConfigBase;
            if (config != null)
            {
                config.ShowHelp();
            }
        }
    }
}
