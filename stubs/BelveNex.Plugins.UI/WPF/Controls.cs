// Stand-in for the BelveNex plug-in SDK: its WPF controls, whose events carry what the panes' handlers take.
using System;
using System.Windows;

namespace BelveNex.Plugins.UI.WPF.Controls
{
    public class TextBox : System.Windows.Controls.TextBox
    {
        private string _oldText = string.Empty;

        public new event RoutedPropertyChangedEventHandler<string> TextChanged;

        protected override void OnTextChanged(System.Windows.Controls.TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            var oldText = _oldText;
            _oldText = Text;
            var handler = TextChanged;
            if (handler != null) handler(this, new RoutedPropertyChangedEventArgs<string>(oldText, Text));
        }
    }

    public class ComboBox : System.Windows.Controls.ComboBox
    {
        public new event RoutedEventHandler DropDownOpened;

        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);
            var handler = DropDownOpened;
            if (handler != null) handler(this, new RoutedEventArgs());
        }
    }
}
