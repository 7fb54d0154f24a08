/*
 * Shows one hosted UserControl inside a fixed-size dialog with OK, Cancel and Help buttons. The
 * caller passes in the content with SetControl before showing the form. On OK, the first hosted
 * control that implements IValdiateSettings decides whether the dialog may close. Help opens the
 * offline auto-configuration help topic. CreateButton builds the buttons in code and anchors them
 * bottom-right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    /// <summary>
    /// 仮想オートコンフィグ画面を表示するダイアログです。
    /// </summary>
    public class VirtualAutoConfigurationFrameUI : Form
    {
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCancel;

        public VirtualAutoConfigurationFrameUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 引数の UserControl を表示用パネルに設定します (nullなら空)。
        /// </summary>
        public void SetControl(UserControl control)
        {
            // Clearing first keeps at most one control in the panel, so the OK handler's first
            // validator is always the control passed here.
            _ultraPanel.ClientArea.Controls.Clear();
            if (control == null)
            {
                return;
            }
            _ultraPanel.ClientArea.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            // 最初の IValdiateSettings の検証に失敗したらダイアログを閉じない
            foreach (var control in _ultraPanel.ClientArea.Controls)
            {
                var validateControl = control as IValdiateSettings;
                if (validateControl != null)
                {
                    // A failed validation sets DialogResult to None, which keeps the dialog open
                    // despite the OK button's own DialogResult.
                    this.DialogResult = validateControl.ValidateSettings() ? DialogResult.OK : DialogResult.None;
                    return;
                }
            }
            // With no validating control hosted, OK closes the dialog unconditionally.
            this.DialogResult = DialogResult.OK;
        }

        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_General_AutoConfiguration_Offline);
        }

        private Infragistics.Win.Misc.UltraButton CreateButton(string text, int x, DialogResult result)
        {
            var button = new Infragistics.Win.Misc.UltraButton();
            button.Text = text;
            // All buttons sit at y 530 in the 800x564 client area, with x positions 504, 600 and
            // 696, which places them 96 pixels apart.
            button.Location = new Point(x, 530);
            button.Size = new Size(90, 26);
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button.DialogResult = result;
            return button;
        }

        private void InitializeComponent()
        {
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanel.Location = new Point(8, 8);
            this._ultraPanel.Size = new Size(784, 512);
            this._ultraPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._ultraButtonOK = CreateButton("OK", 504, DialogResult.OK);
            this._ultraButtonOK.Click += new EventHandler(this._ultraButtonOK_Click);
            this._ultraButtonCancel = CreateButton("Cancel", 600, DialogResult.Cancel);
            this._ultraButtonHelp = CreateButton("Help", 696, DialogResult.None);
            this._ultraButtonHelp.Click += new EventHandler(this._ultraButtonHelp_Click);
            this.Text = "Virtual Auto Configuration";
            this.ClientSize = new Size(800, 564);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this._ultraButtonCancel);
            this.Controls.Add(this._ultraButtonHelp);
            this.Controls.Add(this._ultraButtonOK);
            this.Controls.Add(this._ultraPanel);
            this.Name = "VirtualAutoConfigurationFrameUI";
        }
    }
}
