/*
 * Code-behind for a WPF user control that is typed as IStatusPanelActionBase; construction only
 * builds its XAML-declared layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// SystemCheckOptionControl.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemCheckOptionControl : UserControl, IStatusPanelActionBase
    {
        public SystemCheckOptionControl()
        {
            // Builds the elements declared in the XAML; nothing else runs at construction.
            InitializeComponent();
        }
    }
}
