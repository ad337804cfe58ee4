/*
 * Keeps a local SQLite copy of project data pulled from a server: radio link, line-up entries,
 * DJs, about-us text, social links and share info. The single-row tables (link, about-us, social,
 * share) are replaced whole whenever an incoming version key differs from the stored one. Line-up
 * and DJ rows are merged one by one by comparing fields and an image Uid. Images are fetched
 * asynchronously with WebClient and written from the download callback, so a new line-up or DJ row
 * appears only after its download finishes. Reads and writes after construction go through one
 * static lock.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using sellevo.Clases;
using System.Net;
using PCLStorage;

namespace sellevo
{
    public class SqlHelper
    {
        /// <summary>
        /// The connection belongs to each instance, while locker below is static and so shared by
        /// every instance.
        /// </summary>
        private SQLiteConnection database;
        /// <summary>
        /// C# lock is re-entrant on the same thread, which is why InsertarLineUp can call
        /// GetLineUpExists and GetLineUp while already holding it.
        /// </summary>
        static object locker = new object();

        /// <summary>
        /// Opens the database file and ensures the six tables exist; sqlite-net CreateTable creates
        /// a missing table and leaves an existing one with its rows, so constructing another helper
        /// keeps stored data.
        /// </summary>
        public SqlHelper()
        {
            database = GetConnection();
            database.CreateTable<LinkEmisora>();
            database.CreateTable<LineUp>();
            database.CreateTable<DJ>();
            database.CreateTable<AboutUs>();
            database.CreateTable<Redes>();
            database.CreateTable<ShareInfo>();
        }

        /// <summary>
        /// Builds the path MyDocuments/info.db3 and opens a new connection to it; each call returns
        /// a separate connection to the same file.
        /// </summary>
        public SQLiteConnection GetConnection()
        {
            var sqliteFilename = "info.db3";
            string documentspath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            string libraryPath = PortablePath.Combine(documentspath, sqliteFilename);
            return new SQLiteConnection(libraryPath);
        }

        /// <summary>
        /// True when the link table holds any row at all; useful before GetUrlRadio, which fails on
        /// an empty table.
        /// </summary>
        public bool GetLinkExists()
        {
            bool result = false;
            lock (locker)
            {
                var check = database.Table<LinkEmisora>().FirstOrDefault();
                if (check != null)
                {
                    result = true; 
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps at most one radio link row. If the incoming url_radio is already stored, nothing
        /// is written and the project id is parsed from its string; int.Parse throws
        /// FormatException for a non-numeric id and ArgumentNullException for null. Otherwise the
        /// table is dropped and recreated so the old link disappears, and the result is Insert's
        /// count of rows added (1), not a project id.
        /// </summary>
        public int InsertarLinkEmisora(LinkEmisora item)
        {
            lock (locker)
            {
                if (GetRadioLinkExists(item.url_radio))
                {
                    return int.Parse(item.id_proyecto);
                }
                else
                {
                    database.DropTable<LinkEmisora>();
                    database.CreateTable<LinkEmisora>();
                    return database.Insert(item);
                }
            }
        }

        /// <summary>
        /// Exact string match on url_radio; true if any row has it.
        /// </summary>
        public bool GetRadioLinkExists(string url_radio)
        {
            bool result = false;
            lock (locker)
            {
                var check = database.Table<LinkEmisora>().FirstOrDefault(x => x.url_radio == url_radio);
                if (check != null)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// With no row whose id_proyecto is set, FirstOrDefault gives null and reading url_radio
        /// throws NullReferenceException, so callers check GetLinkExists first.
        /// </summary>
        public string GetUrlRadio()
        {
            lock (locker)
            {
                return database.Table<LinkEmisora>().FirstOrDefault(x => x.id_proyecto != null).url_radio;
            }
        }

        /// <summary>
        /// Merges one line-up entry from the server. For a known id_LineUp, text fields are
        /// rewritten when any compared field differs, the image is refetched when img_Uid differs,
        /// and item.id_proyecto is returned. For a new id, 0 is returned at once and the row is
        /// written later by DownloadImage's callback, so it is not yet readable when this returns.
        /// </summary>
        public int InsertarLineUp(LineUpCloud item)
        {
            lock (locker)
            {
                if (GetLineUpExists(item.id_LineUp))
                {
                    // Because GetLineUpUpdate also compares img_Uid, an image-only change rewrites
                    // the unchanged text too before the image check below starts a download.
                    if (GetLineUpUpdate(item))
                    {
                        // Only these six fields are copied; id_proyecto, status and img keep their
                        // stored values.
                        var lineUp = GetLineUp(item.id_LineUp);
                        lineUp.day = item.day;
                        lineUp.show = item.show;
                        lineUp.person = item.person;
                        lineUp.details = item.details;
                        lineUp.time = item.time;
                        lineUp.line_no = item.line_no;
                        database.Update(lineUp);
                    }
                    if (GetLineUpUpdateImage(item))
                    {
                        // The stored img_Uid changes only once the download succeeds, so after a
                        // failure the old Uid stays and the next sync sees the mismatch and tries
                        // again.
                        UpdateImageLineUp(item.url_img, item);
                    }
                    return item.id_proyecto;
                }
                else
                {
                    // If the same new id arrives again before this download completes, a second
                    // download starts and both callbacks run InsertOrReplace; the later one wins.
                    DownloadImage(item.url_img, item);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Replaces only img and img_Uid of an existing row when the download finishes; the
        /// callback takes the lock itself because the caller's lock has been released by then.
        /// </summary>
        public void UpdateImageLineUp(string URL, LineUpCloud item)
        {
            var webClient = new WebClient();
            webClient.DownloadDataCompleted += (s, e) =>
            {
                //sin la imagen nueva se queda la guardada
                if (e.Error != null)
                {
                    return;
                }
                var bytes = e.Result;
                lock (locker)
                {
                    // Re-read at completion time so the update applies to the row's current
                    // contents, not to a copy taken when the download began.
                    var lineUp = GetLineUp(item.id_LineUp);
                    lineUp.img = bytes;
                    lineUp.img_Uid = item.img_Uid;
                    database.Update(lineUp);
                }
            };
            // new Uri throws UriFormatException here, synchronously and before any download, for a
            // malformed URL; from InsertarLineUp it propagates to the caller.
            var url = new Uri(URL);
            webClient.DownloadDataAsync(url);
        }

        /// <summary>
        /// False only when a row with this id already carries the same img_Uid; a missing row, or a
        /// different or null stored Uid, gives true. Example: a row saved after a failed download
        /// has img_Uid null, so an incoming Uid "x" gives true and the image is fetched again.
        /// </summary>
        public bool GetLineUpUpdateImage(LineUpCloud item)
        {
            bool result = true;
            lock (locker)
            {
                var check = database.Table<LineUp>().FirstOrDefault(
                    x => x.id_LineUp == item.id_LineUp
                 && x.img_Uid == item.img_Uid);
                    if (check != null)
                    {
                    result = false;
                    }
            }
            return result;
        }

        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        public LineUp GetLineUp(int id_lineup)
        {
            lock (locker)
            {
                return database.Table<LineUp>().FirstOrDefault(x => x.id_LineUp == id_lineup);
            }
        }

        /// <summary>
        /// True when no row with this id exists or the stored row differs from item in any of the
        /// seven compared fields; status and id_proyecto are not compared.
        /// </summary>
        public bool GetLineUpUpdate(LineUpCloud item)
        {
            bool result = true;
            lock (locker)
            {
                var check = database.Table<LineUp>().FirstOrDefault(
                    x => x.id_LineUp == item.id_LineUp
                 && x.day == item.day
                 && x.show == item.show
                 && x.person == item.person
                 && x.details == item.details
                 && x.time == item.time
                 && x.line_no == item.line_no
                 && x.img_Uid == item.img_Uid);
                if (check != null)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Primary-key presence test that picks between the update path and the deferred insert in
        /// InsertarLineUp.
        /// </summary>
        public bool GetLineUpExists(int id_lineup)
        {
            bool result = false;
            lock (locker)
            {
                var check = database.Table<LineUp>().FirstOrDefault(x=>x.id_LineUp == id_lineup);
                if (check != null)
                {
                    result = true; 
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes by primary key id_LineUp and returns the number of rows removed, 0 when the id
        /// is absent.
        /// </summary>
        public int DeleteLineUp(int id)
        {
            lock (locker)
            {
                return database.Delete<LineUp>(id);
            }
        }

        /// <summary>
        /// The day column is text while the argument is an integer; SQLite applies the column's
        /// text affinity to the bound number before comparing, so a stored day "2" matches 2.
        /// </summary>
        public List<LineUp> GetAllLineUp(int _id_dia)
        {
            lock (locker)
            {
                return database.Query<LineUp>("SELECT * FROM LineUp WHERE day = ? order by line_no asc", _id_dia).ToList();
            }
        }

        /// <summary>
        /// Creates the LineUp row from item only when the image download completes.
        /// </summary>
        public void DownloadImage(string URL, LineUpCloud item)
        {
                var webClient = new WebClient();
                webClient.DownloadDataCompleted += (s, e) =>
                {
                    //sin la imagen se guarda el LineUp, y la imagen se pide de nuevo en la siguiente carga
                    var bytes = e.Error == null ? e.Result : null;
                    // On download failure the row is still saved with img and img_Uid null; that
                    // null Uid makes GetLineUpUpdateImage return true on the next sync, which
                    // starts UpdateImageLineUp for another attempt.
                    var lineUp = new LineUp();
                    lineUp.id_LineUp = item.id_LineUp;
                    lineUp.id_proyecto = item.id_proyecto;
                    lineUp.day = item.day;
                    lineUp.show = item.show;
                    lineUp.person = item.person;
                    lineUp.details = item.details;
                    lineUp.time = item.time;
                    lineUp.line_no = item.line_no;
                    lineUp.img = bytes;
                    // status and id_proyecto are set only here, on first insert; the update path
                    // in InsertarLineUp never changes them.
                    lineUp.status = item.status;
                    lineUp.img_Uid = bytes == null ? null : item.img_Uid;
                    lock (locker)
                    {
                        // InsertOrReplace keys on id_LineUp, so a row already present under that
                        // id is overwritten wholesale.
                        database.InsertOrReplace(lineUp);
                    }
                };
                var url = new Uri(URL);
                webClient.DownloadDataAsync(url);
        }

        /// <summary>
        /// Deletes by primary key id_DJ and returns the number of rows removed.
        /// </summary>
        public int DeleteDJ(int id)
        {
            lock (locker)
            {
                return database.Delete<DJ>(id);
            }
        }

        /// <summary>
        /// Same merge scheme as InsertarLineUp: known ids get field and image updates and return
        /// item.id_proyecto; new ids return 0 immediately and are inserted by DownloadImageDJ's
        /// callback after the image download.
        /// </summary>
        public int InsertarDJ(DJCloud item)
        {
            lock (locker)
            {
                if (GetDJExists(item.id_DJ))
                {
                    // GetDJUpdate does not compare img_Uid, so unlike line-up entries an
                    // image-only change leaves the text untouched.
                    if (GetDJUpdate(item))
                    {
                        // Copies the five text fields only; status, id_proyecto and img stay as
                        // stored.
                        var dj = GetDJ(item.id_DJ);
                        dj.name_dj = item.name_dj;    
                        dj.details = item.details;
                        dj.url_fb = item.url_fb;
                        dj.url_twitter = item.url_twitter;
                        dj.url_ig = item.url_ig;
                        database.Update(dj);
                    }
                    if (GetDJUpdateImage(item))
                    {
                        // The try covers only the synchronous part of UpdateImageDJ, such as a
                        // malformed URL in new Uri; download failures arrive later through e.Error
                        // in the callback.
                        try
                        {
                            UpdateImageDJ(item.url_img, item);
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    return item.id_proyecto;
                }
                else
                {
                    // Outside any try, so a malformed url_img for a new DJ throws
                    // UriFormatException out of InsertarDJ.
                    DownloadImageDJ(item.url_img, item);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Primary-key presence test that selects the update path or the deferred insert.
        /// </summary>
        public bool GetDJExists(int id_DJ)
        {
            bool result = false;
            lock (locker)
            {
                var check = database.Table<DJ>().FirstOrDefault(x => x.id_DJ == id_DJ);
                if (check != null)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// True when no row with this id exists or any of the name, details or three social URLs
        /// differ.
        /// </summary>
        public bool GetDJUpdate(DJCloud item)
        {
            bool result = true;
            lock (locker)
            {
                var check = database.Table<DJ>().FirstOrDefault(
                    x => x.id_DJ == item.id_DJ
                 && x.name_dj == item.name_dj
                 && x.details == item.details
                 && x.url_fb == item.url_fb
                 && x.url_twitter == item.url_twitter
                 && x.url_ig == item.url_ig);
                if (check != null)
                {
                    result = false;
                }
            }
            return result;
        }

        public DJ GetDJ(int id_DJ)
        {
            lock (locker)
            {
                return database.Table<DJ>().FirstOrDefault(x => x.id_DJ == id_DJ);
            }
        }

        /// <summary>
        /// False only when the stored row for this id has the same img_Uid; a null stored Uid left
        /// by a failed first download gives true, so the image is requested again.
        /// </summary>
        public bool GetDJUpdateImage(DJCloud item)
        {
            bool result = true;
            lock (locker)
            {
                var check = database.Table<DJ>().FirstOrDefault(
                    x => x.id_DJ == item.id_DJ
                 && x.img_Uid == item.img_Uid);
                if (check != null)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds and stores the DJ row from item when the image download completes.
        /// </summary>
        public void DownloadImageDJ(string URL, DJCloud item)
        {
            var webClient = new WebClient();
            webClient.DownloadDataCompleted += (s, e) =>
            {
                //sin la imagen se guarda el DJ, y la imagen se pide de nuevo en la siguiente carga
                var bytes = e.Error == null ? e.Result : null;
                // A failed download still saves the DJ with null img and null img_Uid, so
                // GetDJUpdateImage reports a mismatch on the next sync.
                var dj = new DJ();
                dj.id_DJ = item.id_DJ;
                dj.id_proyecto = item.id_proyecto;
                dj.name_dj = item.name_dj;
                dj.details = item.details;
                dj.url_fb = item.url_fb;
                dj.url_twitter = item.url_twitter;
                dj.url_ig = item.url_ig;
                dj.img = bytes;
                dj.status = item.status;
                dj.img_Uid = bytes == null ? null : item.img_Uid;
                lock (locker)
                {
                    // Replaces any row stored under the same id_DJ in the meantime.
                    database.InsertOrReplace(dj);
                }
            };
            var url = new Uri(URL);
            webClient.DownloadDataAsync(url);
        }

        /// <summary>
        /// On success swaps in the new image and its Uid; on error the stored image and old Uid
        /// stay, so the next sync retries.
        /// </summary>
        public void UpdateImageDJ(string URL, DJCloud item)
        {
            var webClient = new WebClient();
            webClient.DownloadDataCompleted += (s, e) =>
            {
                //sin la imagen nueva se queda la guardada
                if (e.Error != null)
                {
                    return;
                }
                var bytes = e.Result;
                lock (locker)
                {
                    // Looked up again inside the lock at completion time so the latest stored
                    // fields are kept.
                    var dj = GetDJ(item.id_DJ);
                    dj.img = bytes;
                    dj.img_Uid = item.img_Uid;
                    database.Update(dj);
                }
            };
            var url = new Uri(URL);
            webClient.DownloadDataAsync(url);
        }

        /// <summary>
        /// Every DJ row in table order, with no filter on status or project.
        /// </summary>
        public List<DJ> GetAllDJs()
        {
            lock (locker)
            {
                return database.Table<DJ>().ToList();
            }
        }

        /// <summary>
        /// Keeps a single about-us row versioned by Uid. A matching Uid means the stored text is
        /// current and item.id_proyecto is returned; a new Uid drops and recreates the table,
        /// inserts item and returns the inserted row count.
        /// </summary>
        public int InsertarAboutUs(AboutUs item)
        {
            lock (locker)
            {
                if (GetAboutUsExists(item.Uid))
                {
                    return item.id_proyecto;
                }
                else
                {
                    database.DropTable<AboutUs>();
                    database.CreateTable<AboutUs>();
                    return database.Insert(item);
                }
            }
        }

        /// <summary>
        /// True when any stored row has exactly this Uid.
        /// </summary>
        public bool GetAboutUsExists(string Uid)
        {
            bool result = false;
            lock (locker)
            {
                var check = database.Table<AboutUs>().FirstOrDefault(x => x.Uid == Uid);
                if (check != null)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the stored version Uid, or an empty string when the table is empty:
        /// FirstOrDefault then yields null and the NullReferenceException from reading Uid is
        /// swallowed by the catch.
        /// </summary>
        public string GetAboutUs()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<AboutUs>().FirstOrDefault(x => x.Uid != null).Uid;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null)
            {
                return result;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns about_us from the row with a set Uid; an empty table and a null about_us both
        /// give an empty string.
        /// </summary>
        public string GetAboutUsText()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<AboutUs>().FirstOrDefault(x => x.Uid != null).about_us;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null)
            {
                return result;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the social-links version Uid, with the same empty-table handling as GetAboutUs.
        /// </summary>
        public string GetRedes()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<Redes>().FirstOrDefault(x => x.Uid != null).Uid;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null)
            {
                return result;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same Uid-versioned single-row replace as InsertarAboutUs: a new Uid drops all stored
        /// links and ids before inserting item.
        /// </summary>
        public int InsertarRedes(Redes item)
        {
            lock (locker)
            {
                if (GetRedesExists(item.Uid))
                {
                    return item.id_proyecto;
                }
                else
                {
                    database.DropTable<Redes>();
                    database.CreateTable<Redes>();
                    return database.Insert(item);
                }
            }
        }

        public bool GetRedesExists(string Uid)
        {
            bool result = false;
            lock (locker)
            {
                var check = database.Table<Redes>().FirstOrDefault(x => x.Uid == Uid);
                if (check != null)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// The filter excludes only null, so a row with an empty or whitespace fb_url is still
        /// picked and then rejected by the Trim check; that case, and an empty table, return the
        /// site's root URL.
        /// </summary>
        public string GetLinkFacebook()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<Redes>().FirstOrDefault(x => x.fb_url != null).fb_url;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null && result.Trim() != "")
            {
                return result;
            }
            else
            {
                return "https://facebook.com/";
            }
        }

        /// <summary>
        /// Same lookup and fallback rule as GetLinkFacebook, applied to ig_url.
        /// </summary>
        public string GetLinkInstagram()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<Redes>().FirstOrDefault(x => x.ig_url != null).ig_url;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null && result.Trim() != "")
            {
                return result;
            }
            else
            {
                return "https://www.instagram.com/";
            }
        }

        /// <summary>
        /// Same lookup and fallback rule as GetLinkFacebook, applied to tw_url.
        /// </summary>
        public string GetLinkTwitter()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<Redes>().FirstOrDefault(x => x.tw_url != null).tw_url;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null && result.Trim() != "")
            {
                return result;
            }
            else
            {
                return "https://twitter.com/";
            }
        }

        /// <summary>
        /// Same rule for ws_url, returning the fixed literal below when the value is missing or
        /// blank.
        /// </summary>
        public string GetWSNumber()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<Redes>().FirstOrDefault(x => x.ws_url != null).ws_url;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null && result.Trim() != "")
            {
                return result;
            }
            else
            {
                return "+15555550100";
            }
        }

        /// <summary>
        /// Same rule for fb_id, returning the fixed literal below when unset.
        /// </summary>
        public string GetFBId()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<Redes>().FirstOrDefault(x => x.fb_id != null).fb_id;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null && result.Trim() != "")
            {
                return result;
            }
            else
            {
                return "FACEBOOK_PAGE_ID";
            }
        }

        /// <summary>
        /// Same rule for tw_id, returning the fixed numeric string below when unset.
        /// </summary>
        public string GetTWId()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<Redes>().FirstOrDefault(x => x.tw_id != null).tw_id;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null && result.Trim() != "")
            {
                return result;
            }
            else
            {
                return "783214";
            }
        }

        /// <summary>
        /// Returns the share-info version key, which is img_Uid rather than a separate Uid field;
        /// an empty table gives an empty string.
        /// </summary>
        public string GetShareInfo()
        {
            string result = "";
            lock (locker)
            {
                try
                {
                    result = database.Table<ShareInfo>().FirstOrDefault(x => x.img_Uid != null).img_Uid;
                }
                catch (Exception ex)
                {
                }
            }
            if (result != null)
            {
                return result;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Single-row replace keyed on img_Uid: an unchanged img_Uid returns item.id_proyecto;
        /// otherwise the table is dropped, recreated and item inserted, returning the row count.
        /// </summary>
        public int InsertarShareInfo(ShareInfo item)
        {
            lock (locker)
            {
                if (GetShareInfoExists(item.img_Uid))
                {
                    return item.id_proyecto;
                }
                else
                {
                    database.DropTable<ShareInfo>();
                    database.CreateTable<ShareInfo>();
                    return database.Insert(item);
                }
            }
        }

        /// <summary>
        /// True when a stored row has exactly this img_Uid.
        /// </summary>
        public bool GetShareInfoExists(string Uid)
        {
            bool result = false;
            lock (locker)
            {
                var check = database.Table<ShareInfo>().FirstOrDefault(x => x.img_Uid == Uid);
                if (check != null)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the getters above there is no catch: with no row whose img_Uid is set,
        /// FirstOrDefault returns null and reading header throws NullReferenceException to the
        /// caller; a null header is returned as null.
        /// </summary>
        public string GetShareInfoTitle()
        {
            string result = "";
            lock (locker)
            {
                result = database.Table<ShareInfo>().FirstOrDefault(x => x.img_Uid != null).header;
            }
            return result;
        }

        /// <summary>
        /// Same lookup and empty-table behavior as GetShareInfoTitle, returning content.
        /// </summary>
        public string GetShareInfoContent()
        {
            string result = "";
            lock (locker)
            {
                result = database.Table<ShareInfo>().FirstOrDefault(x => x.img_Uid != null).content;
            }
            return result;
        }

        /// <summary>
        /// Same lookup and empty-table behavior as GetShareInfoTitle, returning link_android.
        /// </summary>
        public string GetShareInfoALink()
        {
            string result = "";
            lock (locker)
            {
                result = database.Table<ShareInfo>().FirstOrDefault(x => x.img_Uid != null).link_android;
            }
            return result;
        }
    }
}
