/*
 * Adds a product on the handheld alone. btnKaydet_Click checks the name and price, takes the next
 * free _stokid and writes the product, one unit row and its price rows locally through veriCE. The
 * product keeps stokid 0, and guncelle.stokkartVerileriniGuncelle leaves such rows out of its
 * deletes, so the product survives a server refresh. An opener from frmTicaret sets _frmTicaret
 * first, so that the sale screen's product list is refilled before this form closes.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace BeldaNo
{
    /// <summary>
    /// Adds a product as the handheld's own (stokid 0, its own _stokid) from frmTicaret's + links.
    /// </summary>
    public class frmHizliUrunekle : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem btnIptal;
        private System.Windows.Forms.MenuItem btnKaydet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUrunAdi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFiyat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtKdv;
        /// <summary>
        /// The opener sets this before showing the form; if it is left null, saving only skips the
        /// list refresh.
        /// </summary>
        public frmTicaret _frmTicaret = null;

        public frmHizliUrunekle()
        {
            InitializeComponent();
            NesneGorselleri.kontrolEkle(this);
            txtKdv.Text = "18";
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btnIptal = new System.Windows.Forms.MenuItem();
            this.btnKaydet = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUrunAdi = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFiyat = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKdv = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.btnIptal);
            this.mainMenu1.MenuItems.Add(this.btnKaydet);
            // 
            // btnIptal
            // 
            this.btnIptal.Text = "İptal";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "Ürün Adı";
            // 
            // txtUrunAdi
            // 
            this.txtUrunAdi.Location = new System.Drawing.Point(90, 8);
            this.txtUrunAdi.Name = "txtUrunAdi";
            this.txtUrunAdi.Size = new System.Drawing.Size(130, 21);
            this.txtUrunAdi.TabIndex = 1;
            this.txtUrunAdi.Tag = "001";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "Barkod";
            // 
            // txtBarkod
            // 
            this.txtBarkod.Location = new System.Drawing.Point(90, 34);
            this.txtBarkod.Name = "txtBarkod";
            this.txtBarkod.Size = new System.Drawing.Size(130, 21);
            this.txtBarkod.TabIndex = 2;
            this.txtBarkod.Tag = "001";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "Stok Kodu";
            // 
            // txtStokKodu
            // 
            this.txtStokKodu.Location = new System.Drawing.Point(90, 60);
            this.txtStokKodu.Name = "txtStokKodu";
            this.txtStokKodu.Size = new System.Drawing.Size(130, 21);
            this.txtStokKodu.TabIndex = 3;
            this.txtStokKodu.Tag = "001";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "Fiyat";
            // 
            // txtFiyat
            // 
            this.txtFiyat.Location = new System.Drawing.Point(90, 86);
            this.txtFiyat.Name = "txtFiyat";
            this.txtFiyat.Size = new System.Drawing.Size(130, 21);
            this.txtFiyat.TabIndex = 4;
            this.txtFiyat.Tag = "021";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "KDV %";
            // 
            // txtKdv
            // 
            this.txtKdv.Location = new System.Drawing.Point(90, 112);
            this.txtKdv.Name = "txtKdv";
            this.txtKdv.Size = new System.Drawing.Size(130, 21);
            this.txtKdv.TabIndex = 5;
            this.txtKdv.Tag = "011";
            // 
            // frmHizliUrunekle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtKdv);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFiyat);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtStokKodu);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBarkod);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUrunAdi);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "frmHizliUrunekle";
            this.Text = "Hızlı Ürün Ekle";
            this.ResumeLayout(false);
        }
        #endregion

        private void btnIptal_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds the product (active, no stock, KDV Dahil) with its unit Adet and a price row in
        /// each of the firm's price lists, so that a sale of any price list finds it.
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            double fiyat;
            if (txtUrunAdi.Text.Trim() == "")
            {
                MessageBox.Show("Ürün adını girmediniz", firma.programAdi);
                return;
            }
            // Commas become dots before an invariant-culture parse, so "12,50" and "12.50" both
            // give 12.5. A value with a thousands separator, such as "1.234,50", fails and stops
            // the save.
            if (!double.TryParse(txtFiyat.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out fiyat))
            {
                MessageBox.Show("Geçersiz Fiyat", firma.programAdi);
                return;
            }
            int kdv;
            // An empty or unreadable KDV leaves kdv at 0, with no message.
            int.TryParse(txtKdv.Text, out kdv);
            // On an empty table coalesce gives 1; otherwise the result is one above the highest
            // _stokid, e.g. 41 after 40.
            int _stokid = Convert.ToInt32(veriCE.getdatacell("select coalesce(max(_stokid), 0) + 1 from tblStokkart"));
            // @p4 appears twice, so both the purchase and the sale price get fiyat.
            veriCE.cmd("insert into tblStokkart(stokid, _stokid, firmaid, stokkodu, rfidEtiketi, urunAdi, alisFiyat, satisFiyat, kdv, kdvTipi, canliStok, aktifmi) values(0, @p0, @p1, @p2, '', @p3, @p4, @p4, @p5, 'Dahil', 0, '1')",
                _stokid, firma.firmaid, txtStokKodu.Text, txtUrunAdi.Text, fiyat, kdv);
            veriCE.cmd("insert into tblStokkartBirimleri(stokid, _stokid, birimAdi, katsayi, barkod) values(0, @p0, 'Adet', 1, @p1)", _stokid, txtBarkod.Text);
            // Adds one price row for each price list the firm already has locally. With lists 1
            // and 2, two rows are added, each named by the list's smallest fiyatAdi. A firm with
            // no price rows gets none.
            veriCE.cmd("insert into tblStokFiyatlari(fiyatid, fiyatAdi, stokid, _stokid, indirimliFiyat, doviz, firmaid) select fiyatid, min(fiyatAdi), 0, @p0, @p1, 'TL', firmaid from tblStokFiyatlari where firmaid = @p2 group by fiyatid, firmaid",
                _stokid, fiyat, firma.firmaid);
            if (_frmTicaret != null)
                _frmTicaret.urunListesiDoldur();
            this.Close();
        }
    }

    /// <summary>
    /// Holds a product's stokid and _stokid together, the two ids that tblStokkart stores for each
    /// product.
    /// </summary>
    class cStokid
    {
        public int stokid = 0;
        public int _stokid = 0;

        public cStokid(int stokid, int _stokid)
        {
            this.stokid = stokid;
            this._stokid = _stokid;
        }
    }
}
