// Stand-in for Xamarin.Forms' Android platform (Forms.Init, Forms.Context, FormsAppCompatActivity) and for
// Plugin.Share, which no registry serves here.
using System.Threading.Tasks;
using Android;
using Android.Content;
using Android.OS;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }

        // Forms pasa al dispositivo los enlaces que abre y las alertas.
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Device.OpenUriHandler = uri => activity.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.OriginalString)));
            Page.AlertHandler = Dispositivo.Alertar;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        protected void LoadApplication(Application application)
        {
            Application.Current = application;
            application.SendStart();
        }
    }
}

namespace Plugin.Share.Abstractions
{
    public class ShareMessage
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Url { get; set; }
    }

    public interface IShare
    {
        Task<bool> Share(ShareMessage message);
    }
}

namespace Plugin.Share
{
    using Plugin.Share.Abstractions;

    public static class CrossShare
    {
        public static IShare Current { get; } = new ShareImplementation();

        sealed class ShareImplementation : IShare
        {
            // La hoja de compartir del sistema, con el título, el texto y el enlace.
            public Task<bool> Share(ShareMessage message)
            {
                var intent = new Intent(Intent.ActionSend).SetType("text/plain")
                    .PutExtra(Intent.ExtraSubject, message.Title)
                    .PutExtra(Intent.ExtraText, message.Text + "\n" + message.Url);
                global::Android.App.Application.Context.StartActivity(intent);
                return Task.FromResult(true);
            }
        }
    }
}
