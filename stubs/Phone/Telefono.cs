// Stand-in for the phone itself: launches the app's MainLauncher activity through the Android stand-in,
// reads typed lines (tap NAME-OR-TEXT, select N, key KEYCODE, quit) and prints the screen as text after each,
// with what the phone did. Usage: Phone [installed package ...]
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android;
using Android.Content;
using Android.Views;
using Xamarin.Forms;

namespace sellevo.Stubs
{
    static class Telefono
    {
        static int vistos;

        static void Main(string[] args)
        {
            //El almacenamiento de la app en el teléfono
            var datos = Path.Combine(AppContext.BaseDirectory, "telefono");
            Directory.CreateDirectory(Path.Combine(datos, "Documents"));
            Environment.SetEnvironmentVariable("HOME", datos);

            Dispositivo.PaquetesInstalados.AddRange(args);
            Dispositivo.Lanzar(typeof(sellevo.Droid.MainActivity).Assembly);
            Imprimir();
            string linea;
            while (!Dispositivo.Cerrada && (linea = Console.ReadLine()) != null && linea.Trim() != "quit")
            {
                Console.WriteLine("> " + linea);
                try
                {
                    Ejecutar(linea.Trim());
                }
                catch (Exception e)
                {
                    Console.WriteLine("? " + e.Message);
                }
                Imprimir();
            }
        }

        static void Ejecutar(string linea)
        {
            var pagina = Xamarin.Forms.Application.Current.MainPage;
            var partes = linea.Split(' ', 2);
            var argumento = partes.Length > 1 ? partes[1] : "";
            switch (partes[0])
            {
                case "tap":
                    if (!Dispositivo.Responder(argumento))
                        Pantalla.Tocar(Pantalla.Buscar(pagina, argumento) ?? throw new ArgumentException("no se ve " + argumento));
                    break;
                case "select":
                    var lista = Pantalla.Visibles(pagina).Select(v => v.elemento).OfType<ListView>().First();
                    lista.SelectedItem = lista.ItemsSource.Cast<object>().ElementAt(int.Parse(argumento) - 1);
                    break;
                case "key":
                    var tecla = Enum.Parse<Keycode>(argumento, true);
                    // Only a key-down event is broadcast, whereas a real headset or media key
                    // press delivers a down event followed by an up event.
                    var intent = new Intent(Intent.ActionMediaButton).PutExtra(Intent.ExtraKeyEvent, new KeyEvent(KeyEventActions.Down, tecla));
                    Android.App.Application.Context.SendBroadcast(intent);
                    break;
                default:
                    throw new ArgumentException("tap NOMBRE-O-TEXTO | select N | key KEYCODE | quit");
            }
        }

        // Espera a que el teléfono se calme y muestra lo que hizo y la pantalla.
        static void Imprimir()
        {
            for (var quieto = 0; quieto < 5; quieto++)
            {
                var antes = Dispositivo.Sucesos.Count;
                Thread.Sleep(100);
                if (Dispositivo.Sucesos.Count != antes)
                    quieto = 0;
            }
            lock (Dispositivo.Sucesos)
            {
                foreach (var suceso in Dispositivo.Sucesos.Skip(vistos))
                    Console.WriteLine("» " + suceso);
                vistos = Dispositivo.Sucesos.Count;
            }
            if (!Dispositivo.Cerrada)
                Console.Write(Pantalla.Texto(Xamarin.Forms.Application.Current.MainPage));
            Console.WriteLine("----");
        }
    }
}
