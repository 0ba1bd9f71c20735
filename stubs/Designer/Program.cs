// Stand-in for the BelveNex designer, which cannot be had: it loads the plug-in's UI assembly, finds its
// presentations by their attributes and calls them as the designer does, and no more.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;

namespace Designer
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var app = new Application();
            app.DispatcherUnhandledException += (sender, e) =>
            {
                if (!(e.Exception is ActivityException)) return;
                MessageBox.Show(e.Exception.Message, "Activity", MessageBoxButton.OK, MessageBoxImage.Error);
                e.Handled = true;
            };
            app.Run(CreateWindow(Assembly.Load("BelveNex.Plugins.Multimedia.UI")));
        }

        private static Window CreateWindow(Assembly plugin)
        {
            var window = new Window { Width = 640, Height = 640 };
            var actions = new StackPanel { Orientation = Orientation.Horizontal };
            var tabs = new TabControl();
            foreach (var type in plugin.GetTypes())
            {
                var pluginPresentation = type.GetCustomAttribute<PluginPresentationAttribute>();
                if (pluginPresentation != null)
                {
                    if (pluginPresentation.Ui != typeof(WpfUi)) throw new NotSupportedException(type + " has no WPF user interface.");
                    // The designer holds one presentation of each plug-in it loads.
                    Activator.CreateInstance(type);
                    window.Title = type.GetCustomAttribute<PluginAttribute>().DefinedBy.Name;
                }

                var actionPresentation = type.GetCustomAttribute<ActionPresentationAttribute>();
                if (actionPresentation != null)
                {
                    var action = (ActionPresentation)Activator.CreateInstance(type);
                    var icon = Imaging.CreateBitmapSourceFromHIcon(action.ActionIcon16.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    actions.Children.Add(new Image { Source = icon, Width = 16 });
                    actions.Children.Add(new TextBlock { Text = actionPresentation.Presents.Name, Margin = new Thickness(4, 0, 12, 0) });
                }

                var activityPresentation = type.GetCustomAttribute<ActivityPresentationAttribute>();
                if (activityPresentation != null)
                {
                    var activity = activityPresentation.Presents;
                    var pane = (ActivityPropertyPane)Activator.CreateInstance(type);
                    pane.RaiseActivityChanged(Activator.CreateInstance(FindBinder(activity)));
                    tabs.Items.Add(new TabItem { Header = activity.Name, Content = pane });
                }
            }

            var ok = new Button { Content = "OK" };
            ok.Click += (sender, e) =>
            {
                var pane = (ActivityPropertyPane)((TabItem)tabs.SelectedItem).Content;
                if (!pane.RaiseActivityValidating()) return;
                var parameters = new Dictionary<string, object>();
                pane.RaiseActivityChanging(parameters);
                foreach (var parameter in parameters)
                {
                    Console.WriteLine("{0} = {1}", parameter.Key, parameter.Value);
                }
            };

            var layout = new DockPanel();
            DockPanel.SetDock(actions, Dock.Top);
            DockPanel.SetDock(ok, Dock.Bottom);
            layout.Children.Add(actions);
            layout.Children.Add(ok);
            layout.Children.Add(tabs);
            window.Content = layout;
            return window;
        }

        // The binder of an activity is the type of the activity's assembly named like it, "Binder" for "Activity".
        private static Type FindBinder(Type activity)
        {
            var name = activity.Name.Replace("Activity", "Binder");
            foreach (var type in activity.Assembly.GetTypes())
            {
                if (type.Name == name) return type;
            }
            throw new TypeLoadException("No binder for " + activity.FullName);
        }
    }
}
