// Stand-in for the BelveNex plug-in SDK: the WPF pane in which the designer edits one step, and the
// events by which it hands the pane a binder, asks it to validate and has it save the step.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BelveNex.Plugins.UI.WPF
{
    public class WpfUi
    {
    }

    public class ActivityChangedEventArgs : EventArgs
    {
        public object Binder { get; set; }
    }

    public class ActivityValidateEventArgs : EventArgs
    {
        public bool IsValid { get; set; }
    }

    public class ActivityChangingEventArgs : EventArgs
    {
        public IDictionary<string, object> Parameters { get; set; }
    }

    public class ActivityPropertyPane : UserControl
    {
        public event EventHandler<ActivityChangedEventArgs> ActivityChanged;

        public event EventHandler<ActivityValidateEventArgs> ActivityValidating;

        public event EventHandler<ActivityChangingEventArgs> ActivityChanging;

        public void RaiseActivityChanged(object binder)
        {
            var handler = ActivityChanged;
            if (handler != null) handler(this, new ActivityChangedEventArgs { Binder = binder });
        }

        // A pane that does not handle the event has nothing to object to.
        public bool RaiseActivityValidating()
        {
            var args = new ActivityValidateEventArgs { IsValid = true };
            var handler = ActivityValidating;
            if (handler != null) handler(this, args);
            return args.IsValid;
        }

        public void RaiseActivityChanging(IDictionary<string, object> parameters)
        {
            var handler = ActivityChanging;
            if (handler != null) handler(this, new ActivityChangingEventArgs { Parameters = parameters });
        }

        protected bool Validate(Control control, bool isValid, string message)
        {
            if (!isValid)
            {
                MessageBox.Show(message, "Validation", MessageBoxButton.OK, MessageBoxImage.Warning);
                control.Focus();
            }
            return isValid;
        }
    }
}
