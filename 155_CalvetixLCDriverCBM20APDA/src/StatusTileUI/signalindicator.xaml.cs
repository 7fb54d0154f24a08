/*
 * WPF user control; the constructor only calls InitializeComponent to build its content.
 */
using System.Windows.Controls;

namespace Calvetix.LCDriver.CBM20A.PDA.StatusTileUI
{
	public partial class SignalIndicator : System.Windows.Controls.UserControl
	{
		public SignalIndicator()
		{
			this.InitializeComponent();
		}
	}
}
