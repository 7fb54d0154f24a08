/*
 * Fixed-size dialog for one injection port. It shows the septum and insert usage counters, each
 * with its reset command, stacked in a one-column table above a close button. Each counter is
 * bound through a status ID passed in and a command ID formatted with the port. It is then filled
 * from the given view models.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
    /// <summary>
    /// Consumables reset dialog of one injection port: septum and insert (liner) counters, each with
    /// its reset command, and a close button.
    /// </summary>
    public class InjStatusUI_ConsumablesForm : Form
    {
        private readonly TableLayoutPanel _table = new TableLayoutPanel();
        private readonly IndicateControlResetUI _septumCounts = new IndicateControlResetUI();
        private readonly IndicateControlResetUI _insertCounts = new IndicateControlResetUI();
        private readonly Button _btClose = new Button();

        public InjStatusUI_ConsumablesForm(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel,
            string septumUsedId, string insertUsedId, string injPort)
        {
            this.Text = StatusUIResources.ConsumableReset;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            _septumCounts.ID_Status = septumUsedId;
            // The port text is inserted into the command ID format, so each port gets its own
            // reset commands.
            _septumCounts.ID_Command = string.Format(GCZCommandProvider.ID_CONSUMABLES_INJ_SEPTUM, injPort);
            _insertCounts.ID_Status = insertUsedId;
            _insertCounts.ID_Command = string.Format(GCZCommandProvider.ID_CONSUMABLES_INJ_INSERT, injPort);

            _btClose.Text = "OK";
            _btClose.Anchor = AnchorStyles.Right;
            // The button only closes the form; it sets no DialogResult.
            _btClose.Click += (s, e) => this.Close();

            _table.AutoSize = true;
            // One column with rows 0 to 2 stacks the controls vertically. Together with the form's
            // GrowAndShrink, AutoSize sizes the dialog to its content.
            _table.ColumnCount = 1;
            _table.Controls.Add(_septumCounts, 0, 0);
            _table.Controls.Add(_insertCounts, 0, 1);
            _table.Controls.Add(_btClose, 0, 2);
            this.Controls.Add(_table);

            // Runs after the status and command IDs are set, so each counter has its IDs when it
            // takes the view models.
            _septumCounts.UpdateUI(viewModel, commandViewModel);
            _insertCounts.UpdateUI(viewModel, commandViewModel);
        }
    }
}
