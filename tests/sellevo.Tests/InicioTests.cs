/*
 * Runs the Phone console program as its own process against the test server, which it names
 * through SELLEVO_SERVIDOR. It types four commands and checks the printed screens and the database
 * file the app leaves behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace sellevo.Tests
{
    public class InicioTests
    {
        [Fact]
        public void ElTelefonoLanzaLaAppEnSuPantallaDeInicioYTomaLosToques()
        {
            var inicio = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Phone.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            inicio.Environment["SELLEVO_SERVIDOR"] = Telefono.Servidor.Direccion;
            using (var telefono = Process.Start(inicio))
            {
                telefono.StandardInput.Write("tap lblHamburguerMenu\ntap DJs\ntap lblHamburguerMenu4\ntap Salir\n");
                var pantalla = telefono.StandardOutput.ReadToEnd();
                // ReadToEnd returns only once the program closes its output, after Salir ends the
                // command loop. The 30-second exit wait is a guard.
                Assert.True(telefono.WaitForExit(30000));

                // Indentation is two spaces per nesting level, so six spaces mean level 3. A
                // bracketed name stands for a label whose text is a single private-use glyph.
                Assert.StartsWith("      [lblHamburguerMenu]\n      [lblPlayMenu]\n", pantalla);
                Assert.Contains("> tap DJs\n        [lblGoBack]\n        [lblHamburguerMenu4]\n", pantalla);
                // Once the app has closed, Imprimir prints the new events and the separator but no
                // screen.
                Assert.EndsWith("> tap Salir\n» la aplicación se cierra\n----\n", pantalla);
                // The phone program points HOME at its telefono folder and creates Documents in
                // it, and this test expects the app's database there.
                Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, "telefono", "Documents", "info.db3")));
            }
        }
    }
}
