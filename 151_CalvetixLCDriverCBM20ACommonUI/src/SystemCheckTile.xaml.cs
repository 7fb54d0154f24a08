/*
 * Code-behind for a WPF tile user control typed as IUCIFBase; creating it builds the visual tree
 * described by its XAML file.
 */
using System.Windows;
using System.Windows.Controls;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// SystemCheckTile.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemCheckTile : UserControl, IUCIFBase
    {
        public SystemCheckTile()
        {
            // Must run before any XAML-named element of the tile is accessed.
            InitializeComponent();
        }
    }
}
