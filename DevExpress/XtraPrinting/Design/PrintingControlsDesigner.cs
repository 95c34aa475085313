/*
 * Design-time support for a print bar manager, a print control and bar items. When a new bar
 * manager is dropped on a form, its designer links it to the dock manager, host form and
 * controller already in the container, then finds or creates a PrintControl. It also hooks the
 * host's LoadComplete, so the manager is told the host has loaded after a reload too. A new print
 * control's designer links itself to preview components that have no control and takes a
 * PrintingSystem from the container.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.Utils.Design;

namespace DevExpress.XtraPrinting.Design {
	public class PrintBarManagerDesigner : ComponentDesigner {
		IDesignerHost designerHost;
		DesignerVerbCollection verbs;
		BarManager Manager { get { return (BarManager)Component; } }
		protected IBarManagerControl BControl { get { return Component as IBarManagerControl; } }
		public override DesignerVerbCollection Verbs {
			get { 
				// The verbs are built on the first request and cached for every later call.
				if(verbs == null) CreateVerbs();
				return verbs;
			}
		}
		public PrintBarManagerDesigner() {
		}
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			// Dispose removes this same handler; delegates with the same target and method compare
			// equal, so removal works.
			designerHost.LoadComplete += new EventHandler(OnLoadComplete);
		}
		protected override void Dispose(bool disposing) {
			this.designerHost.LoadComplete -= new EventHandler(OnLoadComplete);
			base.Dispose(disposing);
		}
		public override void InitializeNewComponent(IDictionary dictionary) {
			base.InitializeNewComponent(dictionary);
			if(Manager == null || Manager.Container == null) return;
			// Setup runs only for a manager in a container that has a component list and no Form
			// yet; otherwise the manager is left as it is.
			if(Manager.Form != null || Manager.Container.Components == null) return;
			Manager.DockManager = DesignHelpers.FindComponent(Manager.Container, typeof(DockManager)) as DockManager;
			Manager.Form = DesignHelpers.GetContainerControl(Manager.Container);
			Manager.Controller = DesignHelpers.FindComponent(Manager.Container, typeof(BarAndDockingController)) as BarAndDockingController;
			((PrintBarManager)Manager).Initialize(null);
			BControl.DesignerHostLoaded();
			SetPrintControl();
		}
		void OnLoadComplete(object sender, EventArgs e) {
			BControl.DesignerHostLoaded();
		}
		void SetPrintControl() {
			PrintControl pc = DesignHelpers.FindComponent(designerHost.Container, typeof(PrintControl)) as PrintControl;
			// An existing control is assigned to the manager; a new one is only docked to fill
			// here and is linked by its own designer.
			if(pc == null) {
				pc = DesignHelpers.CreateComponent(designerHost, typeof(PrintControl)) as PrintControl;
				Debug.Assert(pc != null);
				if(pc != null) pc.Dock = DockStyle.Fill;
			}
			else ((PrintBarManager)Manager).PrintControl = pc;
		}
		void CreateVerbs() {
			verbs = new DesignerVerbCollection();
			verbs.Add(new DesignerVerb("About", new EventHandler(OnAboutClick)));
			verbs.Add(new DesignerVerb("Add Toolbar", new EventHandler(OnAddToolbarClick)));
		}
		void OnAboutClick(object sender, EventArgs e) {
			PrintingSystem.About();
		}
		void OnAddToolbarClick(object sender, EventArgs e) {
			BarManagerConfigurator.AddBarToBarManager(new PreviewBar(), Manager);
		}
	}
	class PrintControlDesigner : System.Windows.Forms.Design.ControlDesigner {
		PrintControl PrintControl { get { return (PrintControl)Component; } }
		public override void InitializeNewComponent(IDictionary dictionary) {
			base.InitializeNewComponent(dictionary);
			IDesignerHost designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			foreach(IComponent component in designerHost.Container.Components) {
				IPrintPreviewControl comp = component as IPrintPreviewControl;
				// Components that already have a PrintControl keep it.
				if(comp != null && comp.PrintControl == null) comp.PrintControl = PrintControl;
				PrintingSystem ps = component as PrintingSystem;
				// Only the first PrintingSystem met is taken, since the property is no longer null
				// after that.
				if(ps != null && PrintControl.PrintingSystem == null) PrintControl.PrintingSystem = ps;
			}
		}
	}
	public class BarAndItemDesigner : BaseComponentDesigner {
		protected override void PostFilterProperties(IDictionary properties) {
			base.PostFilterProperties(properties);
			// Runs after the base filtering, so the converted descriptors replace the filtered
			// set.
			DXPropertyDescriptor.ConvertDescriptors(properties, null);
		}
		protected override bool AllowEditInherited { get { return false; } }
	}
}
