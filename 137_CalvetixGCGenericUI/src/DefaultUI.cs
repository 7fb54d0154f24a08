/*
 * Hosts the top-level settings panel: UpdateUI asks the factory for the UIs of a view model,
 * disposes whatever the flow panel held before, and adds the new UIs in the factory's order. The
 * parameterless constructor uses DefaultIDDataUIFactory.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCGenericUI
{
    public partial class DefaultUI : UserControl, IRootDataUIMethod, IRootDataUI
    {
        List<IIDDataUI> _dataUIs = new List<IIDDataUI>();
        private IIDDataUIFactory _factory = new DefaultIDDataUIFactory();
        public DefaultUI()
        {
            InitializeComponent();
        }
        public DefaultUI(IIDDataUIFactory factory) : this()
        {
            _factory = factory;
        }
        public void UpdateUI(IViewModelStruct viewModel)
        {
            var uis = _factory.Create(viewModel);
            _dataUIs.Clear();
            // The old controls are copied out before Clear so they can still be disposed once the
            // panel has let go of them.
            var oldControls = new Control[_flowLayoutPanel.Controls.Count];
            _flowLayoutPanel.Controls.CopyTo(oldControls, 0);
            _flowLayoutPanel.Controls.Clear();
            foreach (var oldControl in oldControls)
            {
                oldControl.Dispose();
            }
            System.Windows.Forms.UserControl subControl;
            foreach (var ui in uis)
            {
                subControl = ui as UserControl;
                _dataUIs.Add(ui);
                _flowLayoutPanel.Controls.Add(subControl);
            }
        }
        public void NotifyMethodXMLSet()
        {
        }
    }
}
