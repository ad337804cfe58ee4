/*
 * Launcher activity shown with the splash theme at startup; it immediately starts MainActivity,
 * and NoHistory keeps it off the back stack so Back does not return to it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace sellevo.Droid
{
    [Activity(Theme = "@style/Theme.Splash",
          MainLauncher = true,
          NoHistory = true,
          Icon = "@mipmap/icon",     
              ScreenOrientation = ScreenOrientation.Portrait,
          ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            StartActivity(typeof(MainActivity));

        }
    }
}
