/*
 * Drives frmGiris through Ortam against the test server and the local database. The cases cover an
 * empty user name, an online login that copies the firm's data, refused logins that copy nothing,
 * logins from the stored user and the start of the updater. Each dialog a case expects is given to
 * Ortam.Calistir with its answer. The forms open after the login button show whether frmAna2 was
 * reached.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BeldaNo.Tests
{
    public class GirisTestleri
    {
        [Fact]
        public void BosKullaniciAdiReddedilir()
        {
            Ortam.Hazirla();
            Ortam.Calistir(() =>
            {
                frmGiris giris = new frmGiris();
                giris.Show();
                Ortam.Tikla(giris, "btnGiris_Click");
                Ortam.Tikla(giris, "menuItem2_Click");
                frmHakkinda hakkinda = Application.OpenForms.OfType<frmHakkinda>().Single();
                Assert.Equal(firma.programAdi, hakkinda.Controls["lblProgramAdi"].Text);
                Assert.Equal("Sürüm 1.0.0", hakkinda.Controls["lblSurum"].Text);
                Ortam.Kapat();
            }, ("Kullanıcı adını girmediniz", DialogResult.OK));
        }
    
        /// <summary>
        /// Fills the login form, presses the button and returns the types of every form then open;
        /// hafizadan picks the stored-user login instead of the server.
        /// </summary>
        private static Type[] girisYap(string kullaniciAdi, string sifre, bool hafizadan, params (string, DialogResult)[] cevaplar)
        {
            Type[] acilanlar = null;
            Ortam.Calistir(() =>
            {
                frmGiris giris = new frmGiris();
                giris.Show();
                giris.txtKullaniciAdi.Text = kullaniciAdi;
                Ortam.Alan<TextBox>(giris, "txtSifre").Text = sifre;
                Ortam.Alan<RadioButton>(giris, "rdHafizadan").Checked = hafizadan;
                Ortam.Tikla(giris, "btnGiris_Click");
                // Taken before Ortam.Kapat, so the list still holds the forms the login opened.
                acilanlar = Application.OpenForms.Cast<Form>().Select(f => f.GetType()).ToArray();
                Ortam.Kapat();
            }, cevaplar);
            return acilanlar;
        }

        [Fact]
        public void CevrimiciGirisVerileriKopyalarVeAnaMenuyuAcar()
        {
            Ortam.Hazirla();
            Assert.Contains(typeof(frmAna2), girisYap("plasiyer", "1234", false));
            // These checks confirm that tables, settings and layouts were copied from the server
            // during the login.
            Assert.Equal("3", veriCE.getdatacell("select count(*) from tblStokkart where firmaid = 1"));
            Assert.Equal("Ayşe Demir", veriCE.getdatacell("select adi + ' ' + soyadi from tblCariBilgileri where cariid = 2"));
            Assert.Equal("2", veriCE.getdatacell("select count(*) from tblStokFiyatlari where stokid = 1"));
            Assert.Equal("4", veriCE.getdatacell("select count(*) from tblBankaPosTaksit"));
            Assert.Equal("30", veriCE.getdatacell("select kalanGun from tblFirmaBilgileri where kullaniciAdi = 'plasiyer'"));
            Assert.Equal("Merkez", subeBilgileri.subeAdi);
            Assert.Equal("yazici.txt", ayarlar.Yazıcı_Portu);
            Assert.Equal("80", yazdirma.lDegisken[1].kagitBoyutu_Genislik);
            // Running table creation again leaves the copied rows in place, so there are still 3
            // stock cards.
            guncelle.tablolariOlustur();
            Assert.Equal("3", veriCE.getdatacell("select count(*) from tblStokkart where firmaid = 1"));
        }

        [Fact]
        public void YanlisSifreSunucununMesajiniGosterirVeHicbirSeyKopyalamaz()
        {
            Ortam.Hazirla();
            Assert.DoesNotContain(typeof(frmAna2), girisYap("plasiyer", "yanlis", false, ("Kullanıcı adı veya şifre yanlış.", DialogResult.OK)));
            Assert.DoesNotContain(typeof(frmAna2), girisYap("eskidemo", "1234", false, ("Demo süreniz bitmiştir.", DialogResult.OK)));
            // Adding the two counts shows that neither refused login left a firm row or a stock
            // card behind.
            Assert.Equal("0", veriCE.getdatacell("select (select count(*) from tblFirmaBilgileri) + (select count(*) from tblStokkart)"));
            // With nothing stored locally, the stored-user login fails even with the right
            // password.
            Assert.DoesNotContain(typeof(frmAna2), girisYap("plasiyer", "1234", true, ("Giriş Başarısız", DialogResult.OK)));
        }
    
        [Fact]
        public void HafizadanGirisSaklananKullaniciyiAcarVeUcDurumuReddeder()
        {
            Ortam.GirisYap();
            // The stored password is not the typed text; rows are written with
            // islemler.sifreOzeti, as the inserts below do.
            Assert.Equal("0", veriCE.getdatacell("select count(*) from tblFirmaBilgileri where sifre = '1234'"));
            Assert.Contains(typeof(frmAna2), girisYap("plasiyer", "1234", true));
            Assert.DoesNotContain(typeof(frmAna2), girisYap("plasiyer", "yanlis", true, ("Giriş Başarısız", DialogResult.OK)));
            // These local rows give one user no mobile permission ('0') and one an expired demo
            // (kalanGun -3), each stored under the islemler.sifreOzeti value of its password.
            veriCE.cmd("insert into tblFirmaBilgileri(kullaniciAdi, sifre, firmaid, subeid, kullaniciid, mobilGirisizni, kalanGun, demomu) values('izinsiz', @p0, 1, 1, 3, '0', 30, '1')", islemler.sifreOzeti("izinsiz", "1234"));
            veriCE.cmd("insert into tblFirmaBilgileri(kullaniciAdi, sifre, firmaid, subeid, kullaniciid, mobilGirisizni, kalanGun, demomu) values('eskidemo', @p0, 1, 1, 2, '1', -3, '1')", islemler.sifreOzeti("eskidemo", "1234"));
            Assert.DoesNotContain(typeof(frmAna2), girisYap("izinsiz", "1234", true, ("Giriş İzniniz bulunmamaktadır.", DialogResult.OK)));
            Assert.DoesNotContain(typeof(frmAna2), girisYap("eskidemo", "1234", true, ("Demo Süreniz Bitmiş", DialogResult.OK)));
        }

        /// <summary>
        /// The updater, or the program that it starts again, from the tests' own folder.
        /// </summary>
        private static readonly string guncelleyiciVeProgram = "\"" + Ortam.Klasor.TrimEnd('/') + ".(Oto Güncelleme Mobil|BeldaNo).exe\"";

        private static bool guncelleyiciCalisiyor()
        {
            // pgrep -f matches the pattern against whole command lines and exits with 0 when any
            // process matches; each '.' in the pattern stands for any one character, such as the
            // path separator.
            Process p = Process.Start(new ProcessStartInfo("pgrep", "-f " + guncelleyiciVeProgram) { UseShellExecute = false, RedirectStandardOutput = true });
            p.WaitForExit();
            return p.ExitCode == 0;
        }

        private static void guncellemeKontrolu()
        {
            Ortam.Calistir(() =>
            {
                frmGiris giris = new frmGiris();
                giris.Show();
                // Joining the form's kanal thread waits until its update check has finished before
                // the form closes.
                Ortam.Alan<Thread>(giris, "kanal").Join();
                Ortam.Kapat();
            });
        }

        [Fact]
        public void GuncelleyiciYalnizcaKaydedilmemisGuncellemedeBaslar()
        {
            Ortam.GirisYap();
            veri.cmd("insert into tblGuncelleme(guncellemeNo, ortam) values('G1', 'Mobil')");
            veriCE.cmd("insert into tblGuncellemekontrol(guncellemeNo) values('G1')");
            guncellemeKontrolu();
            // G1 is already recorded locally, so no updater process may be running.
            Assert.False(guncelleyiciCalisiyor());

            veriCE.cmd("delete from tblGuncellemekontrol");
            guncellemeKontrolu();
            // Once the record is gone, the check starts the updater, which records G1 in the local
            // table; the loop polls up to 300 times at 100 ms, about 30 seconds.
            for (int i = 0; veriCE.getdatacell("select count(*) from tblGuncellemekontrol where guncellemeNo = 'G1'") != "1"; i++)
            {
                Assert.True(i < 300, "the updater recorded nothing");
                Thread.Sleep(100);
            }
            // Kills the updater or the program it restarted, so neither outlives the test.
            Process.Start("pkill", "-f " + guncelleyiciVeProgram).WaitForExit();
            // The check ends the program with Application.Exit, whose quit message waits in the
            // UI thread's queue.
            Ortam.Calistir(() => Application.DoEvents());
        }
    }
}
