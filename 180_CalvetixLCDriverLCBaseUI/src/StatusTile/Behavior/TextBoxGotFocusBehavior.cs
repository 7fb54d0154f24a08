/*
 * Lets XAML switch on select-all behavior for a TextBox through an attached bool property: setting
 * it true hooks a focus handler and a mouse-down handler, and setting it false unhooks them. Once
 * hooked, gaining focus selects the whole text. A click on an unfocused box is swallowed and
 * turned into a focus call, so the selection made on focus survives the click.
 */
using System;
using System.Windows.Input;

namespace Calvetix.LCDriver.LCBaseUI.StatusTile.Behavior
{
    using System.Windows;
    using System.Windows.Controls;

    public class TextBoxGotFocusBehavior
    {
        /// <summary>
        /// Defaults to false, so the change callback runs only when a TextBox is explicitly set to
        /// true, and again when it is set back.
        /// </summary>
        public static readonly DependencyProperty SelectAllOnGotFocusProperty =
          DependencyProperty.RegisterAttached("SelectAllOnGotFocus",
            typeof(bool),
            typeof(TextBoxGotFocusBehavior),
            new UIPropertyMetadata(false, SelectAllOnGotFocusChanged));

        public static void SetSelectAllOnGotFocus(DependencyObject target, bool value)
        {
            target.SetValue(SelectAllOnGotFocusProperty, value);
        }

        private static void SelectAllOnGotFocusChanged(
          DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var textBox = target as TextBox;
            if (textBox == null)
            {
                throw new InvalidOperationException(
                  "SelectAllOnGotFocus behavior can be attached to a TextBox item only.");
            }

            // Unhooking on a true-to-false change keeps handlers from piling up across repeated
            // toggles.
            if ((bool)e.OldValue)
            {
                textBox.GotFocus -= OnPreviewGotFocus;
                textBox.PreviewMouseDown -= OnPreviewMouseDown;
            }

            if ((bool)e.NewValue)
            {
                textBox.GotFocus += OnPreviewGotFocus;
                textBox.PreviewMouseDown += OnPreviewMouseDown;
            }
        }

        private static void OnPreviewGotFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        private static void OnPreviewMouseDown(object sender, MouseEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                if (textBox.IsFocused)
                {
                    return;
                }

                // Marking the event handled keeps the click from reaching the TextBox's own mouse
                // handling, which would otherwise place the caret and clear the selection.
                e.Handled = true;
                textBox.Focus();
            }
        }
    }
}
