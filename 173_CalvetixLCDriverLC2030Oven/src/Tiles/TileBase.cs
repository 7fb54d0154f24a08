/*
 * Base user control for oven tiles: it exposes the designer-built binding source, and forwards
 * temperature clicks to a StatusUI given through SetStatusUI.
 */
using System;

namespace Calvetix.LCDriver.LC2030.Oven.Tiles
{
    /// <summary>
    /// 統合規格筐体部品のタイル親クラス
    /// </summary>
	public partial class TileBase : System.Windows.Forms.UserControl, Calvetix.LCDriver.LCBaseUI.ITileBase
    {
        /// <summary>
        /// Stays null until SetStatusUI runs; each click handler checks it, so clicks before then
        /// are ignored.
        /// </summary>
        protected StatusUI _statusUI;

        #region プロパティ

        public System.Windows.Forms.BindingSource BindingSource
        {
            get
            {
                return _bindingSource;
            }
        }
        #endregion

		
        public void SetStatusUI(StatusUI statusUI)
        {
            _statusUI = statusUI;
        }

		#region プライベートメソッド群
		protected void OvenTemp_Click(object sender, System.EventArgs e)
		{
		    if (_statusUI != null)
			{
				_statusUI.paramOvenTemp_Click();
			}
		}

		protected void MaxTemp_Click(object sender, System.EventArgs e)
		{
		    if (_statusUI != null)
			{
				_statusUI.paramMaxTemp_Click();
			}
		}
        #endregion
	}
}
