using System;
using System.Linq;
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
                Ortam.Kapat();
            }, ("Kullanıcı adını girmediniz", DialogResult.OK));
        }
    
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
            Assert.Equal("3", veriCE.getdatacell("select count(*) from tblStokkart where firmaid = 1"));
            Assert.Equal("Ayşe Demir", veriCE.getdatacell("select adi + ' ' + soyadi from tblCariBilgileri where cariid = 2"));
            Assert.Equal("2", veriCE.getdatacell("select count(*) from tblStokFiyatlari where stokid = 1"));
            Assert.Equal("4", veriCE.getdatacell("select count(*) from tblBankaPosTaksit"));
            Assert.Equal("30", veriCE.getdatacell("select kalanGun from tblFirmaBilgileri where kullaniciAdi = 'plasiyer'"));
            Assert.Equal("Merkez", subeBilgileri.subeAdi);
            Assert.Equal("yazici.txt", ayarlar.Yazıcı_Portu);
            Assert.Equal("80", yazdirma.lDegisken[1].kagitBoyutu_Genislik);
        }

        [Fact]
        public void YanlisSifreSunucununMesajiniGosterirVeHicbirSeyKopyalamaz()
        {
            Ortam.Hazirla();
            Assert.DoesNotContain(typeof(frmAna2), girisYap("plasiyer", "yanlis", false, ("Kullanıcı adı veya şifre yanlış.", DialogResult.OK)));
            Assert.DoesNotContain(typeof(frmAna2), girisYap("eskidemo", "1234", false, ("Demo süreniz bitmiştir.", DialogResult.OK)));
            Assert.Equal("0", veriCE.getdatacell("select count(*) from sqlite_master"));
        }
    }
}
