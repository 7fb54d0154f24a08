/*
 * WPF user control whose constructor builds its content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Calvetix.LCDriver.CBM20A.PDA.StatusTileUI
{
	public partial class PdaTile : System.Windows.Controls.UserControl
	{
		public PdaTile()
		{
			this.InitializeComponent();
		}
	}
}
