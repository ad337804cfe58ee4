/*
 * Receives media-button broadcasts, turns the pressed key into one of the Constants action
 * strings, and passes it on by starting MediaPlayerService with that action. Only key-down events
 * are acted on, so each press sends one command, and keys not listed below are ignored.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Widget;
using sellevo.Droid;

namespace sellevo.Droid
{
    [BroadcastReceiver]
    [IntentFilter(new[] { Intent.ActionMediaButton })]
    public class RemoteControlBroadcastReceiver : BroadcastReceiver
    {
        // Fully qualified name of the class.
        public string ComponentName
        {
            get
            {
                return Class.Name;
            }
        }
        public override void OnReceive(Context context, Intent intent)
        {
         
           if (intent.Action != Intent.ActionMediaButton)
            return;
            
     
         var    ke = (Android.Views.KeyEvent)intent.GetParcelableExtra(Intent.ExtraKeyEvent);
            // A press sends a down and an up event; ignoring the up event keeps one command per
            // press.
            if (ke.Action != Android.Views.KeyEventActions.Down)
                return;
           var   _action = Constants.ACTION_PLAY;

            switch (ke.KeyCode)
            {
                case Android.Views.Keycode.MediaPlayPause:
                // The single button on wired headsets toggles playback the same way as play/pause.
                case Android.Views.Keycode.Headsethook:
                    _action = Constants.ACTION_TOGGLEPLAYBACK;
                    break;

                case Android.Views.Keycode.MediaPlay:
                    _action = Constants.ACTION_PLAY;
                    break;

                case Android.Views.Keycode.MediaPause:
                    _action = Constants.ACTION_PAUSE;
                    break;

                case Android.Views.Keycode.MediaStop:
                    _action = Constants.ACTION_STOP;
                    break;

                case Android.Views.Keycode.MediaNext:
                    _action = Constants.ACTION_NEXT;
                    break;

                case Android.Views.Keycode.MediaPrevious:
                    _action = Constants.ACTION_PREVIOUS;
                    break;

                // Unlisted keys return without starting the service.
                default:
                    return;
            }

            Intent serviceIntent = new Intent(context, typeof(Services.MediaPlayerService));
            serviceIntent.SetAction(_action);
            // The service reads the command from the action of this start intent.
            context.StartService(serviceIntent);
        }
    }

}
