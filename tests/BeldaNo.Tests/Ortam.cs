using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeldaNo.Tests
{
    /// <summary>
    /// Runs each test's steps on one UI thread, answers the message boxes that a test expects,
    /// starts the server stand-in anew on the tests' own port (BeldaNo.exe.config here) and clears
    /// the local database.
    /// </summary>
    static class Ortam
    {
        public static readonly string Klasor = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly BlockingCollection<Action> kuyruk = new BlockingCollection<Action>();
        private static Process sunucu;
        private static readonly FieldInfo kutuMetni = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        static Ortam()
        {
            Thread arayuz = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                while (true) kuyruk.Take()();
            });
            arayuz.IsBackground = true;
            arayuz.SetApartmentState(ApartmentState.STA);
            arayuz.Start();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => SunucuyuDurdur();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => SunucuyuDurdur();
        }

        /// <summary>
        /// Runs eylem on the UI thread. Each message box is answered with the answer of the first
        /// expected text that it contains; the test fails on a box it did not expect, and on an
        /// expected one that did not come. Returns the texts of the boxes seen.
        /// </summary>
        public static List<string> Calistir(Action eylem, params (string metin, DialogResult cevap)[] cevaplar)
        {
            List<(string metin, DialogResult cevap)> beklenen = cevaplar.ToList();
            List<string> gorulen = new List<string>(), beklenmeyen = new List<string>();
            Exception hata = null;
            ManualResetEventSlim bitti = new ManualResetEventSlim();
            kuyruk.Add(() =>
            {
                System.Windows.Forms.Timer zamanlayici = new System.Windows.Forms.Timer { Interval = 50 };
                zamanlayici.Tick += (s, e) =>
                {
                    foreach (Form kutu in Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageBox) && f.Visible && f.DialogResult == DialogResult.None).ToList())
                    {
                        string metin = (string)kutuMetni.GetValue(kutu);
                        int i = beklenen.FindIndex(b => metin.Contains(b.metin));
                        gorulen.Add(metin);
                        if (i < 0) { beklenmeyen.Add(metin); kutu.DialogResult = DialogResult.Cancel; }
                        else { kutu.DialogResult = beklenen[i].cevap; beklenen.RemoveAt(i); }
                    }
                };
                zamanlayici.Start();
                try { eylem(); }
                catch (Exception ex) { hata = ex; }
                finally { zamanlayici.Dispose(); bitti.Set(); }
            });
            Assert.True(bitti.Wait(TimeSpan.FromMinutes(2)), "UI step did not end");
            Assert.True(beklenmeyen.Count == 0, "Unexpected message box: " + string.Join(" | ", beklenmeyen));
            if (hata != null) ExceptionDispatchInfo.Capture(hata).Throw();
            Assert.True(beklenen.Count == 0, "Message box not shown: " + string.Join(" | ", beklenen.Select(b => b.metin)) + "; seen: " + string.Join(" | ", gorulen));
            return gorulen;
        }

        public static T Alan<T>(object nesne, string ad)
        {
            return (T)nesne.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(nesne);
        }

        /// <summary>
        /// Calls the form's own event handler as its control would.
        /// </summary>
        public static void Tikla(object form, string yontem)
        {
            form.GetType().GetMethod(yontem, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Ends the server stand-in that this run started, by its id.
        /// </summary>
        public static void SunucuyuDurdur()
        {
            if (sunucu == null)
                return;
            if (!sunucu.HasExited)
                sunucu.Kill();
            sunucu.WaitForExit();
            sunucu = null;
        }

        /// <summary>
        /// A new server from its seed, an empty local database and no printed file.
        /// </summary>
        public static void Hazirla()
        {
            SunucuyuDurdur();
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            string veritabani = Path.Combine(Klasor, "sunucu-test.db");
            File.Delete(veritabani);
            int port = Convert.ToInt32(veri.ayar("internetKontrolPortu"));
            sunucu = Process.Start(new ProcessStartInfo("mono", "Sunucu.exe " + port + " \"" + veritabani + "\"") { WorkingDirectory = Klasor, UseShellExecute = false });
            for (int i = 0; !islemler.internetVarmi(); i++)
            {
                Assert.True(i < 200, "server stand-in did not start");
                Thread.Sleep(50);
            }
            foreach (string dosya in new[] { "BeldaNo.sdf", "BeldaNo.sdf-wal", "BeldaNo.sdf-shm" })
                File.Delete(Path.Combine(Klasor, dosya));
            File.Delete(Path.Combine(Klasor, "yazici.txt"));
            veriCE.connectionStringOlustur();
        }

        /// <summary>
        /// The online login of the demo user with days left, through frmGiris's own Giriş; the main
        /// menu it opens is closed again.
        /// </summary>
        public static void GirisYap()
        {
            Hazirla();
            Calistir(() =>
            {
                frmGiris giris = new frmGiris();
                giris.Show();
                giris.txtKullaniciAdi.Text = "plasiyer";
                Alan<TextBox>(giris, "txtSifre").Text = "1234";
                Tikla(giris, "btnGiris_Click");
                Kapat();
            });
        }

        /// <summary>
        /// Closes every open form, without their closing questions.
        /// </summary>
        public static void Kapat()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }

        public static string Yazilan()
        {
            string dosya = Path.Combine(Klasor, "yazici.txt");
            return File.Exists(dosya) ? File.ReadAllText(dosya) : "";
        }
    }
}
