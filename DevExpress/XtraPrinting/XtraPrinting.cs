/*
 * Holds printing components for the designers: a PrintingSystem with an About box, a PrintControl
 * that refers to it, and a PrintBarManager whose Initialize adds a preview bar through
 * BarManagerConfigurator and then stores the print control.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Design;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting {
	public class PrintingSystem : Component {
		public static void About() {
			AssemblyName name = typeof(PrintingSystem).Assembly.GetName();
			MessageBox.Show(name.Name + " " + name.Version, "About");
		}
	}
}
namespace DevExpress.XtraPrinting.Control {
	[Designer(typeof(PrintControlDesigner))]
	public class PrintControl : System.Windows.Forms.Control {
		public PrintingSystem PrintingSystem { get; set; }
	}
}
namespace DevExpress.XtraPrinting.Preview {
	public interface IPrintPreviewControl {
		PrintControl PrintControl { get; set; }
	}
	[Designer(typeof(BarAndItemDesigner))]
	public class PreviewBar : Bar {
	}
	[Designer(typeof(PrintBarManagerDesigner))]
	public class PrintBarManager : BarManager, IPrintPreviewControl {
		public PrintControl PrintControl { get; set; }
		public void Initialize(PrintControl printControl) {
			BarManagerConfigurator.AddBarToBarManager(new PreviewBar(), this);
			PrintControl = printControl;
		}
	}
}
namespace DevExpress.XtraPrinting.Native {
	public static class BarManagerConfigurator {
		public static void AddBarToBarManager(Bar bar, BarManager manager) {
			// The bar goes into the manager's list, then into the manager's container when the
			// manager is sited so the host tracks it, then onto the host control when one is set,
			// which makes it visible.
			manager.Bars.Add(bar);
			if(manager.Container != null) manager.Container.Add(bar);
			if(manager.Form != null) manager.Form.Controls.Add(bar);
		}
	}
}
