// Stand-in for PCLStorage and Xam.Plugin.Connectivity (no registry serves them here).
using System;
using System.IO;
using System.Net.NetworkInformation;

namespace PCLStorage
{
    public static class PortablePath
    {
        public static string Combine(params string[] paths) => Path.Combine(paths);
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }

    public interface IConnectivity
    {
        bool IsConnected { get; }
        event ConnectivityChangedEventHandler ConnectivityChanged;
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    public sealed class Connectivity : IConnectivity
    {
        bool? simulated;

        internal Connectivity()
        {
            NetworkChange.NetworkAvailabilityChanged += (s, e) =>
            {
                if (simulated == null)
                    ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = e.IsAvailable });
            };
        }

        // El estado de red de esta máquina, salvo que una prueba diga otro.
        public bool IsConnected => simulated ?? NetworkInterface.GetIsNetworkAvailable();

        public event ConnectivityChangedEventHandler ConnectivityChanged;

        // Para probar una conexión perdida o recuperada; null vuelve al estado real.
        public void Simulate(bool? isConnected)
        {
            // Simulate has no counterpart in Plugin.Connectivity. While a value is set,
            // IsConnected returns it, and real network changes raise no event, as the constructor
            // shows.
            simulated = isConnected;
            ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = IsConnected });
        }
    }

    public static class CrossConnectivity
    {
        static readonly Lazy<Connectivity> current = new Lazy<Connectivity>(() => new Connectivity());

        public static Connectivity Current => current.Value;
    }
}
