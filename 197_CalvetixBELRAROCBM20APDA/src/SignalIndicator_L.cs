/*
 * Base indicator behaviour with larger fonts and sizes.
 */
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData.Properties;
using Calvetix.BELRARO.CBM20A.PDA.Properties;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public partial class SignalIndicator_L : SignalIndicator
    {
        public SignalIndicator_L()
        {
            InitializeComponent();

            this.ShowSubSignal = false;

            // The larger layout puts the sub-channel panel at y 32, so it is moved back to row 0.
            this._ultraPanelSubChannel.Top = 0;
        }
    }
}
