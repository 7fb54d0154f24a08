/*
 * Code-behind for a WPF user control whose only logic is loading its XAML-defined layout when it
 * is constructed.
 */
using System.Windows.Controls;
using System.Windows;
using Calvetix.LCDriver.CommonData;
using DataHelper.DataDef;


namespace Calvetix.LCDriver.CBM20A.PDA.CalvetixPDAStatusTileUI
{
    /// <summary>
    /// CalvetixPDAStatusTileUI.xaml の相互作用ロジック
    /// </summary>
    public partial class CalvetixPDAStatusTileUI : UserControl
    {
        /// <summary>
        /// CalvetixPDAStatusTileUI コンストラクタ
        /// </summary>
        public CalvetixPDAStatusTileUI()
        {
            // Builds the child elements and named fields from the markup, so any code that uses
            // them must come after this call.
            InitializeComponent();

        }
    }
}
