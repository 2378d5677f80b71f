/*
 * Checks that choices made in frmAyarlar show when the form opens, shape a new frmTicaret sale and
 * end up in tblAyarlar. Ortam reaches the forms' private controls and handlers by name.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Xunit;

namespace BeldaNo.Tests
{
    public class AyarTestleri
    {
        private static void ayarla(string menu, string secim)
        {
            frmAyarlar f = new frmAyarlar();
            f.Show();
            Ortam.Alan<ComboBox>(f, "cmbMenuler").Text = menu;
            // The selection handler is invoked by name after the text is set, so the radio button
            // below is checked with the chosen document type in place.
            Ortam.Tikla(f, "cmbMenuler_SelectedIndexChanged");
            Ortam.Alan<RadioButton>(f, secim).Checked = true;
            // No save button is pressed; the last assertion still expects the choice in
            // tblAyarlar.
            f.Dispose();
        }

        [Fact]
        public void AyarlardakiSecimYeniIslemdeKullanilir()
        {
            Ortam.GirisYap();
            Ortam.Calistir(() =>
            {
                // The stored price type of the first document type is shown on opening.
                frmAyarlar acilis = new frmAyarlar();
                acilis.Show();
                Assert.Equal("Perakende", Ortam.Alan<ComboBox>(acilis, "cmbFiyatTipi").Text);
                acilis.Dispose();
                ayarla("Faturasız Satış", "rdStokKodu");
                ayarla("Faturasız Satış", "rdStokKontroluYapEngelle");
                frmTicaret f = TicaretTestleri.ac(frmTicaret.formTipi.faturasizSatis);
                Assert.True(Ortam.Alan<Panel>(f, "pnlStokKodu").Visible);
                Ortam.Alan<TextBox>(f, "txtMiktar").Text = "3";
                Ortam.Alan<TextBox>(f, "txtStokKodu").Text = "STK002#";
                // With the blocking stock check chosen, 3 of STK002# are refused, so the list
                // stays empty; the refusal message passed to Ortam.Calistir is answered OK.
                Assert.Equal(0, TicaretTestleri.liste(f).Rows.Count);
                // The refusal leaves its reader open, as does this one, kept from the collector
                // that may close the other; the next write still goes through.
                SqlCeDataReader acik = veriCE.getdatareader("select urunAdi from tblStokkart");
                acik.Read();
                ayarla("Faturasız Satış", "rdStokKontroluYapma");
                GC.KeepAlive(acik);
                Ortam.Kapat();
            }, ("Bundan dolayı satış yapamazsınız.", DialogResult.OK));
            Assert.Equal("0", veriCE.getdatacell("select deger from tblAyarlar where ayarAdi = 'Faturasız_Satış_Stok_Kontrolleri_Tipi'"));
        }
    }
}
