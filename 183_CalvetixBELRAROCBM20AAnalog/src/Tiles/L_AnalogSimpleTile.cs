/*
 * Display-only tile with the same bound model-name label and signal monitor, but no buttons or
 * handlers.
 */
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Analog.Tiles
{
    /// <summary>
    /// 小型アナログ出力モジュール画像表示パネルコントロール
    /// </summary>
    public partial class L_AnalogSimpleTile : TileBase
    {
        public L_AnalogSimpleTile()
        {
            InitializeComponent();
        }
	}
}
