// Stand-in for the BelveNex plug-in SDK: the plug-in's attribute and the error an activity throws.
using System;

namespace BelveNex.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public Type DefinedBy { get; set; }
    }

    public class ActivityException : Exception
    {
        public ActivityException(Enum error, string message, params object[] args)
            : base(string.Format(message, args))
        {
            Error = error;
        }

        public Enum Error { get; private set; }
    }
}
