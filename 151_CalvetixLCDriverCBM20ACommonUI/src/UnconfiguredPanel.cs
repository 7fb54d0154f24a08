/*
 * Shows one label holding the UnconfiguredMessage resource text, docked to fill a 400 by 100
 * control, with no behavior beyond displaying it.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// コンフィグ不備を表示するパネル (ConfigBaseUI が通常の表示の代わりに出す)
    /// </summary>
    public class UnconfiguredPanel : UserControl
    {
        private UltraLabel _ultraLabelMessage;

        public UnconfiguredPanel()
        {
            _ultraLabelMessage = new UltraLabel();
            // Layout is suspended while the label is set up and added, and ResumeLayout(false)
            // resumes without forcing an immediate layout pass.
            SuspendLayout();
            _ultraLabelMessage.Dock = DockStyle.Fill;
            _ultraLabelMessage.Name = "_ultraLabelMessage";
            _ultraLabelMessage.Text = Properties.Resources.UnconfiguredMessage;
            Controls.Add(_ultraLabelMessage);
            Name = "UnconfiguredPanel";
            Size = new Size(400, 100);
            ResumeLayout(false);
        }
    }
}
