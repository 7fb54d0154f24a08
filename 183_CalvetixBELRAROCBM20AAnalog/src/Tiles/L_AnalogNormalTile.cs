/*
 * Tile control that shows a bound model name and signal monitor, with zero-set and zero-cancel
 * buttons. Both buttons are enabled only while CanDirectControl allows it, and each click is
 * passed to _statusUI.
 */
using System;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Analog.Tiles
{
    /// <summary>
    /// 小型アナログ出力モジュール画像表示パネルコントロール
    /// </summary>
    public partial class L_AnalogNormalTile : TileBase
    {
        public L_AnalogNormalTile()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// ゼロセットボタン押下処理 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonZero_Click(object sender, EventArgs e)
        {
			// A click before _statusUI is assigned does nothing.
			if (_statusUI != null)
			{
				_statusUI.buttonZero_Click();
			}
        }

        /// <summary>
        /// ゼロキャンセルボタン押下処理 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonFree_Click(object sender, EventArgs e)
        {
			if (_statusUI != null)
			{
				_statusUI.buttonFree_Click();
			}
        }
	}
}
