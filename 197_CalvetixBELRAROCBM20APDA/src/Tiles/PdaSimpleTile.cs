/*
 * Shows model, channel and signal through designer bindings only, with no click handlers wired.
 */
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.PDA.Tiles
{
    /// <summary>
    /// チャンネルとシグナルを簡易表示するPDAのタイル。
    /// </summary>
    public partial class PdaSimpleTile : TileBase
    {
        #region Constructors

        public PdaSimpleTile()
        {
            InitializeComponent();
        }

        #endregion
    }
}
