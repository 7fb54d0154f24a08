/*
 * A base tile that owns a binding source typed to StatusUIData, which derived tiles bind their
 * controls to. It also holds the StatusUI that click handlers pass clicks on to. Clicks do nothing
 * until SetStatusUI supplies a StatusUI.
 */
using System;
using System.Windows.Forms;



namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
    public partial class TileBase : UserControl, Calvetix.LCDriver.LCBaseUI.ITileBase
    {
        /// <summary>
        /// ステータスボタンにクリック時の処理を表示するためのインスタンス
        /// SetStatusUIでセットする。
        /// </summary>
        protected StatusUI _statusUI;


        public TileBase()
        {
            InitializeComponent();
        }


        public BindingSource BindingSource
        {
            get { return _bindingSource; }
        }


        #region ITileBase メンバ

        /// <summary>
        /// Replaces the target on each call, and passing null turns off click forwarding in every
        /// handler that checks for null.
        /// </summary>
        public void SetStatusUI(StatusUI statusUI)
        {
            this._statusUI = statusUI;
        }

        #endregion
        
        #region ・コントロールのイベント

        //クーラ
        protected void CoolerTemp_Click(object sender, EventArgs e)
        {
            if (_statusUI != null) _statusUI.paramCoolerTemp_Click();
        }
        #endregion

    }
}
