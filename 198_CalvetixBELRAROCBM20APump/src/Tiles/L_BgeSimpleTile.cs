/*
 * Pump tile whose only clickable control is the flow parameter; that click is passed straight to
 * the base-class ControlFlow_Click handler.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    /// <summary>
    /// タイル：Bgeタイプ。遷移先＝シンプル画面。
    /// </summary>
    public partial class L_BgeSimpleTile : TileBase
    {
        public L_BgeSimpleTile()
        {
            InitializeComponent();
        }
        private void paramControlFlow_Click(object sender, EventArgs e)
        {
            this.ControlFlow_Click(sender, e);
        }
    }
}
