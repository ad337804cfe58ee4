/*
 * Opens the system share sheet with a title, text and link read from App.Database, then returns
 * true.
 */
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Forms;

namespace sellevo.Droid
{
    public class Share : IShare
    {
        public bool share()
        {
           CrossShare.Current.Share(new ShareMessage { Title = App.Database.GetShareInfoTitle(), Text = App.Database.GetShareInfoContent(), Url = App.Database.GetShareInfoALink() });
            return true;
        }
    }
}
