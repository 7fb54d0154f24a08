/*
 * Pump tile that passes clicks on its flow, minimum-pressure and maximum-pressure controls to the
 * matching base-class handlers, and sends pump-on button clicks to the _statusUI object.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    /// <summary>
    /// タイル：Bgeタイプ。遷移先＝通常画面
    /// </summary>
    public partial class L_BgeNormalTile : TileBase
    {
        public L_BgeNormalTile()
        {
            InitializeComponent();
        }
        private void paramControlFlow_Click(object sender, EventArgs e)
        {
            this.ControlFlow_Click(sender, e);
        }

        private void paramPMin_Click(object sender, EventArgs e)
        {
            this.PMin_Click(sender, e);
        }

        private void paramPMax_Click(object sender, EventArgs e)
        {
            this.PMax_Click(sender, e);
        }

        private void statusButtonPumpOn_Click(object sender, EventArgs e)
        {
            // If _statusUI is not set, the pump-on click is ignored.
            if (_statusUI != null)
            {
                _statusUI.statusPumpOn_Click();
            }
        }

    }
}
