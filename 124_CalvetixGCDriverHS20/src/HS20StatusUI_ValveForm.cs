/*
 * Borderless valve dialog. The constructor applies localized captions, then hands the view model
 * and command view models to every direct-control found in the table layout. Dragging the header
 * label moves the window: MouseDown stores the grab point and MouseMove repositions the form from
 * it.
 */
using Infragistics.Win;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS20
{
    public partial class HS20StatusUI_ValveForm : Form
    {
        private Point _startMouseLocation;

        public HS20StatusUI_ValveForm()
        {
            InitializeComponent();
        }

        public HS20StatusUI_ValveForm(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel) : this()
        {
            _ultraLabelTitle.Text = HS20UIResource.LaunchButton_Valve;
            this.Text = _ultraLabelTitle.Text;
            _sv1UI.CustomButtonCaption = HS20UIResource.Valve_SV1OnOff;
            _sv2UI.CustomButtonCaption = HS20UIResource.Valve_SV2OnOff;
            _sv3UI.CustomButtonCaption = HS20UIResource.Valve_SV3OnOff;
            _commandButtonReset.CustomButtonCaption = HS20UIResource.Valve_Reset;

            _v1UI.CustomButtonCaption = HS20UIResource.Valve_V1OnOff;
            _v2UI.CustomButtonCaption = HS20UIResource.Valve_V2OnOff;

            UIControlGetter getter = new UIControlGetter();
            var ctrlList = getter.FindControls<IRootDataUIDirectControl>(tableLayoutPanel1.Controls);
            // The reset button sits inside ultraPanel1 within the table and is appended here
            // explicitly.
            ctrlList.Add(_commandButtonReset);
            ctrlList.ForEach(one => one.UpdateUI(viewModel, commandViewModel));
            _btClose.Text = HS20UIResource.Close;

        }

        private void _btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (!IsMouseLeftButton(e.Button))
            {
                return;
            }
            // The offset is relative to the title label, which sits at the form's client origin.
            _startMouseLocation.X = e.X;
            _startMouseLocation.Y = e.Y;
        }

        private bool IsMouseLeftButton(MouseButtons mouseButton)
        {
            // This is true whenever Left is among the pressed buttons, e.g. Left|Right.
            bool isLeftButton = (mouseButton & MouseButtons.Left) == MouseButtons.Left;

            return isLeftButton;
        }

        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsMouseLeftButton(e.Button))
            {
                return;
            }
            // Example: the form is at (200,100), the grab was at (30,5) and the mouse is now at
            // (130,25). The relative point is (100,20), and with no border it maps to screen point
            // (300,120), so the form follows the mouse.
            Point relativePoint = new Point(e.X - this._startMouseLocation.X, e.Y - this._startMouseLocation.Y);
            Point screenPoint = this.PointToScreen(relativePoint);
            this.Location = screenPoint;
        }
    }
}
