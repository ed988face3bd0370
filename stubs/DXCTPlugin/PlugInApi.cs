// Stand-in for the plug-in API of the host program, which can't be had: the two interfaces
// that a settings plug-in implements, with the members that the host calls.
using System.Windows.Forms;
namespace DXCTPlugin
{
	public interface IUIPlugIn
	{
		string Displayname{ get; }
		string Description{ get; }
		string Category{ get; }
		System.Drawing.Icon Displayicon{ get; }
		/// <summary>Matches the "Type" attribute of the plug-in's saved settings.</summary>
		string Typename{ get; }
		Control CreateUIControl();
	}

	public interface IUIControl
	{
		/// <summary>The panel's settings as one XML element.</summary>
		string Config{ get; set; }
	}
}
