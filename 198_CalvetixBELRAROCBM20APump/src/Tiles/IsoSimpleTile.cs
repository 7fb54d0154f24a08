/*
 * Pump tile whose labels bind to model name, flow, pressure and pressure unit; clicking the flow
 * field calls ControlFlow_Click.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Tiles {
    using Calvetix.BELRARO.CBM20A.LCBase;
    using System;
    using System.Resources;
    using System.Windows.Forms;

    public partial class IsoSimpleTile : TileBase {
        public IsoSimpleTile() : base() {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the original sender on, so ControlFlow_Click receives the flow control itself.
        /// </summary>
        private void paramControlFlow_Click(object sender, EventArgs e) { ControlFlow_Click(sender, e); }
    }
}
