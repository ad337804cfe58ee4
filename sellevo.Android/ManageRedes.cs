/*
 * Opens WhatsApp, Instagram, Facebook or Twitter with links and IDs read from App.Database. For
 * the first three, VerificarApp checks whether the app's package is installed. Instagram and
 * Facebook then try an intent aimed at the app and fall back to the stored web link through
 * Device.OpenUri; WhatsApp does nothing when the app is absent. Twitter tries an app URI and opens
 * the web link if that throws. Each method returns true, except WhatsApp, which returns false when
 * starting the activity throws.
 */
using System;
using Android.Content;
using Android.Content.PM;
using sellevo.Droid;
using Xamarin.Forms;

namespace sellevo.Droid
{
    public class ManageRedes : IRedes
    {
        private String whatsapp = "com.whatsapp";
        private String instagram = "com.instagram.android";
        private String facebook = "com.facebook.katana";

        public bool WhatsApp()
        {

            if (VerificarApp(whatsapp))
            {
                try
                {
                    String message = "";
                    String numberphone = App.Database.GetWSNumber();
                    // With an empty message the URL ends in "&text=", so only the stored phone
                    // number fills the chat.
                    Android.Net.Uri uri = Android.Net.Uri.Parse("http://api.whatsapp.com/send?phone=" + numberphone + "&text=" + message);
                    Intent sendIntent = new Intent(Intent.ActionView, uri);
                    Forms.Context.StartActivity(sendIntent);
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            // Also reached when WhatsApp is not installed, so true does not mean a chat was
            // opened.
            return true;
        }

        public bool Instagram()
        {
            if (VerificarApp(instagram))
            {
                try
                {
                    Android.Net.Uri uri = Android.Net.Uri.Parse(App.Database.GetLinkInstagram());
                    var intent = new Intent(Intent.ActionView, uri);
                    // Limits the intent to the Instagram app; if that app cannot handle it,
                    // StartActivity throws and the catch opens the link in a browser instead.
                    intent.SetPackage(instagram);
                    Forms.Context.StartActivity(intent);
                }
                catch (Exception ex)
                {
                    Device.OpenUri(new Uri(App.Database.GetLinkInstagram()));
                }
            }
            else
            {
                Device.OpenUri(new Uri(App.Database.GetLinkInstagram()));
            }
            return true;
        }

        public bool Facebook()
        {
            if (VerificarApp(facebook))
            {
                try
                {
                    // Wraps the stored page link in the Facebook app's facewebmodal scheme so the
                    // page opens inside the app.
                    Android.Net.Uri uri = Android.Net.Uri.Parse("fb://facewebmodal/f?href="+App.Database.GetLinkFacebook());
                    var intent = new Intent(Intent.ActionView, uri);
                    Forms.Context.StartActivity(intent);
                }
                catch (Exception ex)
                {
                    Device.OpenUri(new Uri(App.Database.GetLinkFacebook()));

                }
            }
            else
            {
                Device.OpenUri(new Uri(App.Database.GetLinkFacebook()));
            }
            return true;
        }

        /// <summary>
        /// The argument is a package name; GetPackageInfo throws NameNotFoundException when no such
        /// package is installed, which yields false.
        /// </summary>
        private bool VerificarApp(String uri)
        {

            try
            {
                Forms.Context.ApplicationContext.PackageManager.GetPackageInfo(uri, PackageInfoFlags.Activities);
                return true;
            }
            catch (PackageManager.NameNotFoundException e)
            {
                return false;
            }
        }

        public bool Twitter()
        {
            try
            {
                // If opening the app URI throws, the catch opens the stored web link instead.
                Device.OpenUri(new Uri("twitter://user?user_id="+App.Database.GetTWId()));
            }
            catch (Exception ex)
            {

                Device.OpenUri(new Uri(App.Database.GetLinkTwitter()));

            }
            return true;
        }
    }
}
