/*
 * Holds a lamp mode from 0 to 3 in a panel of four radio buttons, where buttons 2 and 3 are shown
 * only while HasWLamp is true. The field _lampMode and the checked button are kept in step both
 * ways: setting LampMode or HasWLamp checks the matching button, and each CheckedChanged and each
 * read of LampMode copies the checked button back into the field. OK first calls DoSetParamHandle
 * when one is set and raises Close only if that returns true or there is no handler; Cancel raises
 * Close straight away.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;

using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonUI.Resources;

namespace Calvetix.BELRARO.CBM20A.PDA.ParamUI
{
    public partial class LampSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        private bool _hasWLamp;
        /// <summary>
        /// Modes 0 to 3 map to radioButton0 to radioButton3.
        /// </summary>
        private int _lampMode;
        /// <summary>
        /// Called by OK before closing; a false result keeps the control open.
        /// </summary>
        public DoSetParamDelegate DoSetParamHandle { get; set; }

        public event CloseEventHandler Close;

        public bool HasWLamp
        {
            get
            {
                return _hasWLamp;
            }
            set
            {
                // Only a real change re-runs the layout and visibility update.
                if (_hasWLamp != value)
                {
                    _hasWLamp = value;
                    OnConfigChanged();
                }
            }
        }

        public int LampMode
        {
            get
            {
                // Refreshed from the buttons on each read; if no button is checked, the last
                // stored value is returned.
                UpdateLampMode();
                return _lampMode;
            }
            set
            {
                // A value outside 0 to 3 is stored but checks no button, so the next read falls
                // back to the checked button: setting 5 while radioButton1 is checked reads back
                // as 1.
                if (_lampMode != value)
                {
                    _lampMode = value;
                    OnLampModeChanged();
                }
            }
        }

        public LampSettingControl()
        {
            InitializeComponent();
            // With _hasWLamp false and _lampMode 0 at this point, buttons 2 and 3 start hidden and
            // radioButton0 starts checked.
            OnConfigChanged();
        }

        private void OnConfigChanged()
        {
            this.SuspendLayout();

            if (_hasWLamp)
            {
                this.radioButton2.Visible = true;
                this.radioButton3.Visible = true;
            }
            else
            {
                this.radioButton2.Visible = false;
                this.radioButton3.Visible = false;
            }

            // Re-checks the button for the stored mode once visibility has been set.
            OnLampModeChanged();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void UpdateLampMode()
        {
            // Tested in order 0 to 3; with none checked, _lampMode keeps its previous value.
            if (this.radioButton0.Checked)
            {
                _lampMode = 0;
            }
            else if (this.radioButton1.Checked)
            {
                _lampMode = 1;
            }
            else if (this.radioButton2.Checked)
            {
                _lampMode = 2;
            }
            else if (this.radioButton3.Checked)
            {
                _lampMode = 3;
            }
        }
        private void OnLampModeChanged()
        {
            // Values outside 0 to 3 match no case and leave the buttons as they are.
            switch (_lampMode)
            {
                case 0:
                    // Checking a button raises CheckedChanged, which writes the same index back
                    // into _lampMode.
                    this.radioButton0.Checked = true;
                    break;
                case 1:
                    this.radioButton1.Checked = true;
                    break;
                case 2:
                    this.radioButton2.Checked = true;
                    break;
                case 3:
                    this.radioButton3.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Shared by all four buttons; it may fire for both the button being cleared and the one
        /// being checked, and either way reads whichever is checked.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLampMode();
        }

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            // With no handler set, OK closes without applying anything.
            if (DoSetParamHandle != null)
            {
                if (!DoSetParamHandle())
                {
                    //閉じない。
                    return;
                }
            }

            // Close may have no subscribers, in which case nothing happens.
            if (Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// Cancelボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel never calls DoSetParamHandle.
            if (Close != null)
            {
                Close();
            }
        }
    }
}
