// Stand-in for Mono.Android (the host device's libraries): the application, activities, services, attributes.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.App
{
    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState) { }

        internal void Create() => OnCreate(null);

        /// <summary>
        /// In this stub FinishAffinity only marks the app closed and logs it, whereas Android
        /// finishes this activity and those below it in its task.
        /// </summary>
        public void FinishAffinity() => Dispositivo.Cerrar();
    }

    public enum StartCommandResult { NotSticky = 2, Sticky = 1 }

    [Flags]
    public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    public abstract class Service : Context
    {
        public virtual void OnCreate() { }

        public virtual void OnDestroy() { }

        public abstract IBinder OnBind(Intent intent);

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }

        public string[] Actions { get; }
    }
}
