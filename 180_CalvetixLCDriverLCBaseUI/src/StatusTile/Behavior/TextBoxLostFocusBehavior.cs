/*
 * Binds an ICommand to a TextBox's LostFocus through an attached property, so leaving the box runs
 * the command with the routed event args as its parameter. The change callback subscribes one
 * static handler, which looks up the current command each time the event fires.
 */
using System;
using System.Windows.Input;

namespace Calvetix.LCDriver.LCBaseUI.StatusTile.Behavior
{
    using System.Windows;
    using System.Windows.Controls;

    public class TextBoxLostFocusBehavior
    {
        public static void SetOnLostFocus(DependencyObject target, ICommand value)
        {
            target.SetValue(OnLostFocusProperty, value);
        }

        private static void OnLostFocus(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var textBox = target as TextBox;
            if (textBox == null)
            {
                throw new InvalidOperationException(
                    "OnLostFocus behavior can be attached to a TextBox item only.");
            }

            // Subscribes only on a null-to-command change and unsubscribes only on
            // command-to-null, so replacing one command with another keeps the single existing
            // subscription.
            if (e.NewValue != null && e.OldValue == null)
            {
                textBox.LostFocus += OnPreviewLostFocus;
            }
            else if (e.NewValue == null && e.OldValue != null)
            {
                textBox.LostFocus -= OnPreviewLostFocus;
            }
        }

        private static void OnPreviewLostFocus(object sender, RoutedEventArgs e)
        {
            // Reading the property at event time picks up a command swapped in after the
            // subscription was made.
            var command = (ICommand)((UIElement)sender).GetValue(OnLostFocusProperty);
            command?.Execute(e);
        }

        public static DependencyProperty OnLostFocusProperty = DependencyProperty.RegisterAttached(
            "OnLostFocus",
            typeof(ICommand),
            typeof(TextBoxLostFocusBehavior),
            new UIPropertyMetadata(OnLostFocus));
    }
}
