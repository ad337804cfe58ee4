/*
 * Android entry activity that starts Xamarin.Forms, registers the platform services with
 * DependencyService, creates the audio objects once, then loads the shared App.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms;

namespace sellevo.Droid
{
    /// <summary>
    /// ConfigurationChanges makes Android keep the activity on rotation or resize instead of
    /// recreating it, so OnCreate and its one-time audio setup do not run again.
    /// </summary>
    [Activity(Label = "sellevo", Icon = "@mipmap/icon", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            DependencyService.Register<AudioService>();
            DependencyService.Register<ManageRedes>();
            DependencyService.Register<Share>();
            DependencyService.Register<CloseApplication>();
            //enlaza el servicio de audio una sola vez
            DependencyService.Get<IAudio>().Createobjects();

            LoadApplication(new App());
        }
    }
}
