/*
 * Provides a settings panel whose state round-trips through a small XML string. The Config setter
 * parses the HotKey, ClearBackground and ClearColor attributes of the root element into a text
 * box, a check box and a colored picture box, and the getter rebuilds that element from the same
 * controls. Clicking the color swatch opens a color dialog seeded with the current color. The
 * constructor applies further resource-driven properties to the child controls and the balloon
 * tooltip after the designer setup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using meldaren;
namespace WireframeUI
{
	public	class UIControl : System.Windows.Forms.UserControl, DXCTPlugin.IUIControl
	{
		/// <summary>
		/// Benötigte Designervariable.
		/// </summary>
		#region Designer Fields
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox textBoxHotKey;
		private System.Windows.Forms.Label labelHotKey;
		private System.Windows.Forms.CheckBox checkBoxClear;
		private System.Windows.Forms.PictureBox pictureBoxClearColor;
		private System.Windows.Forms.ColorDialog colorDialogClearColor;
		private System.Windows.Forms.Label labelSettings;
		private ToolTipLibrary.BallonToolTip ballonToolTip;
		private System.ComponentModel.IContainer components;
		#endregion
		public UIControl()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			
			meldaren.Resources.ResourceManager res = new meldaren.Resources.ResourceManager(typeof(UIControl));
			res.SetPropertiesFromResources(this.Controls,this.ballonToolTip);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public string Config
		{
			get
			{
				return this.GetXmlConfig();
			}
			set
			{
				this.LoadXml(value);
			}
		}
		#region Xml Config Loader
		protected void LoadXml(string xml)
		{
			// Defaults are applied first because parse errors are swallowed; an empty or missing
			// ClearBackground makes Convert.ToBoolean throw, so the color then stays black.
			this.checkBoxClear.Checked = false;
			this.pictureBoxClearColor.BackColor = Color.Black;
			
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);

				XmlElement plugin = doc.DocumentElement;
				if (plugin == null) {
					return;
				}

				this.textBoxHotKey.Text = plugin.GetAttribute("HotKey");
				this.checkBoxClear.Checked = Convert.ToBoolean(plugin.GetAttribute("ClearBackground"));
				// Reads back the signed ARGB integer written by GetXmlConfig; opaque black, for
				// example, is stored as -16777216.
				this.pictureBoxClearColor.BackColor = Color.FromArgb(Convert.ToInt32(plugin.GetAttribute("ClearColor")));
			}
			catch
			{ /* Ignore Exceptions while parsing wrong xml */ }
			/*
			 * XML Config Example
			 * <Plugin Type="Wireframe" HotKey="" ClearBackground="" ClearColor="" />
			 */
		}
		protected string GetXmlConfig()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement plugin = doc.CreateElement("Plugin");
			plugin.SetAttribute("Type",	"Wireframe");
			// Stored uppercased, so "f5" is saved as "F5".
			plugin.SetAttribute("HotKey",	this.textBoxHotKey.Text.ToUpper());
			// Writes "True" or "False", which Convert.ToBoolean in LoadXml accepts.
			plugin.SetAttribute("ClearBackground", this.checkBoxClear.Checked.ToString());
			plugin.SetAttribute("ClearColor", this.pictureBoxClearColor.BackColor.ToArgb().ToString());

			doc.AppendChild(plugin);

			// Yields a single Plugin element with no XML declaration.
			return doc.InnerXml;
		}
		#endregion
		#region Windows-generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UIControl));
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxHotKey = new System.Windows.Forms.TextBox();
			this.labelHotKey = new System.Windows.Forms.Label();
			this.checkBoxClear = new System.Windows.Forms.CheckBox();
			this.pictureBoxClearColor = new System.Windows.Forms.PictureBox();
			this.colorDialogClearColor = new System.Windows.Forms.ColorDialog();
			this.labelSettings = new System.Windows.Forms.Label();
			this.ballonToolTip = new ToolTipLibrary.BallonToolTip(this.components);
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AccessibleDescription = resources.GetString("labelTitle.AccessibleDescription");
			this.labelTitle.AccessibleName = resources.GetString("labelTitle.AccessibleName");
			this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelTitle.Anchor")));
			this.labelTitle.AutoSize = ((bool)(resources.GetObject("labelTitle.AutoSize")));
			this.labelTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelTitle.Dock")));
			this.labelTitle.Enabled = ((bool)(resources.GetObject("labelTitle.Enabled")));
			this.labelTitle.Font = ((System.Drawing.Font)(resources.GetObject("labelTitle.Font")));
			this.labelTitle.Image = ((System.Drawing.Image)(resources.GetObject("labelTitle.Image")));
			this.labelTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTitle.ImageAlign")));
			this.labelTitle.ImageIndex = ((int)(resources.GetObject("labelTitle.ImageIndex")));
			this.labelTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelTitle.ImeMode")));
			this.labelTitle.Location = ((System.Drawing.Point)(resources.GetObject("labelTitle.Location")));
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelTitle.RightToLeft")));
			this.labelTitle.Size = ((System.Drawing.Size)(resources.GetObject("labelTitle.Size")));
			this.labelTitle.TabIndex = ((int)(resources.GetObject("labelTitle.TabIndex")));
			this.labelTitle.Text = resources.GetString("labelTitle.Text");
			this.labelTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTitle.TextAlign")));
			this.labelTitle.Visible = ((bool)(resources.GetObject("labelTitle.Visible")));
			// 
			// textBoxHotKey
			// 
			this.textBoxHotKey.AccessibleDescription = resources.GetString("textBoxHotKey.AccessibleDescription");
			this.textBoxHotKey.AccessibleName = resources.GetString("textBoxHotKey.AccessibleName");
			this.textBoxHotKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxHotKey.Anchor")));
			this.textBoxHotKey.AutoSize = ((bool)(resources.GetObject("textBoxHotKey.AutoSize")));
			this.textBoxHotKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxHotKey.BackgroundImage")));
			this.textBoxHotKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxHotKey.Dock")));
			this.textBoxHotKey.Enabled = ((bool)(resources.GetObject("textBoxHotKey.Enabled")));
			this.textBoxHotKey.Font = ((System.Drawing.Font)(resources.GetObject("textBoxHotKey.Font")));
			this.textBoxHotKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxHotKey.ImeMode")));
			this.textBoxHotKey.Location = ((System.Drawing.Point)(resources.GetObject("textBoxHotKey.Location")));
			this.textBoxHotKey.MaxLength = ((int)(resources.GetObject("textBoxHotKey.MaxLength")));
			this.textBoxHotKey.Multiline = ((bool)(resources.GetObject("textBoxHotKey.Multiline")));
			this.textBoxHotKey.Name = "textBoxHotKey";
			this.textBoxHotKey.PasswordChar = ((char)(resources.GetObject("textBoxHotKey.PasswordChar")));
			this.textBoxHotKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxHotKey.RightToLeft")));
			this.textBoxHotKey.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxHotKey.ScrollBars")));
			this.textBoxHotKey.Size = ((System.Drawing.Size)(resources.GetObject("textBoxHotKey.Size")));
			this.textBoxHotKey.TabIndex = ((int)(resources.GetObject("textBoxHotKey.TabIndex")));
			this.textBoxHotKey.Text = resources.GetString("textBoxHotKey.Text");
			this.textBoxHotKey.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxHotKey.TextAlign")));
			this.textBoxHotKey.Visible = ((bool)(resources.GetObject("textBoxHotKey.Visible")));
			this.textBoxHotKey.WordWrap = ((bool)(resources.GetObject("textBoxHotKey.WordWrap")));
			// 
			// labelHotKey
			// 
			this.labelHotKey.AccessibleDescription = resources.GetString("labelHotKey.AccessibleDescription");
			this.labelHotKey.AccessibleName = resources.GetString("labelHotKey.AccessibleName");
			this.labelHotKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelHotKey.Anchor")));
			this.labelHotKey.AutoSize = ((bool)(resources.GetObject("labelHotKey.AutoSize")));
			this.labelHotKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelHotKey.Dock")));
			this.labelHotKey.Enabled = ((bool)(resources.GetObject("labelHotKey.Enabled")));
			this.labelHotKey.Font = ((System.Drawing.Font)(resources.GetObject("labelHotKey.Font")));
			this.labelHotKey.Image = ((System.Drawing.Image)(resources.GetObject("labelHotKey.Image")));
			this.labelHotKey.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelHotKey.ImageAlign")));
			this.labelHotKey.ImageIndex = ((int)(resources.GetObject("labelHotKey.ImageIndex")));
			this.labelHotKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelHotKey.ImeMode")));
			this.labelHotKey.Location = ((System.Drawing.Point)(resources.GetObject("labelHotKey.Location")));
			this.labelHotKey.Name = "labelHotKey";
			this.labelHotKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelHotKey.RightToLeft")));
			this.labelHotKey.Size = ((System.Drawing.Size)(resources.GetObject("labelHotKey.Size")));
			this.labelHotKey.TabIndex = ((int)(resources.GetObject("labelHotKey.TabIndex")));
			this.labelHotKey.Text = resources.GetString("labelHotKey.Text");
			this.labelHotKey.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelHotKey.TextAlign")));
			this.labelHotKey.Visible = ((bool)(resources.GetObject("labelHotKey.Visible")));
			// 
			// checkBoxClear
			// 
			this.checkBoxClear.AccessibleDescription = resources.GetString("checkBoxClear.AccessibleDescription");
			this.checkBoxClear.AccessibleName = resources.GetString("checkBoxClear.AccessibleName");
			this.checkBoxClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxClear.Anchor")));
			this.checkBoxClear.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxClear.Appearance")));
			this.checkBoxClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxClear.BackgroundImage")));
			this.checkBoxClear.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxClear.CheckAlign")));
			this.checkBoxClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxClear.Dock")));
			this.checkBoxClear.Enabled = ((bool)(resources.GetObject("checkBoxClear.Enabled")));
			this.checkBoxClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxClear.FlatStyle")));
			this.checkBoxClear.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxClear.Font")));
			this.checkBoxClear.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxClear.Image")));
			this.checkBoxClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxClear.ImageAlign")));
			this.checkBoxClear.ImageIndex = ((int)(resources.GetObject("checkBoxClear.ImageIndex")));
			this.checkBoxClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxClear.ImeMode")));
			this.checkBoxClear.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxClear.Location")));
			this.checkBoxClear.Name = "checkBoxClear";
			this.checkBoxClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxClear.RightToLeft")));
			this.checkBoxClear.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxClear.Size")));
			this.checkBoxClear.TabIndex = ((int)(resources.GetObject("checkBoxClear.TabIndex")));
			this.checkBoxClear.Text = resources.GetString("checkBoxClear.Text");
			this.checkBoxClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxClear.TextAlign")));
			this.checkBoxClear.Visible = ((bool)(resources.GetObject("checkBoxClear.Visible")));
			// 
			// pictureBoxClearColor
			// 
			this.pictureBoxClearColor.AccessibleDescription = resources.GetString("pictureBoxClearColor.AccessibleDescription");
			this.pictureBoxClearColor.AccessibleName = resources.GetString("pictureBoxClearColor.AccessibleName");
			this.pictureBoxClearColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBoxClearColor.Anchor")));
			this.pictureBoxClearColor.BackColor = System.Drawing.Color.Black;
			this.pictureBoxClearColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxClearColor.BackgroundImage")));
			this.pictureBoxClearColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBoxClearColor.Dock")));
			this.pictureBoxClearColor.Enabled = ((bool)(resources.GetObject("pictureBoxClearColor.Enabled")));
			this.pictureBoxClearColor.Font = ((System.Drawing.Font)(resources.GetObject("pictureBoxClearColor.Font")));
			this.pictureBoxClearColor.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxClearColor.Image")));
			this.pictureBoxClearColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBoxClearColor.ImeMode")));
			this.pictureBoxClearColor.Location = ((System.Drawing.Point)(resources.GetObject("pictureBoxClearColor.Location")));
			this.pictureBoxClearColor.Name = "pictureBoxClearColor";
			this.pictureBoxClearColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBoxClearColor.RightToLeft")));
			this.pictureBoxClearColor.Size = ((System.Drawing.Size)(resources.GetObject("pictureBoxClearColor.Size")));
			this.pictureBoxClearColor.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBoxClearColor.SizeMode")));
			this.pictureBoxClearColor.TabIndex = ((int)(resources.GetObject("pictureBoxClearColor.TabIndex")));
			this.pictureBoxClearColor.TabStop = false;
			this.pictureBoxClearColor.Text = resources.GetString("pictureBoxClearColor.Text");
			this.pictureBoxClearColor.Visible = ((bool)(resources.GetObject("pictureBoxClearColor.Visible")));
			this.pictureBoxClearColor.Click += new System.EventHandler(this.pictureBoxClearColor_Click);
			// 
			// labelSettings
			// 
			this.labelSettings.AccessibleDescription = resources.GetString("labelSettings.AccessibleDescription");
			this.labelSettings.AccessibleName = resources.GetString("labelSettings.AccessibleName");
			this.labelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelSettings.Anchor")));
			this.labelSettings.AutoSize = ((bool)(resources.GetObject("labelSettings.AutoSize")));
			this.labelSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelSettings.Dock")));
			this.labelSettings.Enabled = ((bool)(resources.GetObject("labelSettings.Enabled")));
			this.labelSettings.Font = ((System.Drawing.Font)(resources.GetObject("labelSettings.Font")));
			this.labelSettings.Image = ((System.Drawing.Image)(resources.GetObject("labelSettings.Image")));
			this.labelSettings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelSettings.ImageAlign")));
			this.labelSettings.ImageIndex = ((int)(resources.GetObject("labelSettings.ImageIndex")));
			this.labelSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelSettings.ImeMode")));
			this.labelSettings.Location = ((System.Drawing.Point)(resources.GetObject("labelSettings.Location")));
			this.labelSettings.Name = "labelSettings";
			this.labelSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelSettings.RightToLeft")));
			this.labelSettings.Size = ((System.Drawing.Size)(resources.GetObject("labelSettings.Size")));
			this.labelSettings.TabIndex = ((int)(resources.GetObject("labelSettings.TabIndex")));
			this.labelSettings.Text = resources.GetString("labelSettings.Text");
			this.labelSettings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelSettings.TextAlign")));
			this.labelSettings.Visible = ((bool)(resources.GetObject("labelSettings.Visible")));
			// 
			// UIControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.labelSettings);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.textBoxHotKey);
			this.Controls.Add(this.labelHotKey);
			this.Controls.Add(this.pictureBoxClearColor);
			this.Controls.Add(this.checkBoxClear);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UIControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		private void pictureBoxClearColor_Click(object sender, System.EventArgs e)
		{
			// Opens the dialog on the current color; Cancel leaves both the swatch and the check
			// box unchanged.
			this.colorDialogClearColor.Color = this.pictureBoxClearColor.BackColor;
			if (this.colorDialogClearColor.ShowDialog() == DialogResult.OK) {
				this.pictureBoxClearColor.BackColor = this.colorDialogClearColor.Color;
				// Choosing a color also turns background clearing on.
				this.checkBoxClear.Checked = true;
			}
		}
	}
}
