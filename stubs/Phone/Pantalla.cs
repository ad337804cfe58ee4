// Stand-in for the phone's screen and touch: what a page shows, as text, and a tap on what is shown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xamarin.Forms;

namespace sellevo.Stubs
{
    public static class Pantalla
    {
        // Los elementos que se ven, de arriba abajo, con su profundidad.
        public static IEnumerable<(Element elemento, int nivel)> Visibles(Page pagina) => Recorrer(pagina, 0);

        static IEnumerable<(Element, int)> Recorrer(Element elemento, int nivel)
        {
            if (elemento is VisualElement vista && (!vista.IsVisible || vista.Opacity <= 0 || DeCanto(vista) || FueraDePantalla(vista)))
                yield break;
            yield return (elemento, nivel);
            IEnumerable<Element> hijos = elemento switch
            {
                ContentPage pagina => new Element[] { pagina.Content },
                Grid grid => grid.Children.Skip(grid.Children.ToList().FindLastIndex(Cubre)).Cast<Element>(),
                Layout<View> layout => layout.Children,
                ViewCell celda => new Element[] { celda.View },
                ListView lista => Filas(lista),
                _ => Enumerable.Empty<Element>()
            };
            foreach (var hijo in hijos.Where(h => h != null))
                foreach (var visible in Recorrer(hijo, nivel + 1))
                    yield return visible;
        }

        // Una vista opaca a pantalla completa tapa a las que están debajo en la misma celda.
        static bool Cubre(View vista) => vista.IsVisible && vista.Opacity >= 1 && !DeCanto(vista) && vista.BackgroundColor.A >= 1 && vista.WidthRequest < 0;

        // Girada 90 grados sobre el eje Y, una vista queda de canto y no se ve.
        static bool DeCanto(VisualElement vista) => Math.Abs(vista.RotationY) % 180 == 90;

        static bool FueraDePantalla(VisualElement vista) =>
            vista is View v && v.WidthRequest > 0 && v.Margin.Left + v.TranslationX + v.WidthRequest <= 0;

        // Las filas de una lista, hechas con su plantilla como las dibuja la plataforma.
        public static IEnumerable<ViewCell> Filas(ListView lista)
        {
            foreach (var item in lista.ItemsSource ?? Enumerable.Empty<object>())
            {
                var celda = (ViewCell)lista.ItemTemplate.CreateContent();
                celda.BindingContext = item;
                yield return celda;
            }
        }

        // El nombre de un elemento: su campo en la página, o su StyleId.
        public static string Nombre(Page pagina, Element elemento) =>
            pagina.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .FirstOrDefault(campo => ReferenceEquals(campo.GetValue(pagina), elemento))?.Name ?? elemento.StyleId;

        public static View Buscar(Page pagina, string nombreOTexto) =>
            Visibles(pagina).Select(v => v.elemento).OfType<View>()
                .FirstOrDefault(v => Nombre(pagina, v) == nombreOTexto || (v as Label)?.Text == nombreOTexto);

        // Un toque llega al reconocedor de la vista o, si no tiene, al del contenedor más cercano.
        public static void Tocar(View vista)
        {
            for (Element elemento = vista; elemento != null; elemento = elemento.Parent)
            {
                var tap = (elemento as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tap != null)
                {
                    tap.SendTapped((View)elemento);
                    return;
                }
            }
            throw new InvalidOperationException("nada que tocar");
        }

        public static string Texto(Page pagina)
        {
            var texto = new StringBuilder();
            var fila = 0;
            foreach (var (elemento, nivel) in Visibles(pagina))
            {
                var nombre = Nombre(pagina, elemento);
                var linea = elemento switch
                {
                    ViewCell _ => ++fila + ".",
                    Label label when label.Text != null && label.Text.Length == 1 && label.Text[0] >= '\uE000' => "[" + nombre + "]",
                    Label label => (nombre == null ? "" : nombre + ": ") + label.Text,
                    Image imagen => (nombre == null ? "" : nombre + ": ") + Imagen(imagen.Source),
                    WebView web => nombre + ": " + (web.Source as UrlWebViewSource)?.Url,
                    _ => null
                };
                if (linea != null)
                    texto.Append(' ', 2 * nivel).AppendLine(linea);
            }
            return texto.ToString();
        }

        static string Imagen(ImageSource fuente)
        {
            if (!(fuente is StreamImageSource flujo))
                return "[sin imagen]";
            using (var datos = flujo.Stream())
                return "[imagen " + datos.Length + " bytes]";
        }
    }
}
