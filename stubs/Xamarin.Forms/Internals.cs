// Stand-in for Xamarin.Forms (no registry serves it here): XamlCompilation and the name scopes of templates.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.Xaml
{
    public enum XamlCompilationOptions { Skip = 1, Compile = 2 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Module | AttributeTargets.Assembly)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions) { XamlCompilationOptions = xamlCompilationOptions; }

        public XamlCompilationOptions XamlCompilationOptions { get; }
    }
}

namespace Xamarin.Forms.Internals
{
    public interface INameScope
    {
        void RegisterName(string name, object scopedElement);
    }

    /// <summary>
    /// Names registered here can't be looked up, whereas Xamarin.Forms' NameScope also offers
    /// FindByName.
    /// </summary>
    public sealed class NameScope : INameScope
    {
        static readonly BindableProperty NameScopeProperty = new BindableProperty("NameScope", typeof(INameScope));
        readonly Dictionary<string, object> names = new Dictionary<string, object>();

        void INameScope.RegisterName(string name, object scopedElement) => names.Add(name, scopedElement);

        public static void SetNameScope(BindableObject bindable, INameScope value) => bindable.SetValue(NameScopeProperty, value);
    }
}
