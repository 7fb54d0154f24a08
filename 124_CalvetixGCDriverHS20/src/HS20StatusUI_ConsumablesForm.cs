/*
 * Shows a borderless popup of consumable counters laid out in the designer's table. The data
 * constructor passes the view model and command list to every control in the table that implements
 * IRootDataUIDirectControl. It also sets the caption on every control there that implements
 * IGCUICustomizableButton. With no border to drag, the form is moved by dragging its title label
 * with the left button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using System.Collections.Generic;
using Calvetix.GCUCDriverUI;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.HS20DirectControl;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// HS20StatusUI_ConsumablesForm
    /// </summary>
    public partial class HS20StatusUI_ConsumablesForm : Form
    {
        /// <summary>
        /// Grab point within the title label, stored on MouseDown and read on each MouseMove.
        /// </summary>
        private Point _startMouseLocation = new Point();

        public HS20StatusUI_ConsumablesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the designer controls exist before their texts and data are set.
        /// </summary>
        public HS20StatusUI_ConsumablesForm(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel) : this()
        {
            _ultraLabelTitle.Text = HS20UIResource.Consumables;
            _btClose.Text = HS20UIResource.Close;

            UIControlGetter controlGetter = new UIControlGetter();
            controlGetter.FindControls<IRootDataUIDirectControl>(tableLayoutPanel1.Controls).ForEach(one => one.UpdateUI(viewModel, commandViewModel));
            controlGetter.FindControls<IGCUICustomizableButton>(tableLayoutPanel1.Controls).ForEach(one => one.CustomButtonCaption = HS20UIResource.Consumables_Rest);
        }

        private void _btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (!IsMouseLeftButton(e.Button)) return;
            _startMouseLocation.X = e.X;
            _startMouseLocation.Y = e.Y;
        }

        /// <summary>
        /// Masks the flags, so this also holds when another button is held along with left.
        /// </summary>
        private bool IsMouseLeftButton(MouseButtons mouseButton) => (mouseButton & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left;

        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsMouseLeftButton(e.Button)) return;
            Point screenPoint = new Point();
            // Example: pressed at (10,5) and now at (30,5) gives (20,0), and the form moves 20
            // pixels right.
            screenPoint.X = e.X - _startMouseLocation.X;
            screenPoint.Y = e.Y - _startMouseLocation.Y;

            Point point = this.PointToScreen(screenPoint);
            this.Location = point;
        }
    }
}
