/*
 * Base control for the tiles. It owns the binding source, typed to StatusUIData, that derived
 * tiles bind their controls to. It also holds the StatusUI that their click handlers forward to.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;

using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.PDA.Tiles
{
    /// <summary>
    /// 各タイルのベースクラス
    /// </summary>
    public partial class TileBase : UserControl, ITileBase
    {
        /// <summary>
        /// Stays null until SetStatusUI runs, so derived handlers check it before use.
        /// </summary>
        protected StatusUI _statusUI;

        public TileBase()
        {
            InitializeComponent();
        }

        public BindingSource BindingSource
        {
            get { return _tileDataBindingSource; }
        }

        #region ■物理索引器Setter/Getter■
        /// <summary>
        /// 状態監視クラスの物理索引器Setter
        /// </summary>
        /// <param name="statusUI"></param>
        internal void SetStatusUI(StatusUI statusUI)
        {
            _statusUI = statusUI;
        }
        #endregion
    }
}
