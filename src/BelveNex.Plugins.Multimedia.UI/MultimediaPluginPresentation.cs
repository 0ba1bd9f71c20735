/*
 * Registers the multimedia plugin's presentation for the WPF UI and exposes it to COM; it adds no
 * members of its own.
 */
using System;
using System.Runtime.InteropServices;
using Am = BelveNex.Plugins.UI;
using Wpf = BelveNex.Plugins.UI.WPF;

namespace BelveNex.Plugins.Multimedia.UI
{
	/// <summary>
	/// A fixed GUID with AutoDual gives COM a stable identity, and DefinedBy ties the class to
	/// MultimediaPlugin.
	/// </summary>
	[Guid("0D8D6449-03F5-4789-8221-B1B9692A9F7A")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Plugins.Plugin(DefinedBy = typeof(MultimediaPlugin))]
	[Am.PluginPresentation(Ui=typeof(Wpf.WpfUi))]
	public class MultimediaPluginPresentation : Am.AmPresentation
	{
	}
}
