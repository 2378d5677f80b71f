/*
 * Shows and saves per-document-type settings. Picking a document type in cmbMenuler loads that
 * type's stored values from ayarlar into the check boxes, radio buttons and price-type combo, and
 * hides the controls that do not apply to it. FormMetni holds the key prefix for the chosen type,
 * and every control's change handler writes its new value straight back through
 * ayarlar.ayarla_manuel under that prefix plus a suffix. Price types are read from
 * tblStokFiyatlari by fiyatListele into cmbFiyatTipi, with listFiyatid kept in the same order so a
 * combo index maps to a price id. The printer tab saves port and baud rate only when its button is
 * pressed, and Tamam lets the owning frmTicaret run ayarlariGetir before the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Collections.Generic;

namespace BeldaNo
{
    public class frmAyarlar : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        public System.Windows.Forms.CheckBox chkOtoYazdir;
        private System.Windows.Forms.ComboBox cmbMenuler;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox chkMiktarOtomatik;
        private System.Windows.Forms.ComboBox cmbFiyatTipi;
        private System.Windows.Forms.Label lblFiyatTipi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlStokKontrolleri;
        private System.Windows.Forms.RadioButton rdStokKontroluYapEngelle;
        private System.Windows.Forms.RadioButton rdStokKontroluYapUyariVer;
        private System.Windows.Forms.RadioButton rdStokKontroluYapma;
        private System.Windows.Forms.Label lblStokKontrolleri;
        private System.Windows.Forms.Label lblAramaTipi;
        private System.Windows.Forms.Panel pnlAramaTipi;
        private System.Windows.Forms.RadioButton rdStokKodu;
        private System.Windows.Forms.RadioButton rdUrunAdi;
        private System.Windows.Forms.RadioButton rdBarkod;
        private MenuItem menuItem2;
        private MenuItem btnTamam;
        private TabControl tbAyarlar;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label2;
        private Label label4;
        private TextBox txtPort;
        private Button btnPortKaydet;
        private ComboBox cmbBaudRate;
        private Label label6;
        private Label label5;
        private Label label7;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Owning form, assigned from outside; when it stays null, Tamam only closes this form.
        /// </summary>
        public frmTicaret _frmTicaret = null;
        /// <summary>
        /// Id of the price type shown for the current document type; 0 means none is selected.
        /// </summary>
        private int gecerliFiyatid = 0;
        /// <summary>
        /// Key prefix such as "Faturalı_Satış_" that the change handlers put in front of each
        /// setting name. It must be set before any control is changed, or values land under the
        /// previous type's keys.
        /// </summary>
        private string FormMetni = "";
        /// <summary>
        /// Price ids in the same order as cmbFiyatTipi.Items, so index i in the combo is the price
        /// whose id is listFiyatid[i].
        /// </summary>
        private List<int> listFiyatid = new List<int>();

        public frmAyarlar()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent because the tab pages are null until it has created
            // them.
            NesneGorselleri.kontrolEkle(tabPage1);
            NesneGorselleri.kontrolEkle(tabPage2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. cmbMenuler's item texts must match the string literals tested in
        /// cmbMenuler_SelectedIndexChanged, and cmbFiyatTipi's design-time items are cleared and
        /// replaced by fiyatListele at load.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.btnTamam = new System.Windows.Forms.MenuItem();
            this.chkOtoYazdir = new System.Windows.Forms.CheckBox();
            this.cmbMenuler = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkMiktarOtomatik = new System.Windows.Forms.CheckBox();
            this.cmbFiyatTipi = new System.Windows.Forms.ComboBox();
            this.lblFiyatTipi = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlStokKontrolleri = new System.Windows.Forms.Panel();
            this.rdStokKontroluYapEngelle = new System.Windows.Forms.RadioButton();
            this.rdStokKontroluYapUyariVer = new System.Windows.Forms.RadioButton();
            this.rdStokKontroluYapma = new System.Windows.Forms.RadioButton();
            this.lblStokKontrolleri = new System.Windows.Forms.Label();
            this.lblAramaTipi = new System.Windows.Forms.Label();
            this.pnlAramaTipi = new System.Windows.Forms.Panel();
            this.rdStokKodu = new System.Windows.Forms.RadioButton();
            this.rdUrunAdi = new System.Windows.Forms.RadioButton();
            this.rdBarkod = new System.Windows.Forms.RadioButton();
            this.tbAyarlar = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnPortKaydet = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlStokKontrolleri.SuspendLayout();
            this.pnlAramaTipi.SuspendLayout();
            this.tbAyarlar.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            this.mainMenu1.MenuItems.Add(this.btnTamam);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "";
            // 
            // btnTamam
            // 
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // chkOtoYazdir
            // 
            this.chkOtoYazdir.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chkOtoYazdir.Location = new System.Drawing.Point(3, 47);
            this.chkOtoYazdir.Name = "chkOtoYazdir";
            this.chkOtoYazdir.Size = new System.Drawing.Size(124, 20);
            this.chkOtoYazdir.TabIndex = 107;
            this.chkOtoYazdir.Text = "Otomatik Yazdır";
            this.chkOtoYazdir.CheckStateChanged += new System.EventHandler(this.chkOtoYazdir_CheckStateChanged);
            // 
            // cmbMenuler
            // 
            this.cmbMenuler.Items.Add("Faturasız Satış");
            this.cmbMenuler.Items.Add("Faturalı Satış");
            this.cmbMenuler.Items.Add("Faturasız Alış");
            this.cmbMenuler.Items.Add("Faturalı Alış");
            this.cmbMenuler.Items.Add("Satış İade");
            this.cmbMenuler.Items.Add("Alış İade");
            this.cmbMenuler.Items.Add("Teklif");
            this.cmbMenuler.Items.Add("Sipariş");
            this.cmbMenuler.Items.Add("Stok Transferi");
            this.cmbMenuler.Location = new System.Drawing.Point(41, 9);
            this.cmbMenuler.Name = "cmbMenuler";
            this.cmbMenuler.Size = new System.Drawing.Size(186, 22);
            this.cmbMenuler.TabIndex = 108;
            this.cmbMenuler.Tag = "001";
            this.cmbMenuler.SelectedIndexChanged += new System.EventHandler(this.cmbMenuler_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Menü";
            // 
            // chkMiktarOtomatik
            // 
            this.chkMiktarOtomatik.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chkMiktarOtomatik.Location = new System.Drawing.Point(110, 47);
            this.chkMiktarOtomatik.Name = "chkMiktarOtomatik";
            this.chkMiktarOtomatik.Size = new System.Drawing.Size(124, 20);
            this.chkMiktarOtomatik.TabIndex = 110;
            this.chkMiktarOtomatik.Text = "Miktar Otomatik";
            this.chkMiktarOtomatik.CheckStateChanged += new System.EventHandler(this.chkMiktarOtomatik_CheckStateChanged);
            // 
            // cmbFiyatTipi
            // 
            this.cmbFiyatTipi.Items.Add("Faturasız Satış");
            this.cmbFiyatTipi.Items.Add("Faturalı Satış");
            this.cmbFiyatTipi.Items.Add("Faturasız Alış");
            this.cmbFiyatTipi.Items.Add("Faturalı Alış");
            this.cmbFiyatTipi.Items.Add("Teklif");
            this.cmbFiyatTipi.Items.Add("Sipariş");
            this.cmbFiyatTipi.Items.Add("Ürün Transferi");
            this.cmbFiyatTipi.Location = new System.Drawing.Point(61, 71);
            this.cmbFiyatTipi.Name = "cmbFiyatTipi";
            this.cmbFiyatTipi.Size = new System.Drawing.Size(152, 22);
            this.cmbFiyatTipi.TabIndex = 112;
            this.cmbFiyatTipi.Tag = "001";
            this.cmbFiyatTipi.SelectedIndexChanged += new System.EventHandler(this.cmbFiyatTipi_SelectedIndexChanged);
            // 
            // lblFiyatTipi
            // 
            this.lblFiyatTipi.Location = new System.Drawing.Point(4, 75);
            this.lblFiyatTipi.Name = "lblFiyatTipi";
            this.lblFiyatTipi.Size = new System.Drawing.Size(100, 20);
            this.lblFiyatTipi.Text = "Fiyat Tipi";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(233, 20);
            this.label3.Text = "________________________________________";
            // 
            // pnlStokKontrolleri
            // 
            this.pnlStokKontrolleri.Controls.Add(this.rdStokKontroluYapEngelle);
            this.pnlStokKontrolleri.Controls.Add(this.rdStokKontroluYapUyariVer);
            this.pnlStokKontrolleri.Controls.Add(this.rdStokKontroluYapma);
            this.pnlStokKontrolleri.Location = new System.Drawing.Point(3, 111);
            this.pnlStokKontrolleri.Name = "pnlStokKontrolleri";
            this.pnlStokKontrolleri.Size = new System.Drawing.Size(200, 77);
            // 
            // rdStokKontroluYapEngelle
            // 
            this.rdStokKontroluYapEngelle.Location = new System.Drawing.Point(3, 52);
            this.rdStokKontroluYapEngelle.Name = "rdStokKontroluYapEngelle";
            this.rdStokKontroluYapEngelle.Size = new System.Drawing.Size(187, 20);
            this.rdStokKontroluYapEngelle.TabIndex = 109;
            this.rdStokKontroluYapEngelle.Text = "Stok Kontrolü Yap. Engelle";
            this.rdStokKontroluYapEngelle.CheckedChanged += new System.EventHandler(this.rdStokKontroluYapEngelle_CheckedChanged);
            // 
            // rdStokKontroluYapUyariVer
            // 
            this.rdStokKontroluYapUyariVer.Location = new System.Drawing.Point(3, 28);
            this.rdStokKontroluYapUyariVer.Name = "rdStokKontroluYapUyariVer";
            this.rdStokKontroluYapUyariVer.Size = new System.Drawing.Size(187, 20);
            this.rdStokKontroluYapUyariVer.TabIndex = 108;
            this.rdStokKontroluYapUyariVer.Text = "Stok Kontrolü Yap. Uyarı Ver";
            this.rdStokKontroluYapUyariVer.CheckedChanged += new System.EventHandler(this.rdStokKontroluYapUyariVer_CheckedChanged);
            // 
            // rdStokKontroluYapma
            // 
            this.rdStokKontroluYapma.Location = new System.Drawing.Point(3, 6);
            this.rdStokKontroluYapma.Name = "rdStokKontroluYapma";
            this.rdStokKontroluYapma.Size = new System.Drawing.Size(142, 20);
            this.rdStokKontroluYapma.TabIndex = 107;
            this.rdStokKontroluYapma.Text = "Stok Kontrolü Yapma";
            this.rdStokKontroluYapma.CheckedChanged += new System.EventHandler(this.rdStokKontroluYapma_CheckedChanged);
            // 
            // lblStokKontrolleri
            // 
            this.lblStokKontrolleri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.lblStokKontrolleri.Location = new System.Drawing.Point(5, 97);
            this.lblStokKontrolleri.Name = "lblStokKontrolleri";
            this.lblStokKontrolleri.Size = new System.Drawing.Size(100, 20);
            this.lblStokKontrolleri.Text = "Stok Kontrolleri";
            // 
            // lblAramaTipi
            // 
            this.lblAramaTipi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.lblAramaTipi.Location = new System.Drawing.Point(5, 194);
            this.lblAramaTipi.Name = "lblAramaTipi";
            this.lblAramaTipi.Size = new System.Drawing.Size(100, 20);
            this.lblAramaTipi.Text = "Arama Tipi";
            // 
            // pnlAramaTipi
            // 
            this.pnlAramaTipi.Controls.Add(this.rdStokKodu);
            this.pnlAramaTipi.Controls.Add(this.rdUrunAdi);
            this.pnlAramaTipi.Controls.Add(this.rdBarkod);
            this.pnlAramaTipi.Location = new System.Drawing.Point(3, 208);
            this.pnlAramaTipi.Name = "pnlAramaTipi";
            this.pnlAramaTipi.Size = new System.Drawing.Size(231, 32);
            // 
            // rdStokKodu
            // 
            this.rdStokKodu.Location = new System.Drawing.Point(143, 6);
            this.rdStokKodu.Name = "rdStokKodu";
            this.rdStokKodu.Size = new System.Drawing.Size(80, 20);
            this.rdStokKodu.TabIndex = 109;
            this.rdStokKodu.Text = "Stok Kodu";
            this.rdStokKodu.CheckedChanged += new System.EventHandler(this.rdStokKodu_CheckedChanged);
            // 
            // rdUrunAdi
            // 
            this.rdUrunAdi.Location = new System.Drawing.Point(69, 6);
            this.rdUrunAdi.Name = "rdUrunAdi";
            this.rdUrunAdi.Size = new System.Drawing.Size(75, 20);
            this.rdUrunAdi.TabIndex = 108;
            this.rdUrunAdi.Text = "Ürün Adı";
            this.rdUrunAdi.CheckedChanged += new System.EventHandler(this.rdUrunAdi_CheckedChanged);
            // 
            // rdBarkod
            // 
            this.rdBarkod.Location = new System.Drawing.Point(2, 6);
            this.rdBarkod.Name = "rdBarkod";
            this.rdBarkod.Size = new System.Drawing.Size(64, 20);
            this.rdBarkod.TabIndex = 107;
            this.rdBarkod.Text = "Barkod";
            this.rdBarkod.CheckedChanged += new System.EventHandler(this.rdBarkod_CheckedChanged);
            // 
            // tbAyarlar
            // 
            this.tbAyarlar.Controls.Add(this.tabPage1);
            this.tbAyarlar.Controls.Add(this.tabPage2);
            this.tbAyarlar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAyarlar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.tbAyarlar.Location = new System.Drawing.Point(0, 0);
            this.tbAyarlar.Name = "tbAyarlar";
            this.tbAyarlar.SelectedIndex = 0;
            this.tbAyarlar.Size = new System.Drawing.Size(240, 268);
            this.tbAyarlar.TabIndex = 116;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbFiyatTipi);
            this.tabPage1.Controls.Add(this.lblAramaTipi);
            this.tabPage1.Controls.Add(this.lblStokKontrolleri);
            this.tabPage1.Controls.Add(this.chkMiktarOtomatik);
            this.tabPage1.Controls.Add(this.cmbMenuler);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.pnlAramaTipi);
            this.tabPage1.Controls.Add(this.chkOtoYazdir);
            this.tabPage1.Controls.Add(this.pnlStokKontrolleri);
            this.tabPage1.Controls.Add(this.lblFiyatTipi);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 243);
            this.tabPage1.Text = "Menü Ayarları";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmbBaudRate);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.btnPortKaydet);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.txtPort);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(240, 243);
            this.tabPage2.Text = "Yazıcı Ayarları";
            // 
            // btnPortKaydet
            // 
            this.btnPortKaydet.Location = new System.Drawing.Point(133, 200);
            this.btnPortKaydet.Name = "btnPortKaydet";
            this.btnPortKaydet.Size = new System.Drawing.Size(82, 24);
            this.btnPortKaydet.TabIndex = 119;
            this.btnPortKaydet.Text = "Kaydet";
            this.btnPortKaydet.Click += new System.EventHandler(this.btnPortKaydet_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(34, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(181, 20);
            this.label4.Text = "Örnek: COM6:";
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtPort.Location = new System.Drawing.Point(34, 61);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(181, 23);
            this.txtPort.TabIndex = 116;
            this.txtPort.Tag = "001";
            this.txtPort.Text = "COM6:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(31, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 20);
            this.label2.Text = "Yazdırılacak Port Numarası";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(7, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(226, 20);
            this.label5.Text = "________________________________________________";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(31, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(199, 20);
            this.label6.Text = "Bits per second (Baud Rate)";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Items.Add("9600");
            this.cmbBaudRate.Items.Add("19200");
            this.cmbBaudRate.Items.Add("38400");
            this.cmbBaudRate.Items.Add("57600");
            this.cmbBaudRate.Location = new System.Drawing.Point(34, 155);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(181, 22);
            this.cmbBaudRate.TabIndex = 127;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(7, 177);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(226, 20);
            this.label7.Text = "________________________________________________";
            // 
            // frmAyarlar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tbAyarlar);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmAyarlar";
            this.Text = "Ayarlar";
            this.Load += new System.EventHandler(this.frmAyarlar_Load);
            this.pnlStokKontrolleri.ResumeLayout(false);
            this.pnlAramaTipi.ResumeLayout(false);
            this.tbAyarlar.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Selects the combo entry whose id equals gecerliFiyatid; for example, with listFiyatid
        /// [3, 7] and gecerliFiyatid 7, index 1 is selected. When the id is absent, the earlier -1
        /// selection stays. Each assignment raises cmbFiyatTipi_SelectedIndexChanged, which writes
        /// the same id back.
        /// </summary>
        private void cmbSatisTipiAdiniAyarla()
        {
            if (gecerliFiyatid == 0)
                cmbFiyatTipi.SelectedIndex = -1;
            for (int i = 0; i < listFiyatid.Count; i++)
            {
                if (listFiyatid[i] == gecerliFiyatid)
                    cmbFiyatTipi.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Loads one document type's settings into the shared controls. Every assignment to a check
        /// box or radio button raises that control's handler, which saves the value under the new
        /// FormMetni. This makes the load also rewrite the same values to storage.
        /// </summary>
        private void cmbMenuler_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All controls are made visible first because an earlier choice may have hidden some;
            // each branch below hides only what its type lacks.
            cmbFiyatTipi.Visible = true;
            pnlStokKontrolleri.Visible = true;
            lblAramaTipi.Visible = true;
            lblFiyatTipi.Visible = true;
            lblStokKontrolleri.Visible = true;
            pnlAramaTipi.Visible = true;
            chkMiktarOtomatik.Visible = true;
            chkOtoYazdir.Visible = true;

            gecerliFiyatid = 0;
            // -1 makes cmbFiyatTipi_SelectedIndexChanged return at once, so clearing the selection
            // writes nothing.
            cmbFiyatTipi.SelectedIndex = -1;

            if (cmbMenuler.Text == "Faturasız Satış")
            {
                FormMetni = "Faturasız_Satış_";
                // Stored search type "0", "1" or "2" selects barcode, product name or stock code.
                // Any other value leaves the radio buttons as they were.
                if (ayarlar.Faturasız_Satış_Arama_Tipi == "0")
                    rdBarkod.Checked = true;
                else if (ayarlar.Faturasız_Satış_Arama_Tipi == "1")
                    rdUrunAdi.Checked = true;
                else if (ayarlar.Faturasız_Satış_Arama_Tipi == "2")
                    rdStokKodu.Checked = true;

                // A stored price that cannot be converted throws and is caught, leaving
                // gecerliFiyatid at 0 and the combo empty.
                try
                {
                    gecerliFiyatid = Convert.ToInt32(ayarlar.Faturasız_Satış_Fiyatı);
                }
                catch
                {
                    gecerliFiyatid = 0;
                }
                cmbSatisTipiAdiniAyarla();

                // Flags are stored as "0"/"1", the strings that Convert.ToByte(bool) produces in
                // the check-box handlers.
                if (ayarlar.Faturasız_Satış_Miktar_Otomatik == "0")
                    chkMiktarOtomatik.Checked = false;
                else if (ayarlar.Faturasız_Satış_Miktar_Otomatik == "1")
                    chkMiktarOtomatik.Checked = true;

                if (ayarlar.Faturasız_Satış_Oto_Yazdır == "0")
                    chkOtoYazdir.Checked = false;
                else if (ayarlar.Faturasız_Satış_Oto_Yazdır == "1")
                    chkOtoYazdir.Checked = true;

                // Non-invoice sales read Stok_Kontrolleri_Tipi while invoiced sales read
                // Stok_Kontrol_Tipi; the radio handlers pick the suffix by the same split.
                if (ayarlar.Faturasız_Satış_Stok_Kontrolleri_Tipi == "0")
                    rdStokKontroluYapma.Checked = true;
                else if (ayarlar.Faturasız_Satış_Stok_Kontrolleri_Tipi == "1")
                    rdStokKontroluYapUyariVer.Checked = true;
                else if (ayarlar.Faturasız_Satış_Stok_Kontrolleri_Tipi == "2")
                    rdStokKontroluYapEngelle.Checked = true;
            }

            else if (cmbMenuler.Text == "Faturalı Satış")
            {
                FormMetni = "Faturalı_Satış_";
                if (ayarlar.Faturalı_Satış_Arama_Tipi == "0")
                    rdBarkod.Checked = true;
                else if (ayarlar.Faturalı_Satış_Arama_Tipi == "1")
                    rdUrunAdi.Checked = true;
                else if (ayarlar.Faturalı_Satış_Arama_Tipi == "2")
                    rdStokKodu.Checked = true;

                try
                {
                    gecerliFiyatid = Convert.ToInt32(ayarlar.Faturalı_Satış_Fiyatı);
                }
                catch
                {
                    gecerliFiyatid = 0;
                }
                cmbSatisTipiAdiniAyarla();

                if (ayarlar.Faturalı_Satış_Miktar_Otomatik == "0")
                    chkMiktarOtomatik.Checked = false;
                else if (ayarlar.Faturalı_Satış_Miktar_Otomatik == "1")
                    chkMiktarOtomatik.Checked = true;

                if (ayarlar.Faturalı_Satış_Oto_Yazdır == "0")
                    chkOtoYazdir.Checked = false;
                else if (ayarlar.Faturalı_Satış_Oto_Yazdır == "1")
                    chkOtoYazdir.Checked = true;

                if (ayarlar.Faturalı_Satış_Stok_Kontrol_Tipi == "0")
                    rdStokKontroluYapma.Checked = true;
                else if (ayarlar.Faturalı_Satış_Stok_Kontrol_Tipi == "1")
                    rdStokKontroluYapUyariVer.Checked = true;
                else if (ayarlar.Faturalı_Satış_Stok_Kontrol_Tipi == "2")
                    rdStokKontroluYapEngelle.Checked = true;
            }

            else if (cmbMenuler.Text == "Faturasız Alış")
            {
                // Purchase types have no price type or stock check, so those controls are hidden
                // and gecerliFiyatid stays 0.
                FormMetni = "Faturasız_Alış_";

                cmbFiyatTipi.Text = "";
                cmbFiyatTipi.Visible = false;
                lblFiyatTipi.Visible = false;
                pnlStokKontrolleri.Visible = false;
                lblStokKontrolleri.Visible = false;

                if (ayarlar.Faturasız_Alış_Miktar_Otomatik == "0")
                    chkMiktarOtomatik.Checked = false;
                else if (ayarlar.Faturasız_Alış_Miktar_Otomatik == "1")
                    chkMiktarOtomatik.Checked = true;

                if (ayarlar.Faturasız_Alış_Oto_Yazdır == "0")
                    chkOtoYazdir.Checked = false;
                else if (ayarlar.Faturasız_Alış_Oto_Yazdır == "1")
                    chkOtoYazdir.Checked = true;

                if (ayarlar.Faturasız_Alış_Arama_Tipi == "0")
                    rdBarkod.Checked = true;
                else if (ayarlar.Faturasız_Alış_Arama_Tipi == "1")
                    rdUrunAdi.Checked = true;
                else if (ayarlar.Faturasız_Alış_Arama_Tipi == "2")
                    rdStokKodu.Checked = true;
            }

            else if (cmbMenuler.Text == "Faturalı Alış")
            {
                FormMetni = "Faturalı_Alış_";
                cmbFiyatTipi.Text = "";
                cmbFiyatTipi.Visible = false;
                lblFiyatTipi.Visible = false;
                pnlStokKontrolleri.Visible = false;
                lblStokKontrolleri.Visible = false;

                if (ayarlar.Faturalı_Alış_Miktar_Otomatik == "0")
                    chkMiktarOtomatik.Checked = false;
                else if (ayarlar.Faturalı_Alış_Miktar_Otomatik == "1")
                    chkMiktarOtomatik.Checked = true;

                if (ayarlar.Faturalı_Alış_Oto_Yazdır == "0")
                    chkOtoYazdir.Checked = false;
                else if (ayarlar.Faturalı_Alış_Oto_Yazdır == "1")
                    chkOtoYazdir.Checked = true;

                if (ayarlar.Faturalı_Alış_Arama_Tipi == "0")
                    rdBarkod.Checked = true;
                else if (ayarlar.Faturalı_Alış_Arama_Tipi == "1")
                    rdUrunAdi.Checked = true;
                else if (ayarlar.Faturalı_Alış_Arama_Tipi == "2")
                    rdStokKodu.Checked = true;
            }

            else if (cmbMenuler.Text == "Satış İade")
            {
                // The prefix contains neither "Faturasız" nor "Faturalı". The stock-check radio
                // handlers therefore write nothing for this type, and this branch loads no
                // stock-check value.
                FormMetni = "İade_Satış_";
                if (ayarlar.İade_Satış_Arama_Tipi == "0")
                    rdBarkod.Checked = true;
                else if (ayarlar.İade_Satış_Arama_Tipi == "1")
                    rdUrunAdi.Checked = true;
                else if (ayarlar.İade_Satış_Arama_Tipi == "2")
                    rdStokKodu.Checked = true;

                try
                {
                    gecerliFiyatid = Convert.ToInt32(ayarlar.İade_Satış_Fiyatı);
                }
                catch
                {
                    gecerliFiyatid = 0;
                }
                cmbSatisTipiAdiniAyarla();

                if (ayarlar.İade_Satış_Miktar_Otomatik == "0")
                    chkMiktarOtomatik.Checked = false;
                else if (ayarlar.İade_Satış_Miktar_Otomatik == "1")
                    chkMiktarOtomatik.Checked = true;

                if (ayarlar.İade_Satış_Oto_Yazdır == "0")
                    chkOtoYazdir.Checked = false;
                else if (ayarlar.İade_Satış_Oto_Yazdır == "1")
                    chkOtoYazdir.Checked = true;
            }

            else if (cmbMenuler.Text == "Alış İade")
            {
                FormMetni = "İade_Alış_";
                cmbFiyatTipi.Text = "";
                cmbFiyatTipi.Visible = false;
                lblFiyatTipi.Visible = false;
                pnlStokKontrolleri.Visible = false;
                lblStokKontrolleri.Visible = false;

                if (ayarlar.İade_Alış_Miktar_Otomatik == "0")
                    chkMiktarOtomatik.Checked = false;
                else if (ayarlar.İade_Alış_Miktar_Otomatik == "1")
                    chkMiktarOtomatik.Checked = true;

                if (ayarlar.İade_Alış_Oto_Yazdır == "0")
                    chkOtoYazdir.Checked = false;
                else if (ayarlar.İade_Alış_Oto_Yazdır == "1")
                    chkOtoYazdir.Checked = true;

                if (ayarlar.İade_Alış_Arama_Tipi == "0")
                    rdBarkod.Checked = true;
                else if (ayarlar.İade_Alış_Arama_Tipi == "1")
                    rdUrunAdi.Checked = true;
                else if (ayarlar.İade_Alış_Arama_Tipi == "2")
                    rdStokKodu.Checked = true;
            }

            else if (cmbMenuler.Text == "Teklif")
            {
                FormMetni = "Teklif_";
                // Quotations have no stock check, auto-print or automatic quantity setting.
                pnlStokKontrolleri.Visible = false;
                lblStokKontrolleri.Visible = false;
                chkMiktarOtomatik.Visible = false;
                chkOtoYazdir.Visible = false;
                if (ayarlar.Teklif_Arama_Tipi == "0")
                    rdBarkod.Checked = true;
                else if (ayarlar.Teklif_Arama_Tipi == "1")
                    rdUrunAdi.Checked = true;
                else if (ayarlar.Teklif_Arama_Tipi == "2")
                    rdStokKodu.Checked = true;

                try
                {
                    gecerliFiyatid = Convert.ToInt32(ayarlar.Teklif_Fiyatı);
                }
                catch
                {
                    gecerliFiyatid = 0;
                }
                cmbSatisTipiAdiniAyarla();
            }

            else if (cmbMenuler.Text == "Sipariş")
            {
                // Orders keep only the search type visible.
                FormMetni = "Sipariş_";
                cmbFiyatTipi.Text = "";
                cmbFiyatTipi.Visible = false;
                lblFiyatTipi.Visible = false;
                pnlStokKontrolleri.Visible = false;
                lblStokKontrolleri.Visible = false;
                chkMiktarOtomatik.Visible = false;
                chkOtoYazdir.Visible = false;

                if (ayarlar.Sipariş_Arama_Tipi == "0")
                    rdBarkod.Checked = true;
                else if (ayarlar.Sipariş_Arama_Tipi == "1")
                    rdUrunAdi.Checked = true;
                else if (ayarlar.Sipariş_Arama_Tipi == "2")
                    rdStokKodu.Checked = true;
            }

            else if (cmbMenuler.Text == "Stok Transferi")
            {
                // Every per-type control is hidden and FormMetni is not reassigned; no setting is
                // loaded for this type.
                cmbFiyatTipi.Text = "";
                cmbFiyatTipi.Visible = false;
                lblFiyatTipi.Visible = false;
                pnlStokKontrolleri.Visible = false;
                lblStokKontrolleri.Visible = false;
                lblAramaTipi.Visible = false;
                pnlAramaTipi.Visible = false;
                chkMiktarOtomatik.Visible = false;
                chkOtoYazdir.Visible = false;
                lblFiyatTipi.Visible = false;
                cmbFiyatTipi.Visible = false;
                lblFiyatTipi.Visible = false;
            }

            else
                MessageBox.Show("Lütfen geçerli bir menü ismi seçin", firma.programAdi);
        }

        /// <summary>
        /// The price lists are read first; then selecting index 0 raises
        /// cmbMenuler_SelectedIndexChanged, so the first document type's settings, its price type
        /// among them, are loaded as the form opens.
        /// </summary>
        private void frmAyarlar_Load(object sender, EventArgs e)
        {
            fiyatListele();
            cmbMenuler.SelectedIndex = 0;

            // Port and baud rate are only shown here; they are saved only by btnPortKaydet_Click.
            txtPort.Text = ayarlar.Yazıcı_Portu;
            cmbBaudRate.Text = ayarlar.Baud_Rate;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            // Runs the owner's ayarlariGetir before closing. The per-type settings were already
            // written by the change handlers as the user edited them.
            if (_frmTicaret != null)
                _frmTicaret.ayarlariGetir(sender, e);

            this.Close();
        }

        private void btnPortKaydet_Click(object sender, EventArgs e)
        {
            // Stores the text exactly as typed, such as "COM6:", with no format check.
            ayarlar.ayarla_manuel("Yazıcı_Portu", txtPort.Text);
            ayarlar.ayarla_manuel("Baud_Rate", cmbBaudRate.Text);

            MessageBox.Show("Yazıcı Ayarları Kaydedildi", firma.programAdi);
        }

        private void chkOtoYazdir_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked true becomes "1" and false "0". With FormMetni "Teklif_" the key is
            // "Teklif_Oto_Yazdır".
            ayarlar.ayarla_manuel(FormMetni + "Oto_Yazdır", Convert.ToByte(chkOtoYazdir.Checked).ToString());
        }

        private void chkMiktarOtomatik_CheckStateChanged(object sender, EventArgs e)
        {
            ayarlar.ayarla_manuel(FormMetni + "Miktar_Otomatik", Convert.ToByte(chkMiktarOtomatik.Checked).ToString());
        }

        /// <summary>
        /// Unchecking a radio button also raises CheckedChanged, so the Checked test keeps only the
        /// newly selected button writing. The prefix decides the key suffix, and prefixes with
        /// neither word are skipped.
        /// </summary>
        private void rdStokKontroluYapma_CheckedChanged(object sender, EventArgs e)
        {
            if (rdStokKontroluYapma.Checked && FormMetni.IndexOf("Faturasız") > -1)
                ayarlar.ayarla_manuel(FormMetni + "Stok_Kontrolleri_Tipi", "0");

            else if (rdStokKontroluYapma.Checked && FormMetni.IndexOf("Faturalı") > -1)
                ayarlar.ayarla_manuel(FormMetni + "Stok_Kontrol_Tipi", "0");
        }

        private void rdStokKontroluYapUyariVer_CheckedChanged(object sender, EventArgs e)
        {
            if (rdStokKontroluYapUyariVer.Checked && FormMetni.IndexOf("Faturasız") > -1)
                ayarlar.ayarla_manuel(FormMetni + "Stok_Kontrolleri_Tipi", "1");

            else if (rdStokKontroluYapUyariVer.Checked && FormMetni.IndexOf("Faturalı") > -1)
                ayarlar.ayarla_manuel(FormMetni + "Stok_Kontrol_Tipi", "1");
        }

        private void rdStokKontroluYapEngelle_CheckedChanged(object sender, EventArgs e)
        {
            if (rdStokKontroluYapEngelle.Checked && FormMetni.IndexOf("Faturasız") > -1)
                ayarlar.ayarla_manuel(FormMetni + "Stok_Kontrolleri_Tipi", "2");

            else if (rdStokKontroluYapEngelle.Checked && FormMetni.IndexOf("Faturalı") > -1)
                ayarlar.ayarla_manuel(FormMetni + "Stok_Kontrol_Tipi", "2");

        }

        /// <summary>
        /// Selecting one radio button in the panel unchecks its siblings and raises their handlers
        /// too; only the button now checked writes its code.
        /// </summary>
        private void rdBarkod_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBarkod.Checked)
                ayarlar.ayarla_manuel(FormMetni + "Arama_Tipi", "0");
        }

        private void rdUrunAdi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdUrunAdi.Checked)
                ayarlar.ayarla_manuel(FormMetni + "Arama_Tipi", "1");
        }

        private void rdStokKodu_CheckedChanged(object sender, EventArgs e)
        {
            if (rdStokKodu.Checked)
                ayarlar.ayarla_manuel(FormMetni + "Arama_Tipi", "2");
        }

        private void cmbFiyatTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 occurs after resets and Items.Clear; returning avoids indexing listFiyatid with
            // -1.
            if (cmbFiyatTipi.SelectedIndex == -1) return;

            // The selected index maps through listFiyatid to the stored id; for example, index 1
            // with listFiyatid [3, 7] saves "7".
            gecerliFiyatid = listFiyatid[cmbFiyatTipi.SelectedIndex];
            ayarlar.ayarla_manuel(FormMetni + "Fiyatı", gecerliFiyatid.ToString());
        }

        /// <summary>
        /// Refills the price combo for the current firma. Both lists are cleared together so their
        /// indices stay aligned.
        /// </summary>
        private void fiyatListele()
        {
            try
            {
                listFiyatid.Clear();
                cmbFiyatTipi.Items.Clear();

                // Rows come from tblStokFiyatlari filtered by firma.firmaid; one price id may
                // appear in several rows.
                SqlCeDataReader rdr = veriCE.getdatareader("Select fiyatid, fiyatAdi from tblStokFiyatlari where firmaid = " + firma.firmaid);
                while (rdr.Read())
                {
                    bool listedeVarmi = false;
                    // Linear search for the id already added; a repeated fiyatid keeps the name
                    // from its first row.
                    for (int i = 0; i < listFiyatid.Count; i++)
                    {
                        if (listFiyatid[i] == Convert.ToInt32(rdr["fiyatid"]))
                        {
                            listedeVarmi = true;
                            break;
                        }
                    }

                    if (!listedeVarmi)
                    {
                        listFiyatid.Add(Convert.ToInt32(rdr["fiyatid"]));
                        cmbFiyatTipi.Items.Add(rdr["fiyatAdi"].ToString());
                    }
                }
                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception hata)
            {
                // Any failure while querying or reading is shown as a message, and the lists keep
                // whatever was added before it.
                MessageBox.Show(hata.Message);
            }
        }
    }
}
