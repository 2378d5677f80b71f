/*
 * Main menu form whose buttons each open a new, non-modal screen, most of them a frmTicaret built
 * with a formTipi value. Whenever the form loads or is activated, it refills the list from the
 * local tblTicaretAyrinti for firma.firmaid. Yazdırma Modu reads the two ids stored in the chosen
 * list item and passes them to frmTicaret in yazdirmaModu, and Çıkış ends the application.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace BeldaNo
{
    /// <summary>
    /// The main menu that both logins open: a button for each screen, and the transactions saved on
    /// this handheld, from which the chosen one opens in Yazdırma Modu to be printed again.
    /// </summary>
    public class frmAna2 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem btnCikis;
        private System.Windows.Forms.MenuItem btnYazdirmaModu;
        private System.Windows.Forms.Button btnFaturasizSatis;
        private System.Windows.Forms.Button btnFaturaliSatis;
        private System.Windows.Forms.Button btnFaturasizAlis;
        private System.Windows.Forms.Button btnFaturaliAlis;
        private System.Windows.Forms.Button btnSatisiade;
        private System.Windows.Forms.Button btnAlisiade;
        private System.Windows.Forms.Button btnTeklif;
        private System.Windows.Forms.Button btnSiparis;
        private System.Windows.Forms.Button btnUrunTransferi;
        private System.Windows.Forms.Button btnStokCikis;
        private System.Windows.Forms.Button btnTahsilatOdeme;
        private System.Windows.Forms.Button btnPosileTahsilat;
        private System.Windows.Forms.Button btnCariEkstreRaporu;
        private System.Windows.Forms.Button btnAyarlar;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Each item is a ComboboxItem whose Value is a string array holding ticaretAyrintiid at
        /// index 0 and _ticaretAyrintiid at index 1.
        /// </summary>
        private System.Windows.Forms.ListBox lstislemler;


        public frmAna2()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Load and Activated share frmAna2_Activated, so the list is filled on first display and
        /// again each time the form is activated.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btnCikis = new System.Windows.Forms.MenuItem();
            this.btnYazdirmaModu = new System.Windows.Forms.MenuItem();
            this.btnFaturasizSatis = new System.Windows.Forms.Button();
            this.btnFaturaliSatis = new System.Windows.Forms.Button();
            this.btnFaturasizAlis = new System.Windows.Forms.Button();
            this.btnFaturaliAlis = new System.Windows.Forms.Button();
            this.btnSatisiade = new System.Windows.Forms.Button();
            this.btnAlisiade = new System.Windows.Forms.Button();
            this.btnTeklif = new System.Windows.Forms.Button();
            this.btnSiparis = new System.Windows.Forms.Button();
            this.btnUrunTransferi = new System.Windows.Forms.Button();
            this.btnStokCikis = new System.Windows.Forms.Button();
            this.btnTahsilatOdeme = new System.Windows.Forms.Button();
            this.btnPosileTahsilat = new System.Windows.Forms.Button();
            this.btnCariEkstreRaporu = new System.Windows.Forms.Button();
            this.btnAyarlar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lstislemler = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.btnCikis);
            this.mainMenu1.MenuItems.Add(this.btnYazdirmaModu);
            // 
            // btnCikis
            // 
            this.btnCikis.Text = "Çıkış";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // btnYazdirmaModu
            // 
            this.btnYazdirmaModu.Text = "Yazdırma Modu";
            this.btnYazdirmaModu.Click += new System.EventHandler(this.btnYazdirmaModu_Click);
            // 
            // btnFaturasizSatis
            // 
            this.btnFaturasizSatis.Location = new System.Drawing.Point(3, 3);
            this.btnFaturasizSatis.Name = "btnFaturasizSatis";
            this.btnFaturasizSatis.Size = new System.Drawing.Size(115, 22);
            this.btnFaturasizSatis.TabIndex = 0;
            this.btnFaturasizSatis.Text = "Faturasız Satış";
            this.btnFaturasizSatis.Click += new System.EventHandler(this.btnFaturasizSatis_Click);
            // 
            // btnFaturaliSatis
            // 
            this.btnFaturaliSatis.Location = new System.Drawing.Point(122, 3);
            this.btnFaturaliSatis.Name = "btnFaturaliSatis";
            this.btnFaturaliSatis.Size = new System.Drawing.Size(115, 22);
            this.btnFaturaliSatis.TabIndex = 1;
            this.btnFaturaliSatis.Text = "Faturalı Satış";
            this.btnFaturaliSatis.Click += new System.EventHandler(this.btnFaturaliSatis_Click);
            // 
            // btnFaturasizAlis
            // 
            this.btnFaturasizAlis.Location = new System.Drawing.Point(3, 27);
            this.btnFaturasizAlis.Name = "btnFaturasizAlis";
            this.btnFaturasizAlis.Size = new System.Drawing.Size(115, 22);
            this.btnFaturasizAlis.TabIndex = 2;
            this.btnFaturasizAlis.Text = "Faturasız Alış";
            this.btnFaturasizAlis.Click += new System.EventHandler(this.btnFaturasizAlis_Click);
            // 
            // btnFaturaliAlis
            // 
            this.btnFaturaliAlis.Location = new System.Drawing.Point(122, 27);
            this.btnFaturaliAlis.Name = "btnFaturaliAlis";
            this.btnFaturaliAlis.Size = new System.Drawing.Size(115, 22);
            this.btnFaturaliAlis.TabIndex = 3;
            this.btnFaturaliAlis.Text = "Faturalı Alış";
            this.btnFaturaliAlis.Click += new System.EventHandler(this.btnFaturaliAlis_Click);
            // 
            // btnSatisiade
            // 
            this.btnSatisiade.Location = new System.Drawing.Point(3, 51);
            this.btnSatisiade.Name = "btnSatisiade";
            this.btnSatisiade.Size = new System.Drawing.Size(115, 22);
            this.btnSatisiade.TabIndex = 4;
            this.btnSatisiade.Text = "Satış İade";
            this.btnSatisiade.Click += new System.EventHandler(this.btnSatisiade_Click);
            // 
            // btnAlisiade
            // 
            this.btnAlisiade.Location = new System.Drawing.Point(122, 51);
            this.btnAlisiade.Name = "btnAlisiade";
            this.btnAlisiade.Size = new System.Drawing.Size(115, 22);
            this.btnAlisiade.TabIndex = 5;
            this.btnAlisiade.Text = "Alış İade";
            this.btnAlisiade.Click += new System.EventHandler(this.btnAlisiade_Click);
            // 
            // btnTeklif
            // 
            this.btnTeklif.Location = new System.Drawing.Point(3, 75);
            this.btnTeklif.Name = "btnTeklif";
            this.btnTeklif.Size = new System.Drawing.Size(115, 22);
            this.btnTeklif.TabIndex = 6;
            this.btnTeklif.Text = "Teklif";
            this.btnTeklif.Click += new System.EventHandler(this.btnTeklif_Click);
            // 
            // btnSiparis
            // 
            this.btnSiparis.Location = new System.Drawing.Point(122, 75);
            this.btnSiparis.Name = "btnSiparis";
            this.btnSiparis.Size = new System.Drawing.Size(115, 22);
            this.btnSiparis.TabIndex = 7;
            this.btnSiparis.Text = "Sipariş";
            this.btnSiparis.Click += new System.EventHandler(this.btnSiparis_Click);
            // 
            // btnUrunTransferi
            // 
            this.btnUrunTransferi.Location = new System.Drawing.Point(3, 99);
            this.btnUrunTransferi.Name = "btnUrunTransferi";
            this.btnUrunTransferi.Size = new System.Drawing.Size(115, 22);
            this.btnUrunTransferi.TabIndex = 8;
            this.btnUrunTransferi.Text = "Ürün Transferi";
            this.btnUrunTransferi.Click += new System.EventHandler(this.btnUrunTransferi_Click);
            // 
            // btnStokCikis
            // 
            this.btnStokCikis.Location = new System.Drawing.Point(122, 99);
            this.btnStokCikis.Name = "btnStokCikis";
            this.btnStokCikis.Size = new System.Drawing.Size(115, 22);
            this.btnStokCikis.TabIndex = 9;
            this.btnStokCikis.Text = "Stok Çıkış";
            this.btnStokCikis.Click += new System.EventHandler(this.btnStokCikis_Click);
            // 
            // btnTahsilatOdeme
            // 
            this.btnTahsilatOdeme.Location = new System.Drawing.Point(3, 123);
            this.btnTahsilatOdeme.Name = "btnTahsilatOdeme";
            this.btnTahsilatOdeme.Size = new System.Drawing.Size(115, 22);
            this.btnTahsilatOdeme.TabIndex = 10;
            this.btnTahsilatOdeme.Text = "Tahsilat / Ödeme";
            this.btnTahsilatOdeme.Click += new System.EventHandler(this.btnTahsilatOdeme_Click);
            // 
            // btnPosileTahsilat
            // 
            this.btnPosileTahsilat.Location = new System.Drawing.Point(122, 123);
            this.btnPosileTahsilat.Name = "btnPosileTahsilat";
            this.btnPosileTahsilat.Size = new System.Drawing.Size(115, 22);
            this.btnPosileTahsilat.TabIndex = 11;
            this.btnPosileTahsilat.Text = "Pos ile Tahsilat";
            this.btnPosileTahsilat.Click += new System.EventHandler(this.btnPosileTahsilat_Click);
            // 
            // btnCariEkstreRaporu
            // 
            this.btnCariEkstreRaporu.Location = new System.Drawing.Point(3, 147);
            this.btnCariEkstreRaporu.Name = "btnCariEkstreRaporu";
            this.btnCariEkstreRaporu.Size = new System.Drawing.Size(115, 22);
            this.btnCariEkstreRaporu.TabIndex = 12;
            this.btnCariEkstreRaporu.Text = "Cari Ekstre Raporu";
            this.btnCariEkstreRaporu.Click += new System.EventHandler(this.btnCariEkstreRaporu_Click);
            // 
            // btnAyarlar
            // 
            this.btnAyarlar.Location = new System.Drawing.Point(122, 147);
            this.btnAyarlar.Name = "btnAyarlar";
            this.btnAyarlar.Size = new System.Drawing.Size(115, 22);
            this.btnAyarlar.TabIndex = 13;
            this.btnAyarlar.Text = "Ayarlar";
            this.btnAyarlar.Click += new System.EventHandler(this.btnAyarlar_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 173);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 20);
            this.label1.Text = "Bu cihazda kaydedilen işlemler";
            // 
            // lstislemler
            // 
            this.lstislemler.Location = new System.Drawing.Point(3, 193);
            this.lstislemler.Name = "lstislemler";
            this.lstislemler.Size = new System.Drawing.Size(234, 72);
            this.lstislemler.TabIndex = 14;
            // 
            // frmAna2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lstislemler);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAyarlar);
            this.Controls.Add(this.btnCariEkstreRaporu);
            this.Controls.Add(this.btnPosileTahsilat);
            this.Controls.Add(this.btnTahsilatOdeme);
            this.Controls.Add(this.btnStokCikis);
            this.Controls.Add(this.btnUrunTransferi);
            this.Controls.Add(this.btnSiparis);
            this.Controls.Add(this.btnTeklif);
            this.Controls.Add(this.btnAlisiade);
            this.Controls.Add(this.btnSatisiade);
            this.Controls.Add(this.btnFaturaliAlis);
            this.Controls.Add(this.btnFaturasizAlis);
            this.Controls.Add(this.btnFaturaliSatis);
            this.Controls.Add(this.btnFaturasizSatis);
            this.Menu = this.mainMenu1;
            this.Name = "frmAna2";
            this.Text = "Ana Menü";
            this.Load += new System.EventHandler(this.frmAna2_Activated);
            this.Activated += new System.EventHandler(this.frmAna2_Activated);
            this.ResumeLayout(false);
        }
        #endregion

        private void btnFaturasizSatis_Click(object sender, EventArgs e)
        {
            // Every click builds a new form without closing this one, so repeated clicks open
            // several instances of the same screen.
            new frmTicaret(frmTicaret.formTipi.faturasizSatis).Show();
        }

        private void btnFaturaliSatis_Click(object sender, EventArgs e)
        {
            new frmTicaret(frmTicaret.formTipi.faturaliSatis).Show();
        }

        private void btnFaturasizAlis_Click(object sender, EventArgs e)
        {
            new frmTicaret(frmTicaret.formTipi.faturasizAlis).Show();
        }

        private void btnFaturaliAlis_Click(object sender, EventArgs e)
        {
            new frmTicaret(frmTicaret.formTipi.faturaliAlis).Show();
        }

        private void btnSatisiade_Click(object sender, EventArgs e)
        {
            new frmTicaret(frmTicaret.formTipi.satisiade).Show();
        }

        private void btnAlisiade_Click(object sender, EventArgs e)
        {
            new frmTicaret(frmTicaret.formTipi.alisiade).Show();
        }

        private void btnTeklif_Click(object sender, EventArgs e)
        {
            new frmTicaret(frmTicaret.formTipi.teklifOlustur).Show();
        }

        private void btnSiparis_Click(object sender, EventArgs e)
        {
            new frmTicaret(frmTicaret.formTipi.siparisOlustur).Show();
        }

        private void btnUrunTransferi_Click(object sender, EventArgs e)
        {
            new frmTicaret(frmTicaret.formTipi.urunTransferi).Show();
        }

        private void btnStokCikis_Click(object sender, EventArgs e)
        {
            new frmTicaret(frmTicaret.formTipi.stokCikis).Show();
        }

        private void btnTahsilatOdeme_Click(object sender, EventArgs e)
        {
            // This screen and the next two take no formTipi and open as their own form types.
            new frmTahsilatOdeme().Show();
        }

        private void btnPosileTahsilat_Click(object sender, EventArgs e)
        {
            new frmPosileTahsilat().Show();
        }

        private void btnCariEkstreRaporu_Click(object sender, EventArgs e)
        {
            new frmCariEkstreRaporu().Show();
        }

        private void btnAyarlar_Click(object sender, EventArgs e)
        {
            new frmAyarlar().Show();
        }

        /// <summary>
        /// Lists the firm's saved transactions, newest first, each with both of its ids; on the first
        /// showing as well, since a display without a window manager raises no Activated.
        /// </summary>
        private void frmAna2_Activated(object sender, EventArgs e)
        {
            // Clearing first keeps repeated activations from appending duplicate entries.
            lstislemler.Items.Clear();
            // Sorting by _ticaretAyrintiid descending puts the row with the highest local id at
            // the top.
            using (SqlCeDataReader oku = veriCE.getdatareader("select ticaretAyrintiid, _ticaretAyrintiid, islemTuru, adiSoyadi, genelTop, islemTarihi from tblTicaretAyrinti where firmaid = @p0 order by _ticaretAyrintiid desc", firma.firmaid))
            {
                // The n2 format gives two decimals with group separators in the current culture,
                // so a genelTop of 1234.5 shows as 1,234.50 under an English culture, between the
                // name and the date.
                while (oku.Read())
                    lstislemler.Items.Add(new ComboboxItem(new string[] { oku["ticaretAyrintiid"].ToString(), oku["_ticaretAyrintiid"].ToString() },
                        oku["islemTuru"] + " - " + oku["adiSoyadi"] + " - " + string.Format("{0:n2}", oku["genelTop"]) + " - " + oku["islemTarihi"]));
            }
        }

        private void btnYazdirmaModu_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and also when the list is empty.
            if (lstislemler.SelectedIndex == -1)
            {
                MessageBox.Show("Lütfen listeden bir işlem seçin.", firma.programAdi);
                return;
            }
            // The casts hold because the Activated handler adds only ComboboxItems that carry
            // two-element string arrays.
            string[] idler = (string[])((ComboboxItem)lstislemler.SelectedItem).Value;
            new frmTicaret(frmTicaret.formTipi.yazdirmaModu, idler[0], idler[1]).Show();
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            // Exit closes all open forms and ends the message loop started in Program.Main, which
            // ends the application.
            Application.Exit();
        }
    }
}
