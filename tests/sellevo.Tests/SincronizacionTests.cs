/*
 * Checks how App.Database merges data from the station server into the local SQLite tables. A
 * launch with the network on pulls the line-up, DJs, links and texts from the test server, while a
 * launch without network leaves the stored rows alone. For LineUp and DJ items, a repeated insert
 * keeps the row, changed fields are updated, and the image is downloaded again only when img_Uid
 * changes or no image is stored yet. A failed download keeps the row and any image already stored.
 * Image downloads run in the background, so the tests poll with Esperar or sleep before they
 * assert.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android;
using sellevo.Clases;
using sellevo.Stubs;
using Xunit;
using static sellevo.Tests.Telefono;

namespace sellevo.Tests
{
    public class SincronizacionTests
    {
        /// <summary>
        /// Reads the expected image bytes from the same data folder the test server serves, so
        /// images are compared byte for byte.
        /// </summary>
        static byte[] Imagen(string nombre) => File.ReadAllBytes(Path.Combine(ServidorEmisora.Datos, "Imagenes", nombre));

        [Fact]
        public void AlIniciarConRedLosDatosDeLaEmisoraLleganALaBaseYSinRedSeQuedanLosGuardados()
        {
            Limpiar();
            using (var db = Base())
            {
                // A local row for day 6 that the server does not send. After the sync, day 6 holds
                // only the server's show, so this row does not survive.
                db.Insert(new LineUp { id_LineUp = 4, day = "6", show = "Programa Retirado" });
            }

            Lanzar(true);
            // Waits for every part of the sync at once, because DJs, shows, images and share info
            // arrive on their own schedules.
            Esperar(() => App.Database.GetAllDJs().Count(d => d.img != null) == 2
                && App.Database.GetAllLineUp(2).Count(l => l.img != null) == 2
                && App.Database.GetAllLineUp(6).Count == 1 && App.Database.GetShareInfo() == "share-1");
            Assert.Equal(new[] { "Madrugada", "Café con Música" }, App.Database.GetAllLineUp(2).Select(l => l.show));
            Assert.Equal("Viernes de Fiesta", App.Database.GetAllLineUp(6).Single().show);
            Assert.Equal(Imagen("show2.png"), App.Database.GetLineUp(2).img);
            Assert.Equal(Imagen("dj1.png"), App.Database.GetDJ(1).img);
            Assert.Equal("http://127.0.0.1:8085/stream.wav", App.Database.GetUrlRadio());
            Assert.StartsWith("Sellevo Radio:", App.Database.GetAboutUsText());
            Assert.Equal("+15555550123", App.Database.GetWSNumber());
            Assert.Equal("Sellevo Radio", App.Database.GetShareInfoTitle());

            // Limpiar empties only LineUp and DJs. After an offline launch the DJs stay empty,
            // while the about-us text saved by the earlier launch remains.
            Limpiar();
            Lanzar(false);
            // An offline launch has nothing to wait for, so a fixed pause gives any startup work
            // time to finish.
            Thread.Sleep(500);
            Assert.Empty(App.Database.GetAllDJs());
            Assert.StartsWith("Sellevo Radio:", App.Database.GetAboutUsText());
        }

        [Fact]
        public void UnShowIgualSeDejaUnoCambiadoSeActualizaYUnaImagenNuevaSeDescargaDeNuevo()
        {
            Limpiar();
            var item = new LineUpCloud { id_LineUp = 7, day = "3", line_no = 1, show = "Uno", time = "10:00", url_img = "show1.png", status = "1", img_Uid = "u1" };
            App.Database.InsertarLineUp(item);
            // The null-conditional covers the time before the row exists, and the loop waits for
            // the background download.
            Esperar(() => App.Database.GetLineUp(7)?.img != null);
            using (var db = Base())
            {
                // Replaces the image with a one-byte marker, so any later download would be
                // visible as a change.
                db.Execute("UPDATE LineUp SET img = ? WHERE id_LineUp = 7", new byte[] { 1 });
            }

            // The unchanged item is inserted first, then again with a new show name while img_Uid
            // stays the same.
            App.Database.InsertarLineUp(item);
            item.show = "Dos";
            App.Database.InsertarLineUp(item);
            Thread.Sleep(300);
            Assert.Equal("Dos", App.Database.GetLineUp(7).show);
            // The marker survives, so a changed name with the same img_Uid updates the row without
            // downloading the image.
            Assert.Equal(new byte[] { 1 }, App.Database.GetLineUp(7).img);

            item.img_Uid = "u2";
            item.url_img = "show2.png";
            App.Database.InsertarLineUp(item);
            // A length above 1 means the marker was overwritten by the new download.
            Esperar(() => App.Database.GetLineUp(7).img.Length > 1);
            Assert.Equal(Imagen("show2.png"), App.Database.GetLineUp(7).img);
            Assert.Equal("u2", App.Database.GetLineUp(7).img_Uid);

            // Repeats the img_Uid check for DJs, with the name and the image changing in one
            // insert.
            var dj = new DJCloud { id_DJ = 8, name_dj = "Uno", url_img = "dj1.png", status = "1", img_Uid = "d1" };
            App.Database.InsertarDJ(dj);
            Esperar(() => App.Database.GetDJ(8)?.img != null);
            dj.name_dj = "Dos";
            dj.img_Uid = "d2";
            dj.url_img = "dj2.png";
            App.Database.InsertarDJ(dj);
            Esperar(() => App.Database.GetDJ(8).img_Uid == "d2");
            Assert.Equal("Dos", App.Database.GetDJ(8).name_dj);
            Assert.Equal(Imagen("dj2.png"), App.Database.GetDJ(8).img);
        }

        [Fact]
        public void SinSuImagenElShowYElDJSeGuardanYLaImagenLlegaEnLaSiguienteCarga()
        {
            Limpiar();
            // The file named in url_img is not on the server, so the download fails.
            var item = new LineUpCloud { id_LineUp = 9, day = "4", line_no = 1, show = "Uno", url_img = "no-existe.png", status = "1", img_Uid = "u1" };
            var dj = new DJCloud { id_DJ = 9, name_dj = "Uno", url_img = "no-existe.png", status = "1", img_Uid = "d1" };
            App.Database.InsertarLineUp(item);
            App.Database.InsertarDJ(dj);
            // Inserting the DJ twice must still leave exactly one DJ row.
            App.Database.InsertarDJ(dj);
            Esperar(() => App.Database.GetLineUp(9) != null && App.Database.GetDJ(9) != null);
            // Gives the failed downloads time to finish before checking that the rows were saved
            // without images.
            Thread.Sleep(300);
            Assert.Null(App.Database.GetLineUp(9).img);
            Assert.Single(App.Database.GetAllDJs());

            item.url_img = "show1.png";
            dj.url_img = "dj1.png";
            // img_Uid is unchanged, but no image is stored yet, so this load downloads it.
            App.Database.InsertarLineUp(item);
            App.Database.InsertarDJ(dj);
            Esperar(() => App.Database.GetLineUp(9).img != null && App.Database.GetDJ(9).img != null);
            Assert.Equal(Imagen("show1.png"), App.Database.GetLineUp(9).img);
            Assert.Equal(Imagen("dj1.png"), App.Database.GetDJ(9).img);

            item.img_Uid = "u2";
            dj.img_Uid = "d2";
            // A new img_Uid whose download fails must keep the image already stored.
            item.url_img = dj.url_img = "no-existe.png";
            App.Database.InsertarLineUp(item);
            App.Database.InsertarDJ(dj);
            Thread.Sleep(300);
            Assert.Equal(Imagen("show1.png"), App.Database.GetLineUp(9).img);
            Assert.Equal(Imagen("dj1.png"), App.Database.GetDJ(9).img);
        }

        [Fact]
        public void LasTablasDeUnSoloRegistroGuardanElQueTienenOLoReemplazan()
        {
            // The same uid keeps the first record. Adding the suffix "2" makes a different uid,
            // which replaces it.
            var uid = Guid.NewGuid().ToString();
            App.Database.InsertarLinkEmisora(new LinkEmisora { id_proyecto = "1", url_radio = "http://127.0.0.1/a" });
            // A second insert of the identical link returns 1.
            Assert.Equal(1, App.Database.InsertarLinkEmisora(new LinkEmisora { id_proyecto = "1", url_radio = "http://127.0.0.1/a" }));
            // A link with a different URL replaces the stored one.
            App.Database.InsertarLinkEmisora(new LinkEmisora { id_proyecto = "1", url_radio = "http://127.0.0.1/b" });
            Assert.Equal("http://127.0.0.1/b", App.Database.GetUrlRadio());

            App.Database.InsertarAboutUs(new AboutUs { about_us = "uno", Uid = uid });
            App.Database.InsertarAboutUs(new AboutUs { about_us = "otro texto", Uid = uid });
            Assert.Equal("uno", App.Database.GetAboutUsText());
            App.Database.InsertarAboutUs(new AboutUs { about_us = "dos", Uid = uid + "2" });
            Assert.Equal("dos", App.Database.GetAboutUsText());

            App.Database.InsertarRedes(new Redes { tw_url = "https://twitter.com/uno", Uid = uid });
            App.Database.InsertarRedes(new Redes { tw_url = "https://twitter.com/otro", Uid = uid });
            Assert.Equal("https://twitter.com/uno", App.Database.GetLinkTwitter());
            App.Database.InsertarRedes(new Redes { tw_url = "https://twitter.com/dos", Uid = uid + "2" });
            Assert.Equal("https://twitter.com/dos", App.Database.GetLinkTwitter());

            App.Database.InsertarShareInfo(new ShareInfo { header = "uno", img_Uid = uid });
            App.Database.InsertarShareInfo(new ShareInfo { header = "otro", img_Uid = uid });
            Assert.Equal("uno", App.Database.GetShareInfoTitle());
            App.Database.InsertarShareInfo(new ShareInfo { header = "dos", img_Uid = uid + "2" });
            Assert.Equal("dos", App.Database.GetShareInfoTitle());
        }
    }
}
