/*
 * Panel for the Standard pretreatment mode; PretreatUI shows it only in that mode.
 */
using System.Windows.Forms;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    public partial class PretreatStandardUI : UserControl
    {
        public PretreatStandardUI()
        {
            this.InitializeComponent();
        }
    }
}
