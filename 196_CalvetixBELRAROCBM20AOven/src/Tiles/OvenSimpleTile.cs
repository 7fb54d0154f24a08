using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven.Tiles
{
    /// <summary>
    /// O-Ven       V v`Nパ[(
    /// </summary>
    public partial class OvenSimpleTile : TileBase
    {
        /// <summary>
        /// T錺 
        /// </summary>
        public OvenSimpleTile()
        {
            InitializeComponent();
        }

        #region ■V[Cxg
        /// <summary>
        /// Oven A Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paramOvenTemp_Click(object sender, EventArgs e)
        {
            // The set temperature is the only clickable control here; it uses the same base
            // handler as the other layouts.
            this.OvenTemp_Click(sender, e);
        }
        #endregion

    }
}
