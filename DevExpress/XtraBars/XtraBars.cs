/*
 * A bar manager holds bars plus links to a host control, a DockManager and a controller, and once
 * told the designer host has loaded, it puts each bar on the host control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraBars {
	public interface IBarManagerControl {
		void DesignerHostLoaded();
	}
	public class Bar : ToolStrip {
	}
	public class BarManager : Component, IBarManagerControl {
		public List<Bar> Bars { get; } = new List<Bar>();
		public Control Form { get; set; }
		public DockManager DockManager { get; set; }
		public BarAndDockingController Controller { get; set; }
		public void DesignerHostLoaded() {
			if(Form == null) return;
			foreach(Bar bar in Bars) Form.Controls.Add(bar);
		}
	}
	public class BarAndDockingController : Component {
	}
}
namespace DevExpress.XtraBars.Docking {
	public class DockManager : Component {
	}
}
