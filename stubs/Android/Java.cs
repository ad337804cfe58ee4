// Stand-in for Mono.Android (the host device's libraries): Java objects, bundles, binders, links, keys.
using System;

namespace Java.Lang
{
    public class Object
    {
        public Class Class => new Class(GetType());
    }

    public sealed class Class
    {
        readonly Type type;

        internal Class(Type type) { this.type = type; }

        public string Name => type.FullName;
    }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object { }

    public interface IBinder { }

    public class Binder : Java.Lang.Object, IBinder { }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // Copia los ids de los recursos de las bibliotecas al Resource de la app: aquí ninguna biblioteca trae recursos.
        public static void UpdateIdValues() { }
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string Scheme => text.Contains(':') ? text.Substring(0, text.IndexOf(':')) : null;

        public override string ToString() => text;
    }
}

namespace Android.Views
{
    public enum KeyEventActions { Down = 0, Up = 1 }

    public enum Keycode
    {
        Headsethook = 79, MediaPlayPause = 85, MediaStop = 86, MediaNext = 87, MediaPrevious = 88, MediaPlay = 126, MediaPause = 127
    }

    public sealed class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }
}

namespace Android.Widget
{
    // El espacio de nombres que importan los archivos de la app; ninguno usa sus vistas.
    internal static class Widget { }
}
