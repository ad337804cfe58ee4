/*
 * Plays the station's stream and handles media-button intents. Callers bind through
 * MediaPlayerServiceBinder and call Play, Pause, Stop or RePlay directly, or send action intents
 * that OnStartCommand maps onto the same methods. One MediaPlayer is created on the first full
 * Play and reused after that. Every state change goes through UpdatePlaybackState, which stores
 * MediaPlayerState and raises the events. Start-up is asynchronous: Play sets Buffering, and the
 * Prepared handler starts sound only if the state is still Buffering.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Support.V4.Media;
using Android.Support.V4.Media.Session;

namespace sellevo.Droid.Services
{
    public delegate void StatusChangedEventHandler(object sender, EventArgs e);
    public delegate void CoverReloadedEventHandler(object sender, EventArgs e);
    public delegate void PlayingEventHandler(object sender, EventArgs e);
    public delegate void BufferingEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Servicio que reproduce el stream de la emisora y recibe las acciones de los botones multimedia
    /// </summary>
    [Service]
    [IntentFilter(new[] { Constants.ACTION_PLAY, Constants.ACTION_PAUSE, Constants.ACTION_STOP, Constants.ACTION_TOGGLEPLAYBACK, Constants.ACTION_NEXT, Constants.ACTION_PREVIOUS })]
    public class MediaPlayerService : Service
    {
        //Estados de la reproducción, como los de PlaybackStateCompat
        const int StateStopped = 1;
        // Only StatePlaying is public, for callers that compare it with MediaPlayerState.
        const int StatePaused = 2;
        public const int StatePlaying = 3;
        const int StateBuffering = 6;
        const int StateError = 7;

        public MediaPlayer mediaPlayer;
        public MediaControllerCompat mediaControllerCompat;
        MediaSessionCompat mediaSessionCompat;

        // Starts at 0, which is none of the states, so the first Play skips both early checks and
        // creates the player.
        public int MediaPlayerState { get; private set; }
        //Si el reproductor terminó de prepararse y puede empezar
        bool isPrepared;

        public event StatusChangedEventHandler StatusChanged;
        public event CoverReloadedEventHandler CoverReloaded;
        public event PlayingEventHandler Playing;
        public event BufferingEventHandler Buffering;

        public override void OnCreate()
        {
            base.OnCreate();
            // The session's only use here is carrying the metadata that Play sets, and OnDestroy
            // releases it.
            mediaSessionCompat = new MediaSessionCompat(ApplicationContext, "sellevo");
            mediaControllerCompat = new MediaControllerCompat(ApplicationContext, mediaSessionCompat);
        }

        public override void OnDestroy()
        {
            // The player exists only after a full Play, hence the null check; the session is
            // released unconditionally because OnCreate always made it.
            if (mediaPlayer != null)
            {
                mediaPlayer.Release();
                mediaPlayer = null;
            }
            mediaSessionCompat.Release();
            base.OnDestroy();
        }

        public override IBinder OnBind(Intent intent)
        {
            // Each bind returns a new binder that wraps this same instance.
            return new MediaPlayerServiceBinder(this);
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // Android passes a null intent when it restarts a sticky service without redelivery,
            // so the null-conditional makes the switch do nothing.
            switch (intent?.Action)
            {
                case Constants.ACTION_PLAY:
                    Play();
                    break;
                case Constants.ACTION_PAUSE:
                    Pause();
                    break;
                case Constants.ACTION_STOP:
                    Stop();
                    break;
                case Constants.ACTION_TOGGLEPLAYBACK:
                    if (MediaPlayerState == StatePlaying)
                    {
                        Pause();
                    }
                    else
                    {
                        Play();
                    }
                    break;
                //ACTION_NEXT y ACTION_PREVIOUS: una sola emisora, no hay otra pista
            }
            // Sticky asks Android to recreate the service after it is killed, which brings the
            // null intent handled above.
            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// Reproduce el stream de la emisora, o sigue donde quedó en pausa
        /// </summary>
        public void Play()
        {
            // A resume needs isPrepared. A Pause during buffering leaves isPrepared false, so the
            // next Play reopens the stream. If Prepared fires after that pause, isPrepared becomes
            // true without starting the player, and the next Play resumes here.
            if (mediaPlayer != null && MediaPlayerState == StatePaused && isPrepared)
            {
                mediaPlayer.Start();
                UpdatePlaybackState(StatePlaying);
                return;
            }
            // Ignores repeated requests while sounding or preparing, so PrepareAsync is not called
            // twice.
            if (MediaPlayerState == StatePlaying || MediaPlayerState == StateBuffering)
            {
                return;
            }
            if (mediaPlayer == null)
            {
                mediaPlayer = new MediaPlayer();
                // The handlers are attached only when the player is created, so reusing the player
                // does not stack them.
                mediaPlayer.Prepared += (sender, args) =>
                {
                    isPrepared = true;
                    // If Pause or Stop changed the state during preparation, the prepared stream
                    // is not started.
                    if (MediaPlayerState == StateBuffering)
                    {
                        mediaPlayer.Start();
                        UpdatePlaybackState(StatePlaying);
                    }
                };
                // Any player error sets StateError. The next Play then takes the full reopen path,
                // because the state is neither Playing nor Buffering.
                mediaPlayer.Error += (sender, args) => UpdatePlaybackState(StateError);
            }

            // The URL is read from the database on every full play, so a newly synced address is
            // used at the next reopen. The session title is the URL itself.
            var url = App.Database.GetUrlRadio();
            mediaSessionCompat.SetMetadata(new MediaMetadataCompat.Builder().PutString(MediaMetadataCompat.MetadataKeyTitle, url).Build());
            CoverReloaded?.Invoke(this, EventArgs.Empty);

            // isPrepared is cleared so that a resume cannot start a player that is reopening.
            // Reset returns the player to Idle, which SetDataSource requires, whatever state it
            // was in.
            isPrepared = false;
            mediaPlayer.Reset();
            mediaPlayer.SetDataSource(url);
            // Buffering is set before PrepareAsync because the Prepared handler checks for it
            // before starting.
            UpdatePlaybackState(StateBuffering);
            mediaPlayer.PrepareAsync();
        }

        public void Pause()
        {
            // IsPlaying is false while buffering, so only a sounding player is paused. The state
            // still becomes Paused, which also keeps a pending prepare from auto-starting.
            if (mediaPlayer != null && mediaPlayer.IsPlaying)
            {
                mediaPlayer.Pause();
            }
            UpdatePlaybackState(StatePaused);
        }

        public void Stop()
        {
            if (mediaPlayer != null)
            {
                // Clearing isPrepared forces the next Play through Reset and PrepareAsync, since a
                // stopped MediaPlayer must be prepared again before Start.
                mediaPlayer.Stop();
                isPrepared = false;
            }
            UpdatePlaybackState(StateStopped);
        }

        /// <summary>
        /// Vuelve a abrir el stream, como cuando regresa la conexión
        /// </summary>
        public void RePlay()
        {
            // Stop moves the state off Playing or Buffering, either of which would make Play
            // return early. For example, while Playing (3), Stop sets 1, and Play then resets and
            // reprepares the stream.
            Stop();
            Play();
        }

        // StatusChanged fires on every call, even when the state repeats. Playing and Buffering
        // fire in addition for states 3 and 6.
        void UpdatePlaybackState(int state)
        {
            MediaPlayerState = state;
            StatusChanged?.Invoke(this, EventArgs.Empty);
            if (state == StatePlaying)
            {
                Playing?.Invoke(this, EventArgs.Empty);
            }
            if (state == StateBuffering)
            {
                Buffering?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Lets a bound client reach the running service instance and call its public members directly.
    /// </summary>
    public class MediaPlayerServiceBinder : Binder
    {
        readonly MediaPlayerService service;

        public MediaPlayerServiceBinder(MediaPlayerService service)
        {
            this.service = service;
        }

        public MediaPlayerService GetMediaPlayerService()
        {
            return service;
        }
    }
}
