/*
 * Declares enums naming hint targets and navigation pane image kinds, plus a delegate and
 * event-args type for notifying that the selected link changed.
 */
using System.Drawing.Design;
using System.Windows.Forms;

using DevExpress.Utils;

namespace DevExpress.XtraNavBar.ViewInfo {
	public enum NavBarHintObjectType {
		None, Group, Link, Button, NavigationPaneOveflowGroup, NavigationPaneOveflowChevron
	}
	
	public delegate void NavBarSelectedLinkChangedEventHandler(object sender, NavBarSelectedLinkChangedEventArgs e);
	/// <summary>
	/// Adds no members, so it carries nothing beyond what System.EventArgs holds.
	/// </summary>
	public class NavBarSelectedLinkChangedEventArgs : System.EventArgs {
	}
	public enum NavigationPaneImage {
		Chevron, Splitter, SmallGroup, LargeGroup, MoreButtons, FewerButtons
	}
}
