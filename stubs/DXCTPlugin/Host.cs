// Stand-in for the host program, which can't be had: it loads a plug-in assembly, shows the
// panel of each IUIPlugIn in a window and keeps the panels' settings in a file.
// Usage: DXCTPlugin.exe <plug-in assembly> <settings file>
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
namespace DXCTPlugin
{
	public static class Host
	{
		[STAThread]
		public static void Main(string[] args)
		{
			XmlDocument settings = new XmlDocument();
			if (File.Exists(args[1])) {
				settings.Load(args[1]);
			} else {
				settings.AppendChild(settings.CreateElement("Settings"));
			}

			// What the plug-in uses is looked up beside it, even when asked for by name alone.
			string folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
			AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e) {
				string path = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
				return File.Exists(path) ? Assembly.LoadFrom(path) : null;
			};
			foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes())
			{
				if (!type.IsClass || type.IsAbstract || !typeof(IUIPlugIn).IsAssignableFrom(type)) {
					continue;
				}
				IUIPlugIn plugin = (IUIPlugIn)Activator.CreateInstance(type);
				Console.WriteLine("{0} ({1}): {2} [Type {3}]", plugin.Displayname, plugin.Category, plugin.Description, plugin.Typename);

				Control panel = plugin.CreateUIControl();
				XmlElement saved = null;
				foreach (XmlElement element in settings.DocumentElement.SelectNodes("Plugin"))
				{
					if (element.GetAttribute("Type") == plugin.Typename) {
						saved = element;
					}
				}
				if (saved != null) {
					((IUIControl)panel).Config = saved.OuterXml;
				}

				Form window = new Form();
				window.Text = plugin.Displayname;
				window.ClientSize = panel.Size;
				if (plugin.Displayicon != null) {
					window.Icon = plugin.Displayicon;
				}
				window.Controls.Add(panel);
				string config = null;
				window.FormClosing += delegate { config = ((IUIControl)panel).Config; };
				Application.Run(window);

				XmlDocument changed = new XmlDocument();
				changed.LoadXml(config);
				XmlNode imported = settings.ImportNode(changed.DocumentElement, true);
				if (saved != null) {
					settings.DocumentElement.ReplaceChild(imported, saved);
				} else {
					settings.DocumentElement.AppendChild(imported);
				}
				Console.WriteLine(config);
			}
			settings.Save(args[1]);
		}
	}
}
