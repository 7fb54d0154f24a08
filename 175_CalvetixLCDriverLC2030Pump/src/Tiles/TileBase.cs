using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Pump.Tiles
{
    /// <summary>
    /// Parent of the pump status tiles: holds the binding source the tiles bind to (set to the
    /// StatusUIData by StatusUI) and routes the tiles' clicks to StatusUI.
    /// </summary>
    public class TileBase : UserControl, Calvetix.LCDriver.LCBaseUI.ITileBase
    {
        /// <summary>
        /// Created here, before a tile's InitializeComponent binds its controls to it.
        /// </summary>
        protected BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// Null until SetStatusUI is called; clicks before then do nothing.
        /// </summary>
        protected StatusUI _statusUI;

        public BindingSource BindingSource
        {
            get { return bindingSource; }
        }

        public void SetStatusUI(StatusUI statusUI)
        {
            _statusUI = statusUI;
        }

        protected void ControlFlow_Click(object sender, System.EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.flow_Click111();
            }
        }

        protected void PMin_Click(object sender, System.EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.PMin_Click111();
            }
        }

        protected void PMax_Click(object sender, System.EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.PMax_Click111();
            }
        }

        protected void ControlFlowLine_Click(object sender, System.EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.flowLineControl_Click();
            }
        }
    }
}
