/*
 * A WPF user control for an about panel whose scroll viewer goes back to the top when the control
 * turns from hidden to visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Calvetix.UniversalControl;

namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
    /// <summary>
    /// AboutTile.xaml の相互作用ロジック
    /// </summary>
    public partial class AboutTile : UserControl, IUCIFBase
    {
        public AboutTile()
        {
            InitializeComponent();
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the hidden-to-visible change scrolls, so hiding the control leaves the scroll
            // position untouched.
            if ((bool)e.OldValue == false && (bool)e.NewValue == true)
            {
                aboutUIScrollViewer.ScrollToHome();
            }
        }
    }
}
