// Stand-in for Xamarin.Forms (no registry serves it here): the views, the list, its cells and templates, taps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Xamarin.Forms
{
    public class Label : View
    {
        public static readonly BindableProperty TextProperty = new BindableProperty("Text", typeof(string));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Color TextColor { get; set; }
        public double FontSize { get; set; }
        public FontAttributes FontAttributes { get; set; }
        public string FontFamily { get; set; }
    }

    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = new BindableProperty("Source", typeof(ImageSource));

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public Aspect Aspect { get; set; }
    }

    public abstract class ImageSource
    {
        public static ImageSource FromStream(Func<Stream> stream) => new StreamImageSource(stream);
    }

    public sealed class StreamImageSource : ImageSource
    {
        internal StreamImageSource(Func<Stream> stream) { Stream = stream; }

        public Func<Stream> Stream { get; }
    }

    public class WebView : View
    {
        public WebViewSource Source { get; set; }
    }

    public abstract class WebViewSource
    {
        public static implicit operator WebViewSource(string url) => new UrlWebViewSource { Url = url };
    }

    public sealed class UrlWebViewSource : WebViewSource
    {
        public string Url { get; set; }
    }

    public class ListView : View
    {
        object selectedItem;

        /// <summary>
        /// Setting ItemsSource creates no cells. Xamarin.Forms builds one cell per item from
        /// ItemTemplate and gives it the item as BindingContext, while here a template runs only
        /// when CreateContent is called directly.
        /// </summary>
        public IEnumerable ItemsSource { get; set; }
        public DataTemplate ItemTemplate { get; set; }

        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (Equals(selectedItem, value))
                    return;
                selectedItem = value;
                ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(value));
            }
        }

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
    }

    public sealed class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem) { SelectedItem = selectedItem; }

        public object SelectedItem { get; }
    }

    public sealed class DataTemplate
    {
        readonly Func<object> loadTemplate;

        public DataTemplate(Func<object> loadTemplate) { this.loadTemplate = loadTemplate; }

        public object CreateContent() => loadTemplate();
    }

    public abstract class Cell : Element { }

    public class ViewCell : Cell
    {
        View view;

        public View View
        {
            get { return view; }
            set { view = value; Adopt(value); }
        }

        internal override IEnumerable<Element> LogicalChildren => view == null ? Array.Empty<Element>() : new Element[] { view };
    }

    public interface IGestureRecognizer { }

    public sealed class TapGestureRecognizer : IGestureRecognizer
    {
        public int NumberOfTapsRequired { get; set; } = 1;

        public event EventHandler Tapped;

        // Lo que hace un toque sobre la vista que lleva este reconocedor.
        public void SendTapped(View sender) => Tapped?.Invoke(sender, EventArgs.Empty);
    }
}
