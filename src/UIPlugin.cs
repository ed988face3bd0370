/*
 * Describes the plugin to the host as "Wireframe", matching the Type attribute UIControl writes,
 * and returns a new UIControl on each CreateUIControl call.
 */
using DXCTPlugin;
using System.Drawing;
using System.Windows.Forms;
namespace WireframeUI
{
	public class UIPlugin : IUIPlugIn
	{
		#region IUIPlugIn Members
		public string Displayname{ get{ return "Wireframe";}}
		public string Description{ get{ return ""; }}
		public string Category{ get{ return "unknown"; }}
		public System.Drawing.Icon Displayicon{ get{ return null; }}
		public string Typename{ get{ return "Wireframe"; }}

		public Control CreateUIControl()
		{
			return new UIControl();
		}

		#endregion
	}
}
