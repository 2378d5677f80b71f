/*
 * Adds a customer on the handheld alone. btnKaydet_Click needs only a first name, takes the next
 * free _cariid and inserts the row with cariid 0 through veriCE. When the opener has set
 * _frmTicaret, it reloads that form's customer list and selects the new entry before closing.
 */
using System;
using System.Windows.Forms;

namespace BeldaNo
{
    /// <summary>
    /// Adds a customer as the handheld's own (cariid 0, its own _cariid) from frmTicaret's + link.
    /// </summary>
    public class frmHizlicariekle : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem btnIptal;
        private System.Windows.Forms.MenuItem btnKaydet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAdi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSoyadi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAdres;
        public frmTicaret _frmTicaret = null;

        public frmHizlicariekle()
        {
            InitializeComponent();
            NesneGorselleri.kontrolEkle(this);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btnIptal = new System.Windows.Forms.MenuItem();
            this.btnKaydet = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAdi = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSoyadi = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAdres = new System.Windows.Forms.TextBox();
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
            this.label1.Text = "Adı";
            // 
            // txtAdi
            // 
            this.txtAdi.Location = new System.Drawing.Point(90, 8);
            this.txtAdi.Name = "txtAdi";
            this.txtAdi.Size = new System.Drawing.Size(130, 21);
            this.txtAdi.TabIndex = 1;
            this.txtAdi.Tag = "001";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "Soyadı";
            // 
            // txtSoyadi
            // 
            this.txtSoyadi.Location = new System.Drawing.Point(90, 34);
            this.txtSoyadi.Name = "txtSoyadi";
            this.txtSoyadi.Size = new System.Drawing.Size(130, 21);
            this.txtSoyadi.TabIndex = 2;
            this.txtSoyadi.Tag = "001";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "Telefon";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(90, 60);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(130, 21);
            this.txtTel.TabIndex = 3;
            this.txtTel.Tag = "001";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "Adres";
            // 
            // txtAdres
            // 
            this.txtAdres.Location = new System.Drawing.Point(90, 86);
            this.txtAdres.Name = "txtAdres";
            this.txtAdres.Size = new System.Drawing.Size(130, 21);
            this.txtAdres.TabIndex = 4;
            this.txtAdres.Tag = "001";
            // 
            // frmHizlicariekle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtAdres);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSoyadi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAdi);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "frmHizlicariekle";
            this.Text = "Hızlı Cari Ekle";
            this.ResumeLayout(false);
        }
        #endregion

        private void btnIptal_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds the customer with a zero balance, refreshes the sale's customer list, selects the
        /// new customer there and closes.
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (txtAdi.Text.Trim() == "")
            {
                MessageBox.Show("Cari adını girmediniz", firma.programAdi);
                return;
            }
            // On an empty table coalesce gives 1; otherwise the result is the highest _cariid plus
            // one. The number is reused below to find the new entry in the list.
            int _cariid = Convert.ToInt32(veriCE.getdatacell("select coalesce(max(_cariid), 0) + 1 from tblCariBilgileri"));
            // Soyadı, telefon and adres may be empty, and gsm, fax and the tax fields are stored
            // as empty strings.
            veriCE.cmd("insert into tblCariBilgileri(cariid, _cariid, firmaid, adi, soyadi, adres, tel, gsm, fax, vergiDaire, vergiNo, bakiye, bakiyeDurumu) values(0, @p0, @p1, @p2, @p3, @p4, @p5, '', '', '', '', 0, '')",
                _cariid, firma.firmaid, txtAdi.Text, txtSoyadi.Text, txtAdres.Text, txtTel.Text);
            if (_frmTicaret != null)
            {
                // The reload must come before the search, or the new customer is not yet among the
                // items.
                _frmTicaret.cariListesiniYenile();
                // Find also searches nested controls, and [0] throws when frmTicaret has no
                // control named cmbCariler.
                ComboBox cmbCariler = (ComboBox)_frmTicaret.Controls.Find("cmbCariler", true)[0];
                // Each item's Value is read as a cCariid and matched on _cariid; if several items
                // match, the last one stays selected.
                for (int i = 0; i < cmbCariler.Items.Count; i++)
                    if (((cCariid)((ComboboxItem)cmbCariler.Items[i]).Value)._cariid == _cariid)
                        cmbCariler.SelectedIndex = i;
            }
            this.Close();
        }
    }
}
