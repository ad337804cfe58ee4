// Stand-in for Mono.Android (the host device's libraries): contexts, intents, services, receivers, packages.
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;

namespace Android.Content
{
    public enum Bind { AutoCreate = 1 }

    public class Context : Java.Lang.Object
    {
        public Context ApplicationContext => Application.Context;

        public PM.PackageManager PackageManager { get; } = new PM.PackageManager();

        public void StartActivity(Type type) => Dispositivo.Abrir(type);

        public void StartActivity(Intent intent) => Dispositivo.Abrir(intent);

        public ComponentName StartService(Intent service) => Dispositivo.Iniciar(service);

        /// <summary>
        /// The Bind flags are ignored here, and the call only reports what the device does. On
        /// Android, AutoCreate is what makes the bind create the service when it is not already
        /// running.
        /// </summary>
        public bool BindService(Intent service, IServiceConnection conn, Bind flags) => Dispositivo.Enlazar(service, conn);

        public void SendBroadcast(Intent intent) => Dispositivo.Difundir(this, intent);
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        /// <summary>
        /// Both arguments are dropped, so every ComponentName here is empty. On Android it records
        /// the context's package and the class name.
        /// </summary>
        public ComponentName(Context pkg, Type cls) { }
    }

    public interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMediaButton = "android.intent.action.MEDIA_BUTTON";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraKeyEvent = "android.intent.extra.KEY_EVENT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent(string action) { Action = action; }

        public Intent(string action, Net.Uri uri) : this(action) { Data = uri; }

        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; private set; }
        public Net.Uri Data { get; }
        public string Package { get; private set; }
        public string Type { get; private set; }
        internal Type Component { get; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;
        public Java.Lang.Object GetParcelableExtra(string name) => extras.TryGetValue(name, out var value) ? value as Java.Lang.Object : null;
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute { }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }

    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }

    [Flags]
    public enum PackageInfoFlags { Activities = 1 }

    public sealed class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public sealed class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }

        // Solo conoce los paquetes instalados en el dispositivo.
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (!Dispositivo.PaquetesInstalados.Contains(packageName))
                throw new NameNotFoundException(packageName);
            // The flags are ignored, and the result carries only PackageName. Android fills in the
            // package's activities when PackageInfoFlags.Activities is asked for.
            return new PackageInfo { PackageName = packageName };
        }
    }
}
