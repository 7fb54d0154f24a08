using System.Windows.Controls;

namespace Calvetix.LCDriver.CBM20A.PDA.CalvetixPDAStatusTileUI
{
    /// <summary>
    /// ModuleStatusTileUI.xaml の相互作用ロジック
    /// </summary>
    public partial class ModuleStatusTileUI : UserControl
    {
        /// <summary>
        /// ModuleStatusTileUI コンストラクタ
        /// </summary>
        public ModuleStatusTileUI()
        {
            // InitializeComponent loads the markup and creates ActionItemUIFramePanel; that named
            // element is null until this call returns.
            InitializeComponent();
        }
    }
}
