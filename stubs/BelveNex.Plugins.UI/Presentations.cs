// Stand-in for the BelveNex plug-in SDK: the attributes by which the designer finds a plug-in's
// presentations, and the bases of those presentations.
using System;
using System.Drawing;

namespace BelveNex.Plugins.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginPresentationAttribute : Attribute
    {
        public Type Ui { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActionPresentationAttribute : Attribute
    {
        public Type Presents { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityPresentationAttribute : Attribute
    {
        public Type Presents { get; set; }

        public bool AutowireBinder { get; set; }
    }

    public class AmPresentation
    {
    }

    public abstract class ActionPresentation
    {
        public abstract Icon ActionIcon16 { get; }

        public abstract Icon ActionIcon32 { get; }

        public abstract Icon ActionIcon48 { get; }

        public abstract Icon ActionIcon64 { get; }

        public abstract Icon ActionIconCombo { get; }

        public abstract string VectorDrawingBrush { get; }
    }

    public static class IconHelper
    {
        public static Icon GetSize16(Icon icon)
        {
            return new Icon(icon, 16, 16);
        }

        public static Icon GetSize32(Icon icon)
        {
            return new Icon(icon, 32, 32);
        }

        public static Icon GetSize48(Icon icon)
        {
            return new Icon(icon, 48, 48);
        }

        public static Icon GetSize64(Icon icon)
        {
            return new Icon(icon, 64, 64);
        }
    }
}
