/*
 * Wraps a WPF TextBox behind ITextBoxWrapper, forwarding the text, caret index and focus straight
 * to the control. Every member reads or writes the wrapped control directly and keeps no state of
 * its own.
 */
using System.Windows.Controls;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    public class TextBoxWrapper : ITextBoxWrapper
    {
        private readonly TextBox control;

        public TextBoxWrapper(TextBox control)
        {
            this.control = control;
        }

        public string Text
        {
            get { return control.Text; }
            set { control.Text = value; }
        }

        public int CaretIndex
        {
            get { return control.CaretIndex; }
            set { control.CaretIndex = value; }
        }

        public void Focus()
        {
            control.Focus();
        }
    }
}
