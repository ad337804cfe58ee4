// Stand-in for Xamarin.Forms (no registry serves it here): bindable objects, bindings and the element tree.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Xamarin.Forms
{
    public sealed class BindableProperty
    {
        internal BindableProperty(string propertyName, Type returnType)
        {
            PropertyName = propertyName;
            ReturnType = returnType;
        }

        public string PropertyName { get; }
        public Type ReturnType { get; }
    }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public sealed class Binding
    {
        public Binding(string path, IValueConverter converter = null)
        {
            Path = path;
            Converter = converter;
        }

        public string Path { get; }
        public IValueConverter Converter { get; }
    }

    public class BindableObject
    {
        readonly Dictionary<BindableProperty, object> values = new Dictionary<BindableProperty, object>();
        readonly Dictionary<BindableProperty, Binding> bindings = new Dictionary<BindableProperty, Binding>();
        object bindingContext;

        public object BindingContext
        {
            get { return bindingContext; }
            set
            {
                bindingContext = value;
                foreach (var binding in bindings)
                    Apply(binding.Key, binding.Value);
                OnBindingContextChanged();
            }
        }

        protected virtual void OnBindingContextChanged() { }

        public void SetValue(BindableProperty property, object value) => values[property] = value;

        /// <summary>
        /// A property that was never set gives null here. Xamarin.Forms gives the property's
        /// default value instead, such as 0 for an int property like Grid.Row.
        /// </summary>
        public object GetValue(BindableProperty property) => values.TryGetValue(property, out var value) ? value : null;

        public void SetBinding(BindableProperty property, Binding binding)
        {
            bindings[property] = binding;
            Apply(property, binding);
        }

        // Lee la ruta del contexto, la pasa por el convertidor y la lleva al tipo de la propiedad.
        void Apply(BindableProperty property, Binding binding)
        {
            // The path is read once, as a single property name. Xamarin.Forms also follows dotted
            // paths and the "." path, and it updates the target whenever the source raises
            // PropertyChanged. Neither happens here.
            var value = bindingContext?.GetType().GetProperty(binding.Path)?.GetValue(bindingContext);
            if (binding.Converter != null)
                value = binding.Converter.Convert(value, property.ReturnType, null, CultureInfo.CurrentCulture);
            if (value != null && !property.ReturnType.IsInstanceOfType(value))
                value = System.Convert.ChangeType(value, property.ReturnType, CultureInfo.CurrentCulture);
            SetValue(property, value);
        }
    }

    public class Element : BindableObject
    {
        public Element Parent { get; internal set; }
        public string StyleId { get; set; }

        internal virtual IEnumerable<Element> LogicalChildren => Array.Empty<Element>();

        // El contexto pasa del padre a sus hijos.
        protected override void OnBindingContextChanged()
        {
            // Each child's context is overwritten, even one set on the child itself. Xamarin.Forms
            // passes the context only to children that have none of their own.
            foreach (var child in LogicalChildren)
                child.BindingContext = BindingContext;
        }

        internal void Adopt(Element child)
        {
            if (child == null)
                return;
            child.Parent = this;
            if (BindingContext != null)
                child.BindingContext = BindingContext;
        }
    }

    public sealed class ElementCollection<T> : Collection<T> where T : Element
    {
        readonly Element owner;

        internal ElementCollection(Element owner) { this.owner = owner; }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            owner.Adopt(item);
        }
    }

    public sealed class ResourceDictionary : Dictionary<string, object> { }
}
