/*
 * Relays clicks from the tile's controls (lamp, zero button, channel, cell temperature and four
 * wavelength selectors) to matching methods on _statusUI, while the designer part creates those
 * controls, binds their displayed values and Enabled/Visible state to bindingSource, and attaches
 * these handlers. When _statusUI is null, every click is ignored.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.FLD.Resources;

namespace Calvetix.BELRARO.CBM20A.FLD.Tiles
{
    public partial class FldDetailTile : TileBase
    {
        #region コントロールイベント

        private void lampControl_Click(object sender, EventArgs e)
        {
            // This null check, repeated in each handler, keeps a click that arrives before
            // _statusUI is assigned from throwing.
            if (_statusUI == null)
                return;

            _statusUI.lampControl_Click();
        }
        private void ultraButtonZero_Click(object sender, EventArgs e)
        {
            if (_statusUI == null)
                return;

            _statusUI.buttonZero_Click();
        }
        private void channelControl_Click(object sender, EventArgs e)
        {
            if (_statusUI == null)
                return;

            _statusUI.channelControl_Click();
        }
        private void statusButtonTemp_Click(object sender, EventArgs e)
        {
            if (_statusUI == null)
                return;

            _statusUI.buttonCellTemp_Click();
        }
        private void signalControl_Wavelength1_Click(object sender, EventArgs e)
        {
            if (_statusUI == null)
                return;

            _statusUI.wavelength1_Click();
        }
        private void signalControl_Wavelength2_Click(object sender, EventArgs e)
        {
            if (_statusUI == null)
                return;

            _statusUI.wavelength2_Click();
        }
        private void signalControl_Wavelength3_Click(object sender, EventArgs e)
        {
            if (_statusUI == null)
                return;

            _statusUI.wavelength3_Click();
        }
        private void signalControl_Wavelength4_Click(object sender, EventArgs e)
        {
            if (_statusUI == null)
                return;

            _statusUI.wavelength4_Click();
        }
        /// <summary>
        /// Goes to the same buttonCellTemp_Click as statusButtonTemp, so either temperature control
        /// triggers one action.
        /// </summary>
        private void paramCellTemp_Click(object sender, EventArgs e)
        {
            if (_statusUI == null)
                return;

            _statusUI.buttonCellTemp_Click();
        }

        #endregion

        #region 初期化

        public FldDetailTile() 
        {
            // Creates the child controls, their bindings and the click subscriptions above;
            // without this call no handler would ever run.
            InitializeComponent();
        }

        #endregion

    }
}
