/*
 * Base user control for autosampler tiles. It exposes the designer-created binding source, whose
 * data source type is TileData, and forwards cooler-temperature clicks to the StatusUI passed in
 * through SetStatusUI. Until SetStatusUI has been given a non-null value, the click handler does
 * nothing.
 */
using System;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonUI;

using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.Autosampler.Tiles
{
    public partial class TileBase : UserControl
    {
        /// <summary>
        /// ステータスUI
        /// </summary>
        protected StatusUI _statusUI = null;

        /// <summary>
        /// BindingSource
        /// </summary>
        public BindingSource BindingSource 
        {
            get { return bindingSource; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TileBase()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// ステータスUIをセットする
        /// </summary>
        /// <param name="statusUI">ステータスUI</param>
        public void SetStatusUI(StatusUI statusUI)
        {
            _statusUI = statusUI;
        }

        #region CoolerTemp.Click

        // CoolerTempクリック
        protected void CoolerTemp_Click(object sender, EventArgs e)
        {
            // Lets a tile be clicked safely before SetStatusUI has run.
            if (_statusUI != null)
            {
                _statusUI.paramCoolerTemp_Click();
            }
        }

        #endregion
    }
}
