/*
 * Code-behind for a WPF user control; its only work is building the layout declared in the
 * matching XAML when the control is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// SystemCheckInformationControl.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemCheckInformationControl : UserControl
    {
        public SystemCheckInformationControl()
        {
            // Loads the XAML-defined content, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
