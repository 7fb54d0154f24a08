using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Oven.Tiles
{
    /// <summary>
    /// Base of the oven status tiles: holds the binding source the tile's controls bind to and the
    /// StatusUI that receives the clicks on the tile.
    /// </summary>
    public class TileBase : UserControl
    {
        /// <summary>
        /// Binding source of the tile's controls (TileData is set as its DataSource)
        /// </summary>
        protected BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// StatusUIクラス
        /// </summary>
        protected StatusUI _statusUI;

        public BindingSource BindingSource
        {
            get { return bindingSource; }
        }

        /// <summary>
        /// StatusUIの設定
        /// </summary>
        public void SetStatusUI(StatusUI statusUI)
        {
            this._statusUI = statusUI;
        }

        /// <summary>
        /// Oven temperature click
        /// </summary>
        protected void OvenTemp_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.paramOvenTemp_Click();
            }
        }

        /// <summary>
        /// Maximum temperature click
        /// </summary>
        protected void MaxTemp_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.paramMaxTemp_Click();
            }
        }
    }
}
