// Stand-in for Xamarin.Forms (no registry serves it here): colours, sizes, options and the animations.
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public struct Color
    {
        public Color(double r, double g, double b, double a = 1)
        {
            R = r; G = g; B = b; A = a;
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }

        public static readonly Color White = new Color(1, 1, 1);

        // #RGB, #RRGGBB o #AARRGGBB
        public static Color FromHex(string hex)
        {
            hex = hex.TrimStart('#');
            if (hex.Length == 3)
                hex = string.Concat(hex[0], hex[0], hex[1], hex[1], hex[2], hex[2]);
            // Four digits are read as one hex number with alpha 0, for example F00F gives alpha 0,
            // green F0 and blue 0F. Xamarin.Forms reads them as #ARGB.
            var argb = uint.Parse(hex.Length == 6 ? "FF" + hex : hex, NumberStyles.HexNumber);
            return new Color((argb >> 16 & 0xFF) / 255.0, (argb >> 8 & 0xFF) / 255.0, (argb & 0xFF) / 255.0, (argb >> 24) / 255.0);
        }
    }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
    }

    public enum LayoutAlignment { Start, Center, End, Fill }

    public struct LayoutOptions
    {
        public LayoutOptions(LayoutAlignment alignment, bool expands)
        {
            Alignment = alignment;
            Expands = expands;
        }

        public LayoutAlignment Alignment { get; }
        public bool Expands { get; }

        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
    }

    public enum Aspect { AspectFit, AspectFill, Fill }

    [Flags]
    public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }

    public enum GridUnitType { Absolute, Star, Auto }

    public struct GridLength
    {
        public GridLength(double value, GridUnitType type)
        {
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }
    }

    public sealed class Easing
    {
        public static readonly Easing Linear = new Easing();
        public static readonly Easing SinInOut = new Easing();
        public static readonly Easing SpringIn = new Easing();
        public static readonly Easing SpringOut = new Easing();
    }

    // Sin pantalla que dibujar, cada animación llega de una vez a su valor final y se completa.
    public static class ViewExtensions
    {
        /// <summary>
        /// Every animation here returns true. Xamarin.Forms returns true only for a cancelled
        /// animation, and one that runs to its end gives false there.
        /// </summary>
        public static Task<bool> FadeTo(this VisualElement view, double opacity, uint length = 250, Easing easing = null)
        {
            view.Opacity = opacity;
            return Task.FromResult(true);
        }

        public static Task<bool> RotateTo(this VisualElement view, double rotation, uint length = 250, Easing easing = null)
        {
            view.Rotation = rotation;
            return Task.FromResult(true);
        }

        public static Task<bool> RotateYTo(this VisualElement view, double rotation, uint length = 250, Easing easing = null)
        {
            view.RotationY = rotation;
            return Task.FromResult(true);
        }

        public static Task<bool> TranslateTo(this VisualElement view, double x, double y, uint length = 250, Easing easing = null)
        {
            view.TranslationX = x;
            view.TranslationY = y;
            return Task.FromResult(true);
        }
    }
}
