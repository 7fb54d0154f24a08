/*
 * WPF user control that exposes MessageWidth (default 0) and IsModuleItemVisible (default true) as
 * dependency properties that can be bound or styled, and binds its own content to a fresh
 * ErrorIndicatorUIData.
 */
using System.Windows.Controls;
using System.Windows;
using Calvetix.LCDriver.CBM20A.CommonUI.UIData;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// IndicatorErrorControlを表すクラス
    /// </summary>
    public partial class ErrorIndicatorControl : UserControl
    {
        /// <summary>
        /// MessageWidthのDependencyProperty
        /// </summary>
        public static readonly DependencyProperty MessageWidthProperty =
            DependencyProperty.Register("MessageWidth", typeof(double), typeof(ErrorIndicatorControl), new FrameworkPropertyMetadata((double)0));

        /// <summary>
        /// IsModuleItemVisibleのDependencyProperty
        /// </summary>
        public static readonly DependencyProperty IsModuleItemVisibleProperty =
            DependencyProperty.Register("IsModuleItemVisible", typeof(bool), typeof(ErrorIndicatorControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// IndicatorErrorControlのデフォルトコンストラクタ
        /// </summary>
        public ErrorIndicatorControl()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, this replaces any inherited DataContext, so the
            // control's inner bindings resolve against its own ErrorIndicatorUIData and not the
            // parent's.
            this.DataContext = new ErrorIndicatorUIData();
        }

        /// <summary>
        /// IsModuleItemVisible
        /// </summary>
        public bool IsModuleItemVisible
        {
            // WPF bindings and styles set the dependency property directly, bypassing this
            // wrapper, so logic added here would not run for them.
            get { return (bool)GetValue(IsModuleItemVisibleProperty); }
            set { SetValue(IsModuleItemVisibleProperty, value); }
        }

        /// <summary>
        /// メッセージ部の幅
        /// </summary>
        public double MessageWidth
        {
            get { return (double)GetValue(MessageWidthProperty); }
            set { SetValue(MessageWidthProperty, value); }
        }

    }
}
