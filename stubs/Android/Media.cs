// Stand-in for Mono.Android's media player (the phone's speaker) and the support library's media session.
// The player opens its data source's URL and reads from it when prepared; it decodes nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;

namespace Android.Media
{
    public enum MediaError { Unknown = 1 }

    public class MediaPlayer : Java.Lang.Object
    {
        static readonly HttpClient cliente = new HttpClient();
        string fuente;
        Stream flujo;
        int turno;

        public bool IsPlaying { get; private set; }

        public event EventHandler Prepared;
        public event EventHandler<ErrorEventArgs> Error;

        public void SetDataSource(string path) => fuente = path;

        // Abre el enlace y lee lo primero que llega; si no puede, avisa con Error.
        public void PrepareAsync()
        {
            var url = fuente;
            var esta = Interlocked.Increment(ref turno);
            Task.Run(async () =>
            {
                try
                {
                    var respuesta = await cliente.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                    respuesta.EnsureSuccessStatusCode();
                    var nuevo = await respuesta.Content.ReadAsStreamAsync();
                    if (await nuevo.ReadAsync(new byte[4096], 0, 4096) == 0)
                        throw new IOException("stream vacío");
                    flujo = nuevo;
                }
                catch (Exception)
                {
                    if (esta == turno)
                    {
                        Dispositivo.Anotar("reproductor: no se puede abrir " + url);
                        Error?.Invoke(this, new ErrorEventArgs(MediaError.Unknown));
                    }
                    return;
                }
                if (esta == turno)
                    Prepared?.Invoke(this, EventArgs.Empty);
            });
        }

        // Como en el teléfono, empezar antes de estar preparado es un error que llega por Error.
        public void Start()
        {
            if (flujo == null)
            {
                Dispositivo.Anotar("reproductor: error, no está preparado");
                Error?.Invoke(this, new ErrorEventArgs(MediaError.Unknown));
                return;
            }
            IsPlaying = true;
            Dispositivo.Anotar("reproductor: sonando " + fuente);
        }

        public void Pause()
        {
            IsPlaying = false;
            Dispositivo.Anotar("reproductor: en pausa");
        }

        public void Stop()
        {
            IsPlaying = false;
            flujo?.Dispose();
            flujo = null;
            Dispositivo.Anotar("reproductor: detenido");
        }

        /// <summary>
        /// Release here only resets, so the player stays usable. On Android a released player
        /// cannot be reused, and further calls throw IllegalStateException.
        /// </summary>
        public void Release()
        {
            Reset();
            Dispositivo.Anotar("reproductor: liberado");
        }

        public void Reset()
        {
            Interlocked.Increment(ref turno);
            IsPlaying = false;
            flujo?.Dispose();
            flujo = null;
            fuente = null;
        }

        public sealed class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(MediaError what) { What = what; }

            public MediaError What { get; }
        }
    }

    public class AudioManager : Java.Lang.Object { }

    public class RemoteControlClient : Java.Lang.Object { }
}

namespace Android.Support.V4.Media
{
    public sealed class MediaMetadataCompat : Java.Lang.Object
    {
        public const string MetadataKeyTitle = "android.media.metadata.TITLE";

        MediaMetadataCompat() { }

        public sealed class Builder
        {
            readonly Dictionary<string, string> valores = new Dictionary<string, string>();

            public Builder PutString(string key, string value)
            {
                valores[key] = value;
                return this;
            }

            /// <summary>
            /// Build returns metadata with none of the values put into the builder, unlike the
            /// support library, whose built metadata holds each string put in.
            /// </summary>
            public MediaMetadataCompat Build() => new MediaMetadataCompat();
        }
    }
}

namespace Android.Support.V4.Media.Session
{
    public sealed class MediaSessionCompat : Java.Lang.Object
    {
        /// <summary>
        /// The context and tag are ignored, while the real constructor creates a platform media
        /// session.
        /// </summary>
        public MediaSessionCompat(Context context, string tag) { }

        internal MediaMetadataCompat Metadata { get; private set; }

        public void SetMetadata(MediaMetadataCompat metadata) => Metadata = metadata;

        public void Release() => Metadata = null;
    }

    public sealed class MediaControllerCompat : Java.Lang.Object
    {
        readonly MediaSessionCompat session;

        public MediaControllerCompat(Context context, MediaSessionCompat session) { this.session = session; }

        public MediaMetadataCompat Metadata => session.Metadata;
    }
}
