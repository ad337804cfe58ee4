// Stand-in for Xamarin.Forms (no registry serves it here): visual elements, layouts, pages and the application.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class VisualElement : Element
    {
        public bool IsVisible { get; set; } = true;
        public double Opacity { get; set; } = 1;
        public Color BackgroundColor { get; set; }
        public double Rotation { get; set; }
        public double RotationY { get; set; }
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double WidthRequest { get; set; } = -1;
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
    }

    public class View : VisualElement
    {
        public Thickness Margin { get; set; }
        public LayoutOptions VerticalOptions { get; set; }
        public LayoutOptions HorizontalOptions { get; set; }
        public IList<IGestureRecognizer> GestureRecognizers { get; } = new List<IGestureRecognizer>();
    }

    public abstract class Layout<T> : View where T : View
    {
        protected Layout() { Children = new ElementCollection<T>(this); }

        public IList<T> Children { get; }

        internal override IEnumerable<Element> LogicalChildren => Children;
    }

    public class StackLayout : Layout<View> { }

    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = new BindableProperty("Row", typeof(int));
        public static readonly BindableProperty ColumnProperty = new BindableProperty("Column", typeof(int));

        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

        public static void SetRow(BindableObject bindable, int value) => bindable.SetValue(RowProperty, value);
        public static void SetColumn(BindableObject bindable, int value) => bindable.SetValue(ColumnProperty, value);
    }

    public sealed class RowDefinition { public GridLength Height { get; set; } }
    public sealed class ColumnDefinition { public GridLength Width { get; set; } }

    public class Page : VisualElement
    {
        // La plataforma (Forms.Init) pone aquí su diálogo.
        internal static Func<string, string, string, string, Task<bool>> AlertHandler;

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            if (AlertHandler == null)
                throw new InvalidOperationException("You MUST call Xamarin.Forms.Init(); prior to using it.");
            return AlertHandler(title, message, accept, cancel);
        }
    }

    public class ContentPage : Page
    {
        View content;

        public View Content
        {
            get { return content; }
            set { content = value; Adopt(value); }
        }

        internal override IEnumerable<Element> LogicalChildren => content == null ? Array.Empty<Element>() : new Element[] { content };
    }

    public class Application : Element
    {
        public Application() { Current = this; }

        public static Application Current { get; set; }
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
        /// <summary>
        /// The page is only stored: its Parent stays null and the application's BindingContext
        /// never reaches it. Xamarin.Forms makes the application the page's parent.
        /// </summary>
        public Page MainPage { get; set; }

        protected virtual void OnStart() { }

        internal void SendStart() => OnStart();
    }

    public static class Device
    {
        // La plataforma (Forms.Init) pone aquí cómo abre un enlace.
        internal static Action<Uri> OpenUriHandler;

        public static void OpenUri(Uri uri)
        {
            if (OpenUriHandler == null)
                throw new InvalidOperationException("You MUST call Xamarin.Forms.Init(); prior to using it.");
            OpenUriHandler(uri);
        }
    }

    public static class DependencyService
    {
        static readonly List<Type> registered = new List<Type>();
        static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public static void Register<T>() where T : class
        {
            lock (registered)
                if (!registered.Contains(typeof(T)))
                    registered.Add(typeof(T));
        }

        // Una sola instancia por tipo registrado.
        public static T Get<T>() where T : class
        {
            lock (registered)
            {
                // Only types passed to Register are found. Xamarin.Forms also finds classes named
                // by Dependency attributes in the loaded assemblies.
                var type = registered.Find(t => typeof(T).IsAssignableFrom(t));
                if (type == null)
                    return null;
                if (!instances.TryGetValue(type, out var instance))
                    instances[type] = instance = Activator.CreateInstance(type);
                return (T)instance;
            }
        }
    }
}
