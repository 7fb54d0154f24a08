/*
 * WPF user control that loads its XAML layout and implements IStatusPanelActionBase, adding no
 * members of its own.
 */
using System.Windows.Controls;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// ParameterSettingControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ParameterSettingControl : UserControl, IStatusPanelActionBase
    {
        public ParameterSettingControl()
        {
            InitializeComponent();
        }
    }
}
