// Stand-in for the outside balloon-tooltip library: Windows Forms' own ToolTip in its balloon style.
using System.ComponentModel;
namespace ToolTipLibrary
{
	public class BallonToolTip : System.Windows.Forms.ToolTip
	{
		public BallonToolTip(IContainer container) : base(container)
		{
			this.IsBalloon = true;
		}
	}
}
