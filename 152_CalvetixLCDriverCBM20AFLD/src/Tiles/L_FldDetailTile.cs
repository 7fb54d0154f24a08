/*
 * Forwards user actions on the detail tile's controls to matching methods on _statusUI, so the
 * tile itself only displays data and passes clicks on. Text, visibility, mode and enabled state of
 * the controls come from bindings to bindingSource made in InitializeComponent. Every handler
 * checks that _statusUI is set, so clicks that arrive while it is null are dropped.
 */
using System;

namespace Calvetix.LCDriver.CBM20A.FLD.Tiles
{
	public partial class L_FldDetailTile : TileBase
    {
        # region ------------ 初期化処理

        //*************************************************************************************
        //  初期化処理
        //*************************************************************************************
        public L_FldDetailTile() 
        {
            // Subscribes the Click and Wavelength events to the handlers below; without this call
            // none of them would run.
            InitializeComponent();
        }

        # endregion ------------ 初期化処理

        private void lampControl_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.lampControl_Click();
            }
        }

        private void ultraButtonZero_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.buttonZero_Click();
            }
        }

        private void channelControl_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.channelControl_Click();
            }
        }

        /// <summary>
        /// Shares buttonCellTemp_Click with paramCellTemp_Click.
        /// </summary>
        private void statusButtonTemp_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.buttonCellTemp_Click();
            }
        }

        /// <summary>
        /// The four wavelength handlers pass signalControl's Wavelength1 to Wavelength4 events
        /// straight through to wavelength1_Click to wavelength4_Click, one to one.
        /// </summary>
        private void signalControl_Wavelength1_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.wavelength1_Click();
            }
        }

        private void signalControl_Wavelength2_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.wavelength2_Click();
            }
        }

        private void signalControl_Wavelength3_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.wavelength3_Click();
            }
        }

        private void signalControl_Wavelength4_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.wavelength4_Click();
            }
        }

        /// <summary>
        /// Clicking the parameter field runs the same _statusUI action as the cooler status button.
        /// </summary>
        private void paramCellTemp_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.buttonCellTemp_Click();
            }
        }
    }
}
