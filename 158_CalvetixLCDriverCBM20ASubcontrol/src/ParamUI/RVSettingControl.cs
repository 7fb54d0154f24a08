/*
 * Lets the user pick the position of a rotary valve, either with two radio buttons for a
 * two-position valve or with a six-position child control, and closes itself through the Close
 * event. RVType chooses which of the two is visible, and ValvePosition reads or writes the one
 * that is active. OK first calls DoSetParamHandle and closes only if the handler returns true or
 * is unset; Cancel closes at once.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.ParamUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.UniversalControl.GenericInterfaces;

    /// <summary>
    /// Position dialog of a rotary valve of the sub-controller, shown in the tile panel: a
    /// two-position valve (RV2, positions 0 and 1) or a six-position valve (RV6, positions 1 to 6,
    /// RVSettingControl_6pos), with OK and Cancel like SVSettingControl.
    /// </summary>
    public class RVSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        public enum EnumRVType
        {
            RV2,
            RV6
        }

        /// <summary>
        /// Starts as RV2, matching the visibility the constructor sets up.
        /// </summary>
        private EnumRVType _rvType = EnumRVType.RV2;
        private RadioButton _radioPos0;
        private RadioButton _radioPos1;
        private RVSettingControl_6pos _rv6Control;
        private Button _buttonOK;
        private Button _buttonCancel;

        public event CloseEventHandler Close;

        public RVSettingControl()
        {
            // Position 0 starts checked, so an RV2 dialog reads position 0 until a position is
            // set.
            this._radioPos0 = new RadioButton() { Text = "0", Location = new Point(3, 3), AutoSize = true, Checked = true };
            this._radioPos1 = new RadioButton() { Text = "1", Location = new Point(53, 3), AutoSize = true };
            // The six-position control sits at the same corner as the radio buttons, and only one
            // of them is visible at a time.
            this._rv6Control = new RVSettingControl_6pos() { Location = new Point(0, 0) };
            this._buttonOK = new Button() { Text = "OK", Location = new Point(140, 70), Size = new Size(75, 23) };
            this._buttonCancel = new Button() { Text = "Cancel", Location = new Point(220, 70), Size = new Size(75, 23) };
            this._buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this._buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.Controls.AddRange(new Control[] { this._radioPos0, this._radioPos1, this._rv6Control, this._buttonOK, this._buttonCancel });
            this.BackColor = Color.FromArgb(0xde, 0xe0, 0xe3);
            this.Size = new Size(300, 96);
            // Applies the visibility for the starting type, because the RVType setter, which also
            // does this, is not called here.
            this.OnRVTypeChanged();
        }

        public DoSetParamDelegate DoSetParamHandle { get; set; }

        public EnumRVType RVType
        {
            get { return this._rvType; }
            set
            {
                // Switching type does not carry the position across; each kind keeps its own last
                // value.
                this._rvType = value;
                this.OnRVTypeChanged();
            }
        }

        /// <summary>
        /// The chosen position: 0 or 1 for RV2, 1 to 6 for RV6. A value outside the valve's
        /// positions leaves the shown one unchanged.
        /// </summary>
        public int ValvePosition
        {
            get
            {
                if (this._rvType == EnumRVType.RV6)
                {
                    return this._rv6Control.ValvePosition;
                }
                // Only the second button is read, so the result is 1 when it is checked and 0 in
                // every other case.
                return this._radioPos1.Checked ? 1 : 0;
            }
            set
            {
                if (this._rvType == EnumRVType.RV6)
                {
                    // RV6 values are passed to the child control without a range check here.
                    this._rv6Control.ValvePosition = value;
                }
                else if (value == 0 || value == 1)
                {
                    // Any other value for RV2 changes neither button.
                    this._radioPos0.Checked = (value == 0);
                    this._radioPos1.Checked = (value == 1);
                }
            }
        }

        private void OnRVTypeChanged()
        {
            bool rv6 = (this._rvType == EnumRVType.RV6);
            this._rv6Control.Visible = rv6;
            this._radioPos0.Visible = !rv6;
            this._radioPos1.Visible = !rv6;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // As in SVSettingControl: a handler returning false keeps the dialog open.
            if (this.DoSetParamHandle == null || this.DoSetParamHandle())
            {
                if (this.Close != null)
                {
                    this.Close();
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel never calls DoSetParamHandle, so nothing is applied before closing.
            if (this.Close != null)
            {
                this.Close();
            }
        }
    }
}
