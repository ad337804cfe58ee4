/*
 * Connects shared app code to an Android bound media-player service. Createobjects binds the
 * service once, and when the connection callback fires, the nested connection object stores the
 * binder and forwards the service's cover, status, playing and buffering events to this object's
 * own events. Play_Pause and Stop call the service through that binder and keep the static
 * App._Playing flag in step, and a StatusChanged handler also resets the flag from the service's
 * real state. Binding is asynchronous, so binder stays null until OnServiceConnected runs;
 * Createobjects must be called and the connection made before Play_Pause, Stop or the connectivity
 * handler are used.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Widget;
using Plugin.Connectivity;
using sellevo.Droid;
using sellevo.Droid.Services;
using Xamarin.Forms;

namespace sellevo.Droid
{
    public class AudioService : IAudio
    {

        bool isBound;
        MediaPlayerServiceBinder binder;
        MediaPlayerServiceConnection mediaPlayerServiceConnection;
        Intent mediaPlayerServiceIntent;

        public event StatusChangedEventHandler StatusChanged;
        public event CoverReloadedEventHandler CoverReloaded;
        public event PlayingEventHandler Playing;
        public event BufferingEventHandler Buffering;

        public AudioService() {}

        public void Createobjects()
        {
            // The null check makes later calls do nothing, so the service is bound once and the
            // StatusChanged handler below is added only once.
            if (mediaPlayerServiceConnection == null)
            {
                // creates the intent for the audio playing and starts the service      
                mediaPlayerServiceIntent = new Intent(Android.App.Application.Context,typeof(MediaPlayerService));
                mediaPlayerServiceIntent.SetAction("android.settings.REQUEST_IGNORE_BATTERY_OPTIMIZATIONS");
                mediaPlayerServiceIntent.SetAction("android.settings.IGNORE_BATTERY_OPTIMIZATION_SETTINGS");
                // binds the service so it continues playing even after you go back to the main activity  
                mediaPlayerServiceConnection = new MediaPlayerServiceConnection(this);
                // AutoCreate creates the service if it is not running; the binder arrives later
                // through the connection's OnServiceConnected.
                Android.App.Application.Context.BindService(mediaPlayerServiceIntent, mediaPlayerServiceConnection, Bind.AutoCreate);

                // This handler fires when the service's StatusChanged is forwarded by the
                // connection, which is wired only after binder is assigned, so binder is set by
                // then.
                StatusChanged += (sender, e) =>
                {
                    // Without metadata the flag is left as it was.
                    if (binder.GetMediaPlayerService().mediaControllerCompat.Metadata != null)
                    {
                        if (binder.GetMediaPlayerService().mediaPlayer != null && binder.GetMediaPlayerService().MediaPlayerState == MediaPlayerService.StatePlaying)
                        {
                            App._Playing = true;

                        }
                        else
                        {
                            App._Playing = false;
                        }
                    }
                };

            }
        }

        /// <summary>
        /// Static, so one value is shared by every AudioService instance.
        /// </summary>
        private static bool conecto = false;


        /// <summary>
        /// Holds the owning AudioService so the callbacks can fill its private binder and isBound
        /// fields and raise its events.
        /// </summary>
        private class MediaPlayerServiceConnection : Java.Lang.Object, IServiceConnection
        {
            AudioService instance;

            public MediaPlayerServiceConnection(AudioService mediaPlayer)
            {
                instance = mediaPlayer;
            }

            //Link the class instance and the service via binders
            public void OnServiceConnected(ComponentName name, IBinder service)
            {
                // A binder of any other type leaves binder unset and forwards no events, yet the
                // flags below are still set.
                if (service as MediaPlayerServiceBinder != null)
                {
                    var audioServiceBinder = (MediaPlayerServiceBinder)service;
                    instance.binder = audioServiceBinder;
                    instance.isBound = true;
                    

                    // Each forwarder checks for subscribers when the event is raised, so handlers
                    // added to AudioService after the connection still receive it.
                    audioServiceBinder.GetMediaPlayerService().CoverReloaded += (sender, e) =>
                    {
                        if (instance.CoverReloaded != null)
                            instance.CoverReloaded(sender, e);
                    };
                    audioServiceBinder.GetMediaPlayerService().StatusChanged += (sender, e) =>
                    {
                        if (instance.StatusChanged != null)
                            instance.StatusChanged(sender, e);
                    };
                    audioServiceBinder.GetMediaPlayerService().Playing += (sender, e) =>
                    {
                        if (instance.Playing != null)
                            instance.Playing(sender, e);
                    };
                    audioServiceBinder.GetMediaPlayerService().Buffering += (sender, e) =>
                    {
                        if (instance.Buffering != null)
                            instance.Buffering(sender, e);
                    };

                }
                conecto = true;
                App.Replay = true;
            }

            /// <summary>
            /// Only isBound is cleared; binder keeps the previous reference.
            /// </summary>
            public void OnServiceDisconnected(ComponentName name)
            {
                instance.isBound = false;
            }
        }

        private static readonly int NOTIFICATION_ID = 1011;
        private static readonly string CHANNEL_ID = "location_notification";
        internal static readonly string COUNT_KEY = "count";
        int clicks = 0;
        bool IsConnected;
        /// <summary>
        /// Once-only guard: the first Play_Pause call raises it from 0 to 1 so the connectivity
        /// handler is subscribed once.
        /// </summary>
        int tieneclase = 0;

        ComponentName remoteComponentName;
        AudioManager audioManager;
        RemoteControlClient remoteControlClient;

        /// <summary>
        /// The choice between play and pause comes from App._Playing, not the service state, and
        /// the method returns true in either case.
        /// </summary>
        public bool Play_Pause()
        {     
            IsConnected = CrossConnectivity.Current.IsConnected;
            if (tieneclase == 0)
            {
                tieneclase++;
                CrossConnectivity.Current.ConnectivityChanged += async (sender, args) => {
                    
                   
                    IsConnected = args.IsConnected;
                  
                    // When the network comes back while the app still counts as playing, the
                    // stream is restarted through RePlay.
                    if (App._Playing && args.IsConnected)
                    {                                          
                        var  Mservice = binder.GetMediaPlayerService();
                        Mservice.RePlay();
                    }
                    
                  
                };
            }
            // Example: App._Playing false sends play and sets it true; the next call sends pause
            // and sets it false.
            if (!App._Playing)
            {
                    SendAudioCommand(Constants.ACTION_PLAY);
                    App._Playing = true;
            }
            else
            {
                SendAudioCommand(Constants.ACTION_PAUSE);
                App._Playing = false;
            }
           
          
     
            return true;
        }
        


        /// <summary>
        /// Any action other than ACTION_PAUSE leads to Play.
        /// </summary>
        void SendAudioCommand(string action)
        {
            if (action == Constants.ACTION_PAUSE)
            {
                binder.GetMediaPlayerService().Pause();
            }            
            else
            {
                binder.GetMediaPlayerService().Play();
            }
        }
        public bool Stop(bool val)
        {
            // Requires binder to be set by an earlier connection.
            binder.GetMediaPlayerService().Stop();

            App._Playing = false;
            return true;
        }

        public void log(string Log)
        {
            
        }





    }
}
