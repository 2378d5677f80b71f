/*
 * Drives the collection and payment, POS instalment, account statement, sales receipt and invoice
 * screens, then checks the saved database rows and the text printed to yazici.txt. Each test
 * starts with Ortam.GirisYap, which restarts the server, empties the local database and logs in,
 * so every test sees the same seed balances, prices and stock. Form steps run inside
 * Ortam.Calistir on its UI thread. Every message box a step raises must appear in the answer list
 * after the lambda, where it is matched by text. Database and print checks run only after Calistir
 * returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BeldaNo.Tests
{
    public class OdemeVeYazdirmaTestleri
    {
        /// <summary>
        /// Reads the printed output as lines. Carriage returns are removed before splitting on line
        /// feeds, so text that ends with a newline leaves an empty last element.
        /// </summary>
        private static string[] satirlar() { return Ortam.Yazilan().Replace("\r", "").Split('\n'); }

        [Fact]
        public void TahsilatVeOdemeBakiyeyiVeDurumunuDegistirirSifirReddedilir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmTahsilatOdeme f = new frmTahsilatOdeme();
                f.Show();
                TicaretTestleri.cariSec(f, "Ayşe Demir");
                // An empty amount, zero and a lone dot are each refused with 'Tutar Girmediniz',
                // which is why that answer is listed three times. None of them may write a row, as
                // the final count of two confirms.
                foreach (string bos in new[] { "", "0,00", "." })
                {
                    Ortam.Alan<TextBox>(f, "txtTutar").Text = bos;
                    Ortam.Tikla(f, "btnKaydet_Click");
                }
                Ortam.Alan<TextBox>(f, "txtTutar").Text = "200";
                Ortam.Tikla(f, "btnKaydet_Click");
                // The receipt test prints Ayşe Demir's old balance as 150 Borçlu, so collecting
                // 200 leaves her 50 Alacaklı.
                Assert.Equal("Alacaklı", veriCE.getdatacell("select bakiyeDurumu from tblCariBilgileri where cariid = 2"));
                // With the type switched to Ödeme, the next save moves the balance the other way.
                Ortam.Alan<ComboBox>(f, "cmbislemTuru").Text = "Ödeme";
                Ortam.Alan<TextBox>(f, "txtTutar").Text = "100";
                Ortam.Tikla(f, "btnKaydet_Click");
                Ortam.Kapat();
            }, ("Tutar Girmediniz", DialogResult.OK), ("Tutar Girmediniz", DialogResult.OK), ("Tutar Girmediniz", DialogResult.OK), ("İşlem Başarılı", DialogResult.OK), ("İşlem Başarılı", DialogResult.OK));
            // Only the two accepted saves wrote account rows. The 100 payment takes 50 Alacaklı to
            // 50 Borçlu, which is stored as -50.0.
            Assert.Equal("2", veriCE.getdatacell("select count(*) from tblAcikHesap"));
            Assert.Equal("-50.0|Borçlu", veriCE.getdatacell("select bakiye || '|' || bakiyeDurumu from tblCariBilgileri where cariid = 2"));
        }

        [Fact]
        public void TahsilatFisiYeniBakiyeyleYazdirilir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmTahsilatOdeme f = new frmTahsilatOdeme();
                f.Show();
                TicaretTestleri.cariSec(f, "Ayşe Demir");
                Ortam.Alan<TextBox>(f, "txtTutar").Text = "100";
                // Saving and printing writes the receipt to yazici.txt. The printed text is
                // compared in ASCII spellings such as Fisi, Tutari and Borclu.
                Ortam.Tikla(f, "btnKaydetveYazdir_Click");
                Ortam.Kapat();
            }, ("İşlem Başarılı", DialogResult.OK));
            string fis = Ortam.Yazilan();
            Assert.Contains("Tahsilat Fisi", fis);
            Assert.Contains("Islem Tutari: 100.00 TL", fis);
            // The old balance of 150 Borçlu less the 100 collected gives a new balance of 50
            // Borçlu.
            Assert.Contains("Eski Bakiye: 150.00 TL Borclu", fis);
            Assert.Contains("Yeni Bakiye: 50.00 TL Borclu", fis);
        }

        [Fact]
        public void PosTaksitListesiTutaraVeHesabaUyarKaydetBakiyeyiArtirir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmPosileTahsilat f = new frmPosileTahsilat();
                f.Show();
                TicaretTestleri.cariSec(f, "Ahmet Yılmaz");
                Ortam.Alan<TextBox>(f, "txtTutar").Text = "1000";
                ComboBox taksitler = Ortam.Alan<ComboBox>(f, "cmbTaksit");
                // With 1000 entered, the first account offers Ziraat's 3 instalments at 1020 in
                // all, paid as 3 x 340.
                Assert.Contains("Ziraat POS (3 Taksit) 3 x 340 = 1020 TL", taksitler.Items.Cast<object>().Select(i => i.ToString()));
                Ortam.Alan<ComboBox>(f, "cmbHesap").SelectedIndex = 1;
                // Choosing the second account changes the list to Garanti's 6 instalments. 1030
                // split six ways is 171.666…, shown as 171.67.
                Assert.Contains("Garanti POS (6 Taksit) 6 x 171.67 = 1030 TL", taksitler.Items.Cast<object>().Select(i => i.ToString()));
                // The 6-instalment entry is picked by its text rather than by a fixed position.
                taksitler.SelectedIndex = taksitler.Items.Cast<object>().Select(i => i.ToString()).ToList().FindIndex(t => t.Contains("6 Taksit"));
                Ortam.Tikla(f, "btnislemiBitir_Click");
                Ortam.Kapat();
            }, ("İşlem Başarılı", DialogResult.OK));
            // The bank row keeps the instalment count and the rounded monthly amount, but its
            // amount is the 1000 entered, not the 1030 total. Only 1000 reaches the account, so
            // Ahmet Yılmaz, who starts at zero, ends 1000 Alacaklı.
            Assert.Equal("6|171.67|1000.0", veriCE.getdatacell("select taksitSayisi || '|' || aylikTaksitTutari || '|' || tutar from tblBankaislemleri"));
            Assert.Equal("1000.0|Tahsilat", veriCE.getdatacell("select borc || '|' || islemTuru2 from tblAcikHesap"));
            Assert.Equal("1000.0|Alacaklı", veriCE.getdatacell("select bakiye || '|' || bakiyeDurumu from tblCariBilgileri where cariid = 1"));
        }

        [Fact]
        public void CariEkstresiSecilenCarininHareketleriniYenidenEskiyeYazdirir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                // Three collections go through the form: two for Ayşe Demir (11 and 33) on
                // different dates, and one for Ahmet Yılmaz (22) that her statement must leave
                // out. Each save raises one 'İşlem Başarılı'.
                foreach (var hareket in new[] { Tuple.Create("Ayşe Demir", "11", new DateTime(2025, 12, 20)), Tuple.Create("Ahmet Yılmaz", "22", new DateTime(2026, 1, 5)), Tuple.Create("Ayşe Demir", "33", new DateTime(2026, 2, 3)) })
                {
                    frmTahsilatOdeme f = new frmTahsilatOdeme();
                    f.Show();
                    TicaretTestleri.cariSec(f, hareket.Item1);
                    Ortam.Alan<TextBox>(f, "txtTutar").Text = hareket.Item2;
                    Ortam.Alan<DateTimePicker>(f, "dtislemTarihi").Value = hareket.Item3;
                    Ortam.Tikla(f, "btnKaydet_Click");
                    f.Dispose();
                }
                // 45 older collections: more entries than a 50-row page holds.
                for (int i = 0; i < 45; i++)
                    veriCE.cmd("insert into tblAcikHesap(_acikHesapid, cariid, _cariid, kayitTarihi, borc, alacak, islemTuru, islemTuru2, aciklama, firmaid) values(@p0, 2, 0, @p1, 1, 0, 'Açık Hesap', 'Tahsilat', '', 1)", 10 + i, new DateTime(2025, 1, 1).AddDays(i));
                frmCariEkstreRaporu ekstre = new frmCariEkstreRaporu();
                ekstre.Show();
                TicaretTestleri.cariSec(ekstre, "Ayşe Demir");
                Ortam.Tikla(ekstre, "btnYazdir_Click");
                Ortam.Kapat();
            }, ("İşlem Başarılı", DialogResult.OK), ("İşlem Başarılı", DialogResult.OK), ("İşlem Başarılı", DialogResult.OK));
            // Statement lines are found by their ASCII-spelled movement text. Ayşe Demir's two
            // form entries plus the 45 inserted rows make 47, so no entry is lost to paging.
            string[] hareketler = satirlar().Where(s => s.Contains("Acik Hesap Tahsilat")).ToArray();
            Assert.Equal(47, hareketler.Length);
            // Lines run newest first: the later-dated 33 comes before 11, and the inserted rows,
            // dated a year earlier, follow them.
            Assert.Contains("33.00", hareketler[0]);
            Assert.Contains("11.00", hareketler[1]);
            Assert.Contains("Cari Adi:Ayse Demir", Ortam.Yazilan());
            Assert.Contains("Genel Bakiye:", Ortam.Yazilan());
        }

        [Fact]
        public void SatisFisiSatirlariVeToplamlariylaYazdirilir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                // Gives Ahmet Yılmaz a 500 Alacaklı balance, so the receipt's new balance after
                // the 200 sale is checked as -300.00.
                veriCE.cmd("update tblCariBilgileri set bakiye = 500, bakiyeDurumu = 'Alacaklı' where cariid = 1");
                frmTicaret f = TicaretTestleri.ac(frmTicaret.formTipi.faturasizSatis);
                TicaretTestleri.cariSec(f, "Ahmet Yılmaz");
                TicaretTestleri.barkodOkut(f, "8690000000011", "2");
                // Preview runs before printing, and no message box is expected from either step.
                Ortam.Tikla(f, "btnCiktiOnizleme_Click");
                Ortam.Tikla(f, "btnYazdir_Click");
                Ortam.Kapat();
            });
            string[] fis = satirlar();
            Assert.StartsWith("  Cari Adi:Ahmet Yilmaz", fis[2]);
            // Element 8 is the item row in fixed columns: barcode and name run together, then
            // quantity 2, the unit, the unit price 100.00 and the line total 200.00.
            Assert.Equal("  8690000000011Cay 1 kg                   2       Adet     100.00     200.00", fis[8]);
            Assert.Contains(fis, s => s.StartsWith("  Genel Toplam: 200.00 TL") && s.Contains("Yeni Bk: -300.00"));
        }

        [Fact]
        public void FaturaDuzenYerlerindeTutarYazisiylaYazdirilir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmTicaret f = TicaretTestleri.ac(frmTicaret.formTipi.faturaliSatis);
                TicaretTestleri.cariSec(f, "Ahmet Yılmaz");
                TicaretTestleri.barkodOkut(f, "8690000000011");
                TicaretTestleri.barkodOkut(f, "8690000000035");
                // The general discount is an amount: Cay 1 kg at 100 plus the 8690000000035 item
                // at 250 makes 350, and 350 - 88.5 = 261.50.
                Ortam.Alan<TextBox>(f, "txtiskonto").Text = "88.5";
                Ortam.Tikla(f, "btnYazdirFatura_Click");
                Ortam.Kapat();
            });
            string[] fatura = satirlar();
            // The invoice is 60 printed lines at fixed positions; the minus one drops the empty
            // element after the final newline.
            Assert.Equal(60, fatura.Length - 1);
            Assert.StartsWith("  Sayin Ahmet Yilmaz Konak Izmir", fatura[5]);
            Assert.Equal("  V.D.: Konak                           V.N.: 1111111111", fatura[9]);
            Assert.StartsWith("  Cay 1 kg", fatura[14]);
            // The total appears both in words, 261 TL and 50 Kr., and as a figure.
            Assert.Equal("          [ikiyüzaltmışbir TL elli Kr. ]          Toplam:261.50 TL", fatura[48]);
        }
    }
}
