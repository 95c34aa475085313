// Plays the Windows Forms designer host's part for the print designers.
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;

/// <summary>
/// Builds a design surface rooted at a Form, adds the print components, drops a PrintBarManager,
/// and shows the surface in a window whose menu offers the manager designer's verbs.
/// </summary>
static class Program {
	[STAThread]
	static void Main() {
		NavBarSelectedLinkChangedEventHandler handler = delegate { Console.WriteLine("Selected link changed"); };
		handler(null, new NavBarSelectedLinkChangedEventArgs());
		DesignSurface surface = new DesignSurface(typeof(Form));
		IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
		host.CreateComponent(typeof(PrintingSystem));
		host.CreateComponent(typeof(DockManager));
		((Form)host.RootComponent).Controls.Add((Control)host.CreateComponent(typeof(PrintControl)));
		// Created through a ToolboxItem rather than host.CreateComponent so the designer's
		// new-component initialization runs as on a toolbox drop.
		IComponent manager = new ToolboxItem(typeof(PrintBarManager)).CreateComponents(host, new Hashtable())[0];
		Form window = new Form();
		window.Menu = new MainMenu();
		// Each iteration captures its own verb, so every menu item invokes the verb it is labelled
		// with.
		foreach(DesignerVerb verb in host.GetDesigner(manager).Verbs) window.Menu.MenuItems.Add(verb.Text, delegate { verb.Invoke(); });
		Control view = (Control)surface.View;
		view.Dock = DockStyle.Fill;
		window.Controls.Add(view);
		Application.Run(window);
	}
}
