/*
 * Closes the app by finishing the current Forms activity and every activity below it in its task
 * with the same affinity.
 */
using Xamarin.Forms;
using sellevo.Droid;

namespace sellevo.Droid
{
    public class CloseApplication : ICloseApplication
    {
        public void SetCloseApplication()
        {
            ((Android.App.Activity)Forms.Context).FinishAffinity();
        }
    }
}
