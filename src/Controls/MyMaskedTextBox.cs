using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace InterfaceQpileStops.Controls
{
    /// <summary>
    /// Text box for a schedule time, masked as 00:00:00. A typed digit takes the next digit place
    /// from the caret, the colons stay where they are, any other typed character is refused, and
    /// Backspace/Delete empty a digit place without shifting the text.
    /// </summary>
    public class MyMaskedTextBox : TextBox
    {
        private readonly MaskedTextProvider provider = new MaskedTextProvider("00:00:00");

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            e.Handled = true;
            if (e.Text.Length == 1 && char.IsDigit(e.Text, 0))
                Edit(provider.FindEditPositionFrom(CaretIndex, true), e.Text[0], 1);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Space does not reach OnPreviewTextInput in a TextBox, so it is refused here.
            if (e.Key == Key.Back)
                Edit(provider.FindEditPositionFrom(CaretIndex - 1, false), provider.PromptChar, 0);
            else if (e.Key == Key.Delete)
                Edit(provider.FindEditPositionFrom(CaretIndex, true), provider.PromptChar, 1);
            else if (e.Key != Key.Space)
            {
                base.OnPreviewKeyDown(e);
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Puts the input (the prompt character empties the place) at a digit place of the
        /// current text and moves the caret past it by caretShift.
        /// </summary>
        private void Edit(int position, char input, int caretShift)
        {
            provider.Set(Text);
            if (position < 0 || !provider.Replace(input, position))
                return;
            Text = provider.ToDisplayString();
            CaretIndex = position + caretShift;
        }
    }
}
