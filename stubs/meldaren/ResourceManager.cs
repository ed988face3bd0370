// Stand-in for the outside library meldaren.Resources: gives each control the tooltip text that
// the resources of the given type hold under "<control name>.ToolTip".
using System;
using System.Windows.Forms;
namespace meldaren.Resources
{
	public class ResourceManager
	{
		private System.Resources.ResourceManager resources;

		public ResourceManager(Type type)
		{
			this.resources = new System.Resources.ResourceManager(type);
		}

		public void SetPropertiesFromResources(Control.ControlCollection controls, ToolTip toolTip)
		{
			foreach (Control control in controls)
			{
				string text = this.resources.GetString(control.Name + ".ToolTip");
				if (text != null) {
					toolTip.SetToolTip(control, text);
				}
				this.SetPropertiesFromResources(control.Controls, toolTip);
			}
		}
	}
}
