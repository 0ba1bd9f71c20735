/*
 * Declares the plug-in's class in the assembly's top namespace.
 */
namespace BelveNex.Plugins.Multimedia
{
    public class MultimediaPlugin
    {
    }
}
