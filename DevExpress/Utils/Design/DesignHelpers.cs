/*
 * Design-time helpers and base types for the designers: finding a component of a given type in a
 * container, creating a component through a toolbox item so its designer initialization runs, a
 * designer base that can make inherited components read-only, and a property descriptor wrapper
 * that adds attributes while forwarding every value operation to the wrapped descriptor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DevExpress.Utils.Design {
	public static class DesignHelpers {
		/// <summary>
		/// Returns the first component, in the container's order, whose type is the given type or
		/// derives from it, or null when none matches; a Form root therefore matches
		/// ContainerControl.
		/// </summary>
		public static IComponent FindComponent(IContainer container, Type type) {
			foreach(IComponent component in container.Components) {
				if(type.IsInstanceOfType(component)) return component;
			}
			return null;
		}
		public static ContainerControl GetContainerControl(IContainer container) {
			return (ContainerControl)FindComponent(container, typeof(ContainerControl));
		}
		/// <summary>
		/// The Parent entry puts the root component into the default values that CreateComponents
		/// passes to the new component's designer initialization; only the first created component
		/// is returned.
		/// </summary>
		public static IComponent CreateComponent(IDesignerHost host, Type type) {
			Hashtable values = new Hashtable();
			values["Parent"] = host.RootComponent;
			return new ToolboxItem(type).CreateComponents(host, values)[0];
		}
	}
	public class BaseComponentDesigner : ComponentDesigner {
		protected virtual bool AllowEditInherited { get { return true; } }
		protected override InheritanceAttribute InheritanceAttribute {
			get {
				// When inherited editing is disallowed, a plain Inherited component is reported as
				// InheritedReadOnly; NotInherited and InheritedReadOnly pass through unchanged.
				if(AllowEditInherited || base.InheritanceAttribute != InheritanceAttribute.Inherited) return base.InheritanceAttribute;
				return InheritanceAttribute.InheritedReadOnly;
			}
		}
	}
	public class DXPropertyDescriptor : PropertyDescriptor {
		PropertyDescriptor source;
		public DXPropertyDescriptor(PropertyDescriptor source, Attribute[] attributes) : base(source, attributes) {
			this.source = source;
		}
		public override Type ComponentType { get { return source.ComponentType; } }
		public override bool IsReadOnly { get { return source.IsReadOnly; } }
		public override Type PropertyType { get { return source.PropertyType; } }
		public override bool CanResetValue(object component) { return source.CanResetValue(component); }
		public override object GetValue(object component) { return source.GetValue(component); }
		public override void ResetValue(object component) { source.ResetValue(component); }
		public override void SetValue(object component, object value) { source.SetValue(component, value); }
		public override bool ShouldSerializeValue(object component) { return source.ShouldSerializeValue(component); }
		public static void ConvertDescriptors(IDictionary properties, Attribute[] attributes) {
			// Keys are copied first because assigning entries while enumerating the live Keys
			// collection would break the enumeration; every value must be a PropertyDescriptor or
			// the cast throws.
			foreach(object key in new ArrayList(properties.Keys)) {
				properties[key] = new DXPropertyDescriptor((PropertyDescriptor)properties[key], attributes);
			}
		}
	}
}
