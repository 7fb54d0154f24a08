/*
 * Binds an ICommand to a TextBox's TextChanged event through an attached property, so every text
 * edit runs the command with the event args as its parameter. One static handler is added or
 * removed as the property moves between null and a command.
 */
using System;
using System.Windows.Input;

namespace Calvetix.LCDriver.LCBaseUI.StatusTile.Behavior
{
    using System.Windows;
    using System.Windows.Controls;

    public class TextBoxTextChangedBehavior
    {
        public static void SetOnTextChanged(DependencyObject target, ICommand value)
        {
            target.SetValue(OnTextChangedProperty, value);
        }

        private static void OnTextChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var textBox = target as TextBox;
            if (textBox == null)
            {
                throw new InvalidOperationException(
                    "OnTextChanged behavior can be attached to a TextBox item only.");
            }

            if (e.NewValue != null && e.OldValue == null)
            {
                // The handler takes RoutedEventArgs, which is accepted here because
                // TextChangedEventArgs derives from it, so the command receives the full
                // TextChangedEventArgs object.
                textBox.TextChanged += OnPreviewTextChanged;
            }
            else if (e.NewValue == null && e.OldValue != null)
            {
                textBox.TextChanged -= OnPreviewTextChanged;
            }
        }

        private static void OnPreviewTextChanged(object sender, RoutedEventArgs e)
        {
            // Looking up the command on each change means rebinding to a different command needs
            // no resubscription.
            var command = (ICommand)((UIElement)sender).GetValue(OnTextChangedProperty);
            command?.Execute(e);
        }

        public static DependencyProperty OnTextChangedProperty = DependencyProperty.RegisterAttached(
            "OnTextChanged",
            typeof(ICommand),
            typeof(TextBoxTextChangedBehavior),
            new UIPropertyMetadata(OnTextChanged));
    }
}
