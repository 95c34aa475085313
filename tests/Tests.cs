/*
 * Tests the print designers inside a real design host, with a fresh Form-rooted surface per test.
 * Drop seeds a DockManager, a controller and a PrintControl, then drops a PrintBarManager through
 * a toolbox item. The tests check the links the drop makes, that loading a design puts bars on the
 * form, and what the manager's first two verbs do.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using Xunit;

public class Tests {
	IDesignerHost host = (IDesignerHost)new DesignSurface(typeof(Form)).GetService(typeof(IDesignerHost));
	/// <summary>
	/// Creation order fixes the container indexes DropLinksManager checks: 0 root form, 1
	/// DockManager, 2 controller, 3 PrintControl.
	/// </summary>
	PrintBarManager Drop() {
		host.CreateComponent(typeof(DockManager));
		host.CreateComponent(typeof(BarAndDockingController));
		host.CreateComponent(typeof(PrintControl));
		return (PrintBarManager)new ToolboxItem(typeof(PrintBarManager)).CreateComponents(host, new Hashtable())[0];
	}
	ComponentDesigner Designer(IComponent component) {
		return (ComponentDesigner)host.GetDesigner(component);
	}
	[Fact]
	public void DropLinksManager() {
		PrintBarManager manager = Drop();
		ComponentCollection components = host.Container.Components;
		Assert.Same(components[0], manager.Form);
		Assert.Same(components[1], manager.DockManager);
		Assert.Same(components[2], manager.Controller);
		Assert.Same(components[3], manager.PrintControl);
		Assert.Same(manager.Form, manager.Bars[0].Parent);
		// Created directly, this manager skips toolbox initialization; running it with null
		// defaults is expected to leave the manager unlinked and without bars even though a
		// DockManager already exists.
		manager = (PrintBarManager)host.CreateComponent(typeof(PrintBarManager));
		manager.Form = new Form();
		Designer(manager).InitializeNewComponent(null);
		Assert.Null(manager.DockManager);
		Assert.Empty(manager.Bars);
	}
	class Loader : DesignerLoader {
		public Bar Bar = new Bar();
		public override void BeginLoad(IDesignerLoaderHost loaderHost) {
			Form form = (Form)loaderHost.CreateComponent(typeof(Form));
			PrintBarManager manager = (PrintBarManager)loaderHost.CreateComponent(typeof(PrintBarManager));
			manager.Form = form;
			// The bar is only added to the list, never to the form, so the Parent check in
			// LoadShowsBars depends on load completion placing it.
			manager.Bars.Add(Bar);
			loaderHost.EndLoad("Form", true, null);
		}
		public override void Dispose() {
		}
	}
	[Fact]
	public void LoadShowsBars() {
		Loader loader = new Loader();
		new DesignSurface().BeginLoad(loader);
		Assert.IsType<Form>(loader.Bar.Parent);
	}
	[Fact]
	public void AddToolbarVerbAddsBar() {
		PrintBarManager manager = Drop();
		Designer(manager).Verbs[1].Invoke();
		// Index 1 because the drop already added the first bar.
		Bar bar = manager.Bars[1];
		Assert.IsType<PreviewBar>(bar);
		Assert.Same(manager.Form, bar.Parent);
		PropertyDescriptor text = TypeDescriptor.GetProperties(bar)["Text"];
		Assert.IsType<DXPropertyDescriptor>(text);
		text.SetValue(bar, "Print");
		Assert.Equal("Print", bar.Text);
	}
	[Fact]
	public void AboutVerbShowsBox() {
		string title = null;
		Timer timer = new Timer();
		// Runs inside the modal loop of the About verb; stopping first makes it fire once, and
		// closing the form lets Invoke return.
		timer.Tick += delegate {
			timer.Stop();
			Form box = Application.OpenForms[Application.OpenForms.Count - 1];
			title = box.Text;
			box.Close();
		};
		timer.Start();
		Designer(Drop()).Verbs[0].Invoke();
		Assert.Equal("About", title);
	}
}
