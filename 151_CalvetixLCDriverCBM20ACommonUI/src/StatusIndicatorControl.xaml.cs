/*
 * A WPF status line user control whose constructor picks its data context. It uses the design-time
 * StatusIndicatorUIData when shown in a designer and a new runtime StatusIndicatorUIData
 * otherwise, so the markup's bindings have a source in both cases.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

using Calvetix.LCDriver.CBM20A.CommonUI.UIData;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// ステータスライン
    /// </summary>
    public partial class StatusIndicatorControl : UserControl
    {
        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public StatusIndicatorControl()
        {
            //COMPONENT デザイナによる自動生成コードの初期化
            InitializeComponent();

            if (DesignerProperties.GetIsInDesignMode(this))
            {
                this.DataContext = new UIData.DesignTimeData.StatusIndicatorUIData();
            }
            else
            {
                this.DataContext = new StatusIndicatorUIData();
            }

            return;
        }
        #endregion
	}
}
