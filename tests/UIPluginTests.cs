/*
 * Tests the Wireframe plug-in through the same two interfaces the host uses: each test builds a
 * new panel with CreateUIControl, may feed it settings through Config, and compares the XML that
 * Config returns as exact strings. Private fields of UIControl are reached by reflection. The
 * colour test answers the dialog from a timer that ticks while the click runs.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DXCTPlugin;
using WireframeUI;
using Xunit;

public class UIPluginTests
{
	private readonly IUIPlugIn plugin = new UIPlugin();

	private Control Panel(string config)
	{
		Control panel = this.plugin.CreateUIControl();
		// With null the panel keeps its defaults, which the second panel at the end of the first
		// test is expected to show.
		if (config != null) {
			((IUIControl)panel).Config = config;
		}
		return panel;
	}

	private static T Find<T>(Control panel, string name) where T : Control
	{
		// Controls[name] looks only at direct children of the panel, by their Name.
		return (T)panel.Controls[name];
	}

	[Fact]
	public void TypenameMatchesConfigTypeAndPanelsShareNoSettings()
	{
		// This config has no Type attribute, yet the returned Config must carry the plug-in's
		// Typename.
		Control first = Panel("<Plugin HotKey=\"a\" ClearBackground=\"True\" ClearColor=\"-1\" />");
		Control second = Panel(null);
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(((IUIControl)first).Config);
		Assert.Equal(this.plugin.Typename, doc.DocumentElement.GetAttribute("Type"));
		Assert.NotSame(first, second);
		// -16777216 is 0xFF000000, opaque black, as a signed ARGB int; -1 is opaque white.
		Assert.Equal("<Plugin Type=\"Wireframe\" HotKey=\"\" ClearBackground=\"False\" ClearColor=\"-16777216\" />", ((IUIControl)second).Config);
	}

	[Fact]
	public void PanelOpensWithTextsAndBalloonTooltipsFromResources()
	{
		Control panel = Panel(null);
		Assert.Equal("Wireframe", Find<Label>(panel, "labelTitle").Text);
		Assert.Equal("Clear background", Find<CheckBox>(panel, "checkBoxClear").Text);
		ToolTip toolTip = (ToolTip)typeof(UIControl).GetField("ballonToolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
		Assert.True(toolTip.IsBalloon);
		Assert.Equal("Click to pick the clear colour", toolTip.GetToolTip(Find<PictureBox>(panel, "pictureBoxClearColor")));
	}

	[Fact]
	public void SettingsRoundTrip()
	{
		Control panel = Panel("<Plugin Type=\"Wireframe\" HotKey=\"f5\" ClearBackground=\"True\" ClearColor=\"-1\" />");
		// Lower-case "f5" comes back as "F5".
		Assert.Equal("<Plugin Type=\"Wireframe\" HotKey=\"F5\" ClearBackground=\"True\" ClearColor=\"-1\" />", ((IUIControl)panel).Config);
	}

	[Fact]
	public void BadSettingsResetSwitchAndColour()
	{
		Control panel = Panel("<Plugin HotKey=\"F5\" ClearBackground=\"True\" ClearColor=\"-1\" />");
		((IUIControl)panel).Config = "not xml";
		// Text that isn't XML keeps HotKey but resets the switch and colour to their defaults.
		Assert.Equal("<Plugin Type=\"Wireframe\" HotKey=\"F5\" ClearBackground=\"False\" ClearColor=\"-16777216\" />", ((IUIControl)panel).Config);
		((IUIControl)panel).Config = "<Plugin HotKey=\"F6\" ClearColor=\"-1\" />";
		// Without ClearBackground, the given ClearColor of -1 is dropped too.
		Assert.Equal("<Plugin Type=\"Wireframe\" HotKey=\"F6\" ClearBackground=\"False\" ClearColor=\"-16777216\" />", ((IUIControl)panel).Config);
	}

	[Fact]
	public void ColourBoxSetsColourAndSwitchOnlyOnOk()
	{
		Control panel = Panel(null);
		ClickColourBox(panel, "Cancel");
		Assert.Equal("<Plugin Type=\"Wireframe\" HotKey=\"\" ClearBackground=\"False\" ClearColor=\"-16777216\" />", ((IUIControl)panel).Config);
		ClickColourBox(panel, "OK");
		// -65536 is 0xFFFF0000, red; OK also turns the switch on.
		Assert.Equal("<Plugin Type=\"Wireframe\" HotKey=\"\" ClearBackground=\"True\" ClearColor=\"-65536\" />", ((IUIControl)panel).Config);
	}

	/// <summary>Clicks the colour box, picks red in the dialog that opens and answers it with the named button.</summary>
	private static void ClickColourBox(Control panel, string answer)
	{
		ColorDialog dialog = (ColorDialog)typeof(UIControl).GetField("colorDialogClearColor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += delegate {
			// Stopped first so the dialog is answered only once.
			timer.Stop();
			dialog.Color = Color.Red;
			// The newest open form is taken to be the dialog, and its buttons are found by their
			// caption.
			foreach (Control button in Application.OpenForms[Application.OpenForms.Count - 1].Controls) {
				if (button.Text == answer) {
					((Button)button).PerformClick();
					break;
				}
			}
		};
		timer.Start();
		// OnClick is protected, so it is invoked by reflection to raise Click as a user's click
		// would.
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<PictureBox>(panel, "pictureBoxClearColor"), new object[] { EventArgs.Empty });
	}
}
