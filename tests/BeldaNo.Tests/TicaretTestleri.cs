/*
 * Exercises the trade screen frmTicaret and the screens it opens (payment, POS, quick customer and
 * product entry, main menu). Tests set its private controls and invoke its click handlers, then
 * check its item table, its total box and the saved rows. Its static helpers are also used by the
 * payment and print tests. As there, each test begins with Ortam.GirisYap for a fresh seed and
 * runs form steps inside Ortam.Calistir, listing each message box it expects. The assertions imply
 * the seed: stokid 1 starts at 50 in stock, Cay 1 kg sells at 100 and is bought at 80, and the
 * 8690000000035 item sells at 250.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BeldaNo.Tests
{
    public class TicaretTestleri
    {
        /// <summary>
        /// Creates frmTicaret in the given mode and shows it before handing it back.
        /// </summary>
        public static frmTicaret ac(frmTicaret.formTipi tip)
        {
            frmTicaret f = new frmTicaret(tip);
            f.Show();
            return f;
        }

        /// <summary>
        /// Selects a customer by its exact display text. A name not in the list gives an IndexOf
        /// result of -1, which leaves no customer selected instead of failing here.
        /// </summary>
        public static void cariSec(Form f, string ad)
        {
            ComboBox cmb = Ortam.Alan<ComboBox>(f, "cmbCariler");
            cmb.SelectedIndex = cmb.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(ad);
        }

        /// <summary>
        /// A barcode ending in '#', as the handheld's scanner sends it.
        /// </summary>
        public static void barkodOkut(frmTicaret f, string barkod, string miktar = "1")
        {
            // Quantity is set first because the row is added with the quantity box's value once
            // the barcode text ends in '#'.
            Ortam.Alan<TextBox>(f, "txtMiktar").Text = miktar;
            Ortam.Alan<TextBox>(f, "txtBarkod").Text = barkod + "#";
        }

        /// <summary>
        /// Reads the form's private item table, which most assertions on rows and quantities
        /// inspect.
        /// </summary>
        public static DataTable liste(frmTicaret f) { return Ortam.Alan<DataTable>(f, "dataTable"); }
        /// <summary>
        /// Reads the total box; totals are compared as the text the form shows, such as "712".
        /// </summary>
        public static string tutar(frmTicaret f) { return Ortam.Alan<TextBox>(f, "txtTutar").Text; }

        private static void satirSec(frmTicaret f, int satir)
        {
            // Makes the row current and then calls the grid's click handler directly, since
            // setting CurrentCell does not raise Click. The edit and delete buttons act on the row
            // chosen this way.
            Ortam.Alan<DataGrid>(f, "dgTicaret").CurrentCell = new DataGridCell(satir, 0);
            Ortam.Tikla(f, "dgTicaret_Click");
        }

        [Fact]
        public void SatisUcAramaTipiyleEklerAyniUrunuArtirirVePesinKaydeder()
        {
            Ortam.GirisYap();
            // Un 10 kg, found by its stock code below, has no unit row.
            veriCE.cmd("delete from tblStokkartBirimleri where stokid = 3");
            Ortam.Calistir(() =>
            {
                frmTicaret f = ac(frmTicaret.formTipi.faturasizSatis);
                cariSec(f, "Ahmet Yılmaz");
                barkodOkut(f, "8690000000011");
                // The same barcode scanned twice merges into one row: 1 then 2 give miktar 3.0.
                barkodOkut(f, "8690000000011", "2");
                Ortam.Tikla(f, "btnAramaTipiUrunAdi_Click");
                ComboBox urunler = Ortam.Alan<ComboBox>(f, "cmbUrunAdi");
                // Second search type: the product is picked from the name list.
                urunler.SelectedIndex = urunler.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("Şeker 5 kg");
                Ortam.Tikla(f, "btnAramaTipiStokKodu_Click");
                // Third search type: a stock code ending in the scanner's '#', which adds Un 10 kg
                // even without a unit row.
                Ortam.Alan<TextBox>(f, "txtStokKodu").Text = "STK003#";
                Assert.Equal(3, liste(f).Rows.Count);
                Assert.Equal(3.0, liste(f).Rows[0]["miktar"]);
                // The rows are 3 x 100 = 300, Şeker at 162 and Un at 250, which total 712.
                Assert.Equal("162", liste(f).Rows[1]["toplam"]);
                Assert.Equal("712", tutar(f));
                Ortam.Tikla(f, "btnPesin_Click");
                // Saving as cash clears the list, ready for the next sale.
                Assert.Equal(0, liste(f).Rows.Count);
                Ortam.Kapat();
            });
            Assert.Equal("712", veriCE.getdatacell("select genelTop from tblTicaretAyrinti where islemTuru = 'Faturasız Satış' and cariid = 1"));
            // A sale line is stored with a negative quantity, and the stock of stokid 1 drops from
            // 50 to 47.
            Assert.Equal("-3", veriCE.getdatacell("select miktar from tblTicaret where stokid = 1"));
            Assert.Equal("47", veriCE.getdatacell("select canliStok from tblStokkart where stokid = 1"));
            // The cash sale is still posted to the account, as alacak 712.
            Assert.Equal("712", veriCE.getdatacell("select alacak from tblAcikHesap where islemTuru2 = 'Satış'"));
        }

        [Fact]
        public void MiktarFiyatIskontoSilVeGenelIskontoToplamiDegistirir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmTicaret f = ac(frmTicaret.formTipi.faturasizSatis);
                // The sale continues without a customer, so both customer id fields of the saved
                // record add up to 0.
                Ortam.Tikla(f, "btnCarisizislem_Click");
                barkodOkut(f, "8690000000011");
                barkodOkut(f, "8690000000035");
                satirSec(f, 0);
                Ortam.Alan<TextBox>(f, "txtMiktar").Text = "5";
                Ortam.Tikla(f, "btnMiktarDuzelt_Click");
                // Row 0 at 5 x 100 = 500, plus the 250 item, gives 750.
                Assert.Equal("750", tutar(f));
                satirSec(f, 0);
                Ortam.Tikla(f, "btnBirimFiyatDegis_Click");
                Ortam.Alan<TextBox>(f, "txtBirimFiyatDegis").Text = "80";
                Ortam.Alan<TextBox>(f, "txtIsk1Degis").Text = "10";
                Ortam.Tikla(f, "btnFiyatDegistirKaydet_Click");
                // A price of 80 with a 10 percent line discount is 72, so 5 x 72 = 360 and the
                // total becomes 610.
                Assert.Equal("610", tutar(f));
                Ortam.Alan<TextBox>(f, "txtiskonto").Text = "10";
                // Typing the general discount recalculates the total at once, and the discount is
                // an amount rather than a rate: 610 - 10 = 600.
                Assert.Equal("600", tutar(f));
                satirSec(f, 1);
                // Deleting asks 'listeden silinsinmi', answered Yes. The 250 row goes and the
                // total becomes 360 - 10 = 350.
                Ortam.Tikla(f, "btnSil_Click");
                Assert.Equal(1, liste(f).Rows.Count);
                Assert.Equal("350", tutar(f));
                Ortam.Tikla(f, "btnPesin_Click");
                Ortam.Kapat();
            }, ("listeden silinsinmi", DialogResult.Yes));
            Assert.Equal("0", veriCE.getdatacell("select cariid + _cariid from tblTicaretAyrinti"));
            // The general discount is saved with a minus sign, as -10.
            Assert.Equal("-10", veriCE.getdatacell("select iskonto from tblTicaretAyrinti"));
        }

        [Fact]
        public void AlisStoguArtirirIptalHicbirSeyKaydetmez()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmTicaret f = ac(frmTicaret.formTipi.faturasizAlis);
                cariSec(f, "Ahmet Yılmaz");
                barkodOkut(f, "8690000000011", "10");
                // Purchases use the buying price: 10 x 80 = 800.
                Assert.Equal("800", tutar(f));
                Ortam.Tikla(f, "btnPesin_Click");
                barkodOkut(f, "8690000000011");
                // Cancelling an unsaved list asks 'İşlem iptal edilsinmi?' and empties it; this is
                // the first of the two confirmations expected.
                Ortam.Tikla(f, "btnislemiiptalEt_Click");
                Assert.Equal(0, liste(f).Rows.Count);
                // Saved by Açık Hesap, whose screen is left, then cancelled.
                cariSec(f, "Ahmet Yılmaz");
                barkodOkut(f, "8690000000011", "5");
                Ortam.Tikla(f, "btnAcikHesap_Click");
                Ortam.Tikla(Application.OpenForms.OfType<frmTahsilatOdeme>().Single(), "btniptal_Click");
                Ortam.Tikla(f, "btnislemiiptalEt_Click");
                Ortam.Kapat();
            }, ("İşlem iptal edilsinmi?", DialogResult.Yes), ("İşlem iptal edilsinmi?", DialogResult.Yes));
            // Only the first purchase moved stock (50 + 10 = 60) and only it left a trade record,
            // so both cancelled attempts wrote nothing.
            Assert.Equal("60", veriCE.getdatacell("select canliStok from tblStokkart where stokid = 1"));
            Assert.Equal("1", veriCE.getdatacell("select count(*) from tblTicaretAyrinti"));
        }

        [Fact]
        public void AcikHesapPesinatliSatisBakiyeyiBorcluYapar()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                // Turns on automatic printing for sales without an invoice, so the receipt showing
                // the down payment is written.
                ayarlar.ayarla_manuel("Faturasız_Satış_Oto_Yazdır", "1");
                frmTicaret f = ac(frmTicaret.formTipi.faturasizSatis);
                cariSec(f, "Ahmet Yılmaz");
                barkodOkut(f, "8690000000011");
                // The payment screen is left and Açık Hesap pressed again: the sale is saved once.
                Ortam.Tikla(f, "btnAcikHesap_Click");
                Ortam.Tikla(Application.OpenForms.OfType<frmTahsilatOdeme>().Single(), "btniptal_Click");
                Ortam.Tikla(f, "btnAcikHesap_Click");
                frmTahsilatOdeme odeme = Application.OpenForms.OfType<frmTahsilatOdeme>().Single();
                // An empty down payment is refused with 'Geçersiz Peşinat' and writes no account
                // row, as the next check shows.
                Ortam.Alan<TextBox>(odeme, "txtBelgeNo").Text = "";
                Ortam.Tikla(odeme, "btnKaydet_Click");
                Assert.Equal("0", veriCE.getdatacell("select count(*) from tblAcikHesap"));
                // A comma decimal is accepted and saved as 30.5.
                Ortam.Alan<TextBox>(odeme, "txtBelgeNo").Text = "30,5";
                Ortam.Tikla(odeme, "btnKaydet_Click");
                Ortam.Kapat();
            }, ("Geçersiz Peşinat", DialogResult.OK));
            // The 100 sale less the 30.5 down payment leaves -69.5, marked Borçlu.
            Assert.Equal("-69.5", veriCE.getdatacell("select bakiye from tblCariBilgileri where cariid = 1"));
            Assert.Equal("Borçlu", veriCE.getdatacell("select bakiyeDurumu from tblCariBilgileri where cariid = 1"));
            // The down payment is posted as a collection row with borc 30.5.
            Assert.Equal("30.5", veriCE.getdatacell("select borc from tblAcikHesap where islemTuru2 = 'Tahsilat'"));
            Assert.Equal("2", veriCE.getdatacell("select count(*) from tblAcikHesap where aciklama = 'Açık Hesaplı Satış'"));
            // One trade record and stock of 49 show the sale was saved once, even though Açık
            // Hesap was pressed twice.
            Assert.Equal("1|49.0", veriCE.getdatacell("select count(*) || '|' || (select canliStok from tblStokkart where stokid = 1) from tblTicaretAyrinti"));
            Assert.Contains("Pesinat: 30.50 TL", Ortam.Yazilan());
        }

        [Fact]
        public void PosSatisiArdisikIkiCariHareketYazarBakiyeDegismez()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmTicaret f = ac(frmTicaret.formTipi.faturasizSatis);
                cariSec(f, "Ahmet Yılmaz");
                barkodOkut(f, "8690000000011");
                // The description typed in the invoice details form is copied to both account
                // rows.
                f._faturaBilgileri.txtislemAciklamasi.Text = "Kartla ödendi";
                Ortam.Tikla(f, "btnPos_Click");
                frmPosileTahsilat pos = Application.OpenForms.OfType<frmPosileTahsilat>().Single();
                // Takes the first instalment option; finishing the POS screen completes the sale
                // without a message box.
                Ortam.Alan<ComboBox>(pos, "cmbTaksit").SelectedIndex = 0;
                Ortam.Tikla(pos, "btnislemiBitir_Click");
                Ortam.Kapat();
            });
            // The two account rows get consecutive local ids, 1 and 2, with no gap between them.
            Assert.Equal("1,2", veriCE.getdatacell("select group_concat(_acikHesapid) from (select _acikHesapid from tblAcikHesap order by _acikHesapid)"));
            Assert.Equal("2", veriCE.getdatacell("select count(*) from tblAcikHesap where aciklama = 'Kartla ödendi'"));
            // The sale and the card collection cancel each other out, so the balance stays at 0.
            Assert.Equal("0", veriCE.getdatacell("select bakiye from tblCariBilgileri where cariid = 1"));
        }

        [Fact]
        public void AnaMenuSecilenTipteIslemAcarVeKayitliIslemYazdirmaModundaAcilir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmAna2 ana = new frmAna2();
                ana.Show();
                // The menu button opens frmTicaret in Faturalı Satış mode, which is checked
                // through the window title.
                Ortam.Tikla(ana, "btnFaturaliSatis_Click");
                frmTicaret f = Application.OpenForms.OfType<frmTicaret>().Single();
                Assert.Equal("Faturalı Satış", f.Text);
                cariSec(f, "Ayşe Demir");
                barkodOkut(f, "8690000000011", "2");
                satirSec(f, 0);
                Ortam.Tikla(f, "btnBirimFiyatDegis_Click");
                Ortam.Alan<TextBox>(f, "txtIsk1Degis").Text = "10";
                Ortam.Tikla(f, "btnFiyatDegistirKaydet_Click");
                Ortam.Tikla(f, "btnCiktiFaturaAyarlari_Click");
                f._faturaBilgileri.txtFaturaAciklamasi.Text = "Kapıya teslim";
                // The invoice note set in the details form is saved with the record, as the final
                // check reads back.
                Ortam.Tikla(f._faturaBilgileri, "btnTamam_Click");
                Ortam.Tikla(f, "btnislemiBitir_Click");
                f.Dispose();
                ana.Dispose();

                // A fresh menu lists the saved transaction. Opening the first entry in print mode
                // reloads its quantity and its total.
                ana = new frmAna2();
                ana.Show();
                Ortam.Alan<ListBox>(ana, "lstislemler").SelectedIndex = 0;
                Ortam.Tikla(ana, "btnYazdirmaModu_Click");
                frmTicaret yazdir = Application.OpenForms.OfType<frmTicaret>().Single();
                Assert.Equal("Yazdırma Modu", yazdir.Text);
                Assert.Equal(2.0, liste(yazdir).Rows[0]["miktar"]);
                Assert.Equal("180", tutar(yazdir));
                Ortam.Kapat();
            });
            Assert.Equal("Kapıya teslim", veriCE.getdatacell("select faturaAciklamasi from tblTicaretAyrinti"));
        }

        [Fact]
        public void HizliEklenenCariVeUrunHemenSatilir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmTicaret f = ac(frmTicaret.formTipi.faturasizSatis);
                Ortam.Tikla(f, "btnCariEkle_Click");
                frmHizlicariekle cari = Application.OpenForms.OfType<frmHizlicariekle>().Single();
                // Saving with no name raises 'Cari adını girmediniz' and adds nothing.
                Ortam.Tikla(cari, "btnKaydet_Click");
                Ortam.Alan<TextBox>(cari, "txtAdi").Text = "Mehmet";
                Ortam.Alan<TextBox>(cari, "txtSoyadi").Text = "Kaya";
                Ortam.Tikla(cari, "btnKaydet_Click");
                // The new customer is selected in the trade form straight away.
                Assert.Equal("Mehmet Kaya", Ortam.Alan<ComboBox>(f, "cmbCariler").Text);

                Ortam.Tikla(f, "btnUrunEkle1_Click");
                frmHizliUrunekle urun = Application.OpenForms.OfType<frmHizliUrunekle>().Single();
                Ortam.Alan<TextBox>(urun, "txtUrunAdi").Text = "Peynir";
                Ortam.Alan<TextBox>(urun, "txtBarkod").Text = "111";
                Ortam.Alan<TextBox>(urun, "txtFiyat").Text = "abc";
                // A non-numeric price raises 'Geçersiz Fiyat' and leaves the form open for another
                // try.
                Ortam.Tikla(urun, "btnKaydet_Click");
                Ortam.Alan<TextBox>(urun, "txtFiyat").Text = "45.5";
                Ortam.Tikla(urun, "btnKaydet_Click");
                barkodOkut(f, "111");
                // The product saved with 45.5 can be scanned at once by its barcode.
                Assert.Equal("45.5", tutar(f));
                Ortam.Tikla(f, "btnPesin_Click");
                Ortam.Kapat();
            }, ("Cari adını girmediniz", DialogResult.OK), ("Geçersiz Fiyat", DialogResult.OK));
            // The quickly added customer is stored with cariid 0 and _cariid 1, and its name is
            // copied onto the record.
            Assert.Equal("Mehmet Kaya|45.5", veriCE.getdatacell("select adiSoyadi || '|' || genelTop from tblTicaretAyrinti where cariid = 0 and _cariid = 1"));
        }

        /// <summary>
        /// Keys typed into Mik as the handheld's keyboard sends them: the letter is dropped, the
        /// comma becomes the point.
        /// </summary>
        [Fact]
        public void MiktarKutusunaYazilanHarfDusurulurVirgulNoktaOlur()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                frmTicaret f = ac(frmTicaret.formTipi.faturasizSatis);
                TextBox miktar = Ortam.Alan<TextBox>(f, "txtMiktar");
                // WndProc is invoked with WM_CHAR (0x102) messages, so the box's own key filtering
                // runs just as it would for real typing.
                MethodInfo mesaj = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                miktar.Text = "";
                foreach (char tus in "1a,5")
                    mesaj.Invoke(miktar, new object[] { Message.Create(miktar.Handle, 0x102, (IntPtr)tus, IntPtr.Zero) });
                // The 'a' is dropped and the ',' becomes '.', so "1a,5" ends as "1.5".
                Assert.Equal("1.5", miktar.Text);
                Ortam.Tikla(f, "btnCarisizislem_Click");
                // The barcode is set directly rather than through barkodOkut, which would
                // overwrite the typed quantity.
                Ortam.Alan<TextBox>(f, "txtBarkod").Text = "8690000000011#";
                Assert.Equal(1.5, liste(f).Rows[0]["miktar"]);
                Ortam.Kapat();
            });
        }
    
        /// <summary>
        /// Each type that the main menu opens saves with İşlemi Bitir (Kredi Kartı for a billed
        /// purchase) and moves the stock by its sign: sales down, purchases up.
        /// </summary>
        [Fact]
        public void HerTipKendiIsaretiyleStokOynatir()
        {
            Ortam.GirisYap();
            // Each entry holds the menu button, the button that saves, and the expected sign of
            // the stock change.
            var tipler = new[] { ("btnTeklif_Click", "btnislemiBitir_Click", -1), ("btnSiparis_Click", "btnislemiBitir_Click", 1),
                ("btnUrunTransferi_Click", "btnislemiBitir_Click", 1), ("btnSatisiade_Click", "btnislemiBitir_Click", 1),
                ("btnAlisiade_Click", "btnislemiBitir_Click", -1), ("btnStokCikis_Click", "btnislemiBitir_Click", -1),
                ("btnFaturaliAlis_Click", "btnKrediKarti_Click", 1) };
            foreach (var tip in tipler)
            {
                // Stock of stokid 3 is read before each type, so every type is judged on its own
                // change.
                string once = veriCE.getdatacell("select canliStok from tblStokkart where stokid = 3");
                Ortam.Calistir(() =>
                {
                    frmAna2 ana = new frmAna2();
                    ana.Show();
                    Ortam.Tikla(ana, tip.Item1);
                    frmTicaret f = Application.OpenForms.OfType<frmTicaret>().Single();
                    // A customer is chosen only in the modes that show the customer panel.
                    if (Ortam.Alan<Panel>(f, "pnlCari").Visible)
                        cariSec(f, "Ahmet Yılmaz");
                    barkodOkut(f, "8690000000035", "2");
                    Ortam.Tikla(f, tip.Item2);
                    Assert.Equal(0, liste(f).Rows.Count);
                    Ortam.Kapat();
                });
                // Two units move by the sign; for example, Teklif at -1 takes stock from S to S -
                // 2.
                Assert.Equal(Convert.ToDouble(once) + 2 * tip.Item3, Convert.ToDouble(veriCE.getdatacell("select canliStok from tblStokkart where stokid = 3")));
            }
            // One trade record per type gives seven in all.
            Assert.Equal("7", veriCE.getdatacell("select count(*) from tblTicaretAyrinti"));
            // Each keeps its İşlem Saati; Teklif and Sipariş are not put on the account.
            Assert.Equal("0", veriCE.getdatacell("select count(*) from tblTicaretAyrinti where islemSaati = '' or (islemTuru in ('Teklif', 'Sipariş') and hesabaislendimi != '0')"));
        }
    }
}
