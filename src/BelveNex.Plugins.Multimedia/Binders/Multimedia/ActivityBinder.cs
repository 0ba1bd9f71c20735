using System.Collections.Generic;

namespace BelveNex.Plugins.Multimedia.Binders.Multimedia
{
    /// <summary>
    /// One step's settings, bound to the inputs of its pane and saved into the step's parameters.
    /// </summary>
    public abstract class ActivityBinder
    {
        // The pane is passed as the editors call it; the settings are all held here.
        public void Save(IDictionary<string, object> parameters, object pane)
        {
            foreach (var property in GetType().GetProperties())
            {
                parameters[property.Name] = property.GetValue(this);
            }
        }
    }
}
