namespace BeldaNo
{
    partial class frmTicaret
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTicaret));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btnAnaMenu = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.btnEkle = new System.Windows.Forms.MenuItem();
            this.btnSil = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.btnMiktarDuzelt = new System.Windows.Forms.MenuItem();
            this.btnBirimFiyatDegis = new System.Windows.Forms.MenuItem();
            this.btnIsk1Degis = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.btnPesin = new System.Windows.Forms.MenuItem();
            this.btnAcikHesap = new System.Windows.Forms.MenuItem();
            this.btnKrediKarti = new System.Windows.Forms.MenuItem();
            this.btnPos = new System.Windows.Forms.MenuItem();
            this.btnislemiBitir = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.btnCarisizislem = new System.Windows.Forms.MenuItem();
            this.btnCariSecimi = new System.Windows.Forms.MenuItem();
            this.btnCariListesiniYenile = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.btnAramaTipiBarkod = new System.Windows.Forms.MenuItem();
            this.btnAramaTipiUrunAdi = new System.Windows.Forms.MenuItem();
            this.btnAramaTipiStokKodu = new System.Windows.Forms.MenuItem();
            this.btnCiktiFaturaAyarlari = new System.Windows.Forms.MenuItem();
            this.btnDigerAyarlar = new System.Windows.Forms.MenuItem();
            this.btnislemiiptalEt = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.btnCiktiOnizleme = new System.Windows.Forms.MenuItem();
            this.btnYazdir = new System.Windows.Forms.MenuItem();
            this.btnYazdirSiparisFisi = new System.Windows.Forms.MenuItem();
            this.btnYazdirFatura = new System.Windows.Forms.MenuItem();
            this.pnlCari = new System.Windows.Forms.Panel();
            this.cmbCariler = new System.Windows.Forms.ComboBox();
            this.btnCariEkle = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlUrunMiktar = new System.Windows.Forms.Panel();
            this.pnlMiktar = new System.Windows.Forms.Panel();
            this.txtMiktar = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlUrunSecimi = new System.Windows.Forms.Panel();
            this.pnlStokKodu = new System.Windows.Forms.Panel();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnUrunEkle3 = new System.Windows.Forms.LinkLabel();
            this.pnlUrunAra = new System.Windows.Forms.Panel();
            this.cmbUrunAdi = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUrunEkle2 = new System.Windows.Forms.LinkLabel();
            this.pnlBarkod = new System.Windows.Forms.Panel();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.lblAramatürü = new System.Windows.Forms.Label();
            this.btnUrunEkle1 = new System.Windows.Forms.LinkLabel();
            this.pnlAlt = new System.Windows.Forms.Panel();
            this.txtiskonto = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTutar = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dgTicaret = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn9 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn10 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn11 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn12 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn13 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn14 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn19 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn15 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn16 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn17 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn18 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.pnlFiyatdegis = new System.Windows.Forms.Panel();
            this.txtIsk1Degis = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBirimFiyatDegisBarkod = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBirimFiyatDegisUrunisim = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnFiyatDegistiriptal = new System.Windows.Forms.Button();
            this.btnFiyatDegistirKaydet = new System.Windows.Forms.Button();
            this.txtBirimFiyatDegis = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlCari.SuspendLayout();
            this.pnlUrunMiktar.SuspendLayout();
            this.pnlMiktar.SuspendLayout();
            this.pnlUrunSecimi.SuspendLayout();
            this.pnlStokKodu.SuspendLayout();
            this.pnlUrunAra.SuspendLayout();
            this.pnlBarkod.SuspendLayout();
            this.pnlAlt.SuspendLayout();
            this.pnlFiyatdegis.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.btnAnaMenu);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // btnAnaMenu
            // 
            this.btnAnaMenu.Text = "Ana Menü";
            this.btnAnaMenu.Click += new System.EventHandler(this.btnAnaMenu_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.btnEkle);
            this.menuItem2.MenuItems.Add(this.btnSil);
            this.menuItem2.MenuItems.Add(this.menuItem4);
            this.menuItem2.MenuItems.Add(this.menuItem6);
            this.menuItem2.MenuItems.Add(this.menuItem18);
            this.menuItem2.MenuItems.Add(this.btnislemiiptalEt);
            this.menuItem2.MenuItems.Add(this.menuItem1);
            this.menuItem2.MenuItems.Add(this.btnCiktiOnizleme);
            this.menuItem2.MenuItems.Add(this.btnYazdir);
            this.menuItem2.MenuItems.Add(this.btnYazdirSiparisFisi);
            this.menuItem2.MenuItems.Add(this.btnYazdirFatura);
            this.menuItem2.Text = "İşlemler";
            // 
            // btnEkle
            // 
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // btnSil
            // 
            this.btnSil.Text = "Sil";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.MenuItems.Add(this.btnMiktarDuzelt);
            this.menuItem4.MenuItems.Add(this.btnBirimFiyatDegis);
            this.menuItem4.MenuItems.Add(this.btnIsk1Degis);
            this.menuItem4.Text = "Düzenle";
            // 
            // btnMiktarDuzelt
            // 
            this.btnMiktarDuzelt.Text = "Miktar Değiş";
            this.btnMiktarDuzelt.Click += new System.EventHandler(this.btnMiktarDuzelt_Click);
            // 
            // btnBirimFiyatDegis
            // 
            this.btnBirimFiyatDegis.Text = "B.Fiyat Değiş";
            this.btnBirimFiyatDegis.Click += new System.EventHandler(this.btnBirimFiyatDegis_Click);
            // 
            // btnIsk1Degis
            // 
            this.btnIsk1Degis.Text = "isk1 Değiş";
            this.btnIsk1Degis.Click += new System.EventHandler(this.btnBirimFiyatDegis_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.MenuItems.Add(this.btnPesin);
            this.menuItem6.MenuItems.Add(this.btnAcikHesap);
            this.menuItem6.MenuItems.Add(this.btnKrediKarti);
            this.menuItem6.MenuItems.Add(this.btnPos);
            this.menuItem6.MenuItems.Add(this.btnislemiBitir);
            this.menuItem6.Text = "İşlemi Sonlandır";
            // 
            // btnPesin
            // 
            this.btnPesin.Text = "Peşin";
            this.btnPesin.Click += new System.EventHandler(this.btnPesin_Click);
            // 
            // btnAcikHesap
            // 
            this.btnAcikHesap.Text = "Açık Hesap";
            this.btnAcikHesap.Click += new System.EventHandler(this.btnAcikHesap_Click);
            // 
            // btnKrediKarti
            // 
            this.btnKrediKarti.Enabled = false;
            this.btnKrediKarti.Text = "Kredi Kartı";
            this.btnKrediKarti.Click += new System.EventHandler(this.btnKrediKarti_Click);
            // 
            // btnPos
            // 
            this.btnPos.Text = "Pos";
            this.btnPos.Click += new System.EventHandler(this.btnPos_Click);
            // 
            // btnislemiBitir
            // 
            this.btnislemiBitir.Enabled = false;
            this.btnislemiBitir.Text = "İşlemi Bitir";
            this.btnislemiBitir.Click += new System.EventHandler(this.btnislemiBitir_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.MenuItems.Add(this.menuItem19);
            this.menuItem18.MenuItems.Add(this.menuItem23);
            this.menuItem18.MenuItems.Add(this.btnCiktiFaturaAyarlari);
            this.menuItem18.MenuItems.Add(this.btnDigerAyarlar);
            this.menuItem18.Text = "Ayarlar";
            // 
            // menuItem19
            // 
            this.menuItem19.MenuItems.Add(this.btnCarisizislem);
            this.menuItem19.MenuItems.Add(this.btnCariSecimi);
            this.menuItem19.MenuItems.Add(this.btnCariListesiniYenile);
            this.menuItem19.Text = "Cari";
            // 
            // btnCarisizislem
            // 
            this.btnCarisizislem.Text = "Carisiz İşlem";
            this.btnCarisizislem.Click += new System.EventHandler(this.btnCarisizislem_Click);
            // 
            // btnCariSecimi
            // 
            this.btnCariSecimi.Text = "Cari Seçimi";
            this.btnCariSecimi.Click += new System.EventHandler(this.btnCariSecimi_Click);
            // 
            // btnCariListesiniYenile
            // 
            this.btnCariListesiniYenile.Text = "Listeyi Yenile";
            this.btnCariListesiniYenile.Click += new System.EventHandler(this.btnCariListesiniYenile_Click);
            // 
            // menuItem23
            // 
            this.menuItem23.MenuItems.Add(this.btnAramaTipiBarkod);
            this.menuItem23.MenuItems.Add(this.btnAramaTipiUrunAdi);
            this.menuItem23.MenuItems.Add(this.btnAramaTipiStokKodu);
            this.menuItem23.Text = "Arama Tipi";
            // 
            // btnAramaTipiBarkod
            // 
            this.btnAramaTipiBarkod.Text = "Barkod";
            this.btnAramaTipiBarkod.Click += new System.EventHandler(this.btnAramaTipiBarkod_Click);
            // 
            // btnAramaTipiUrunAdi
            // 
            this.btnAramaTipiUrunAdi.Text = "Ürün Adı";
            this.btnAramaTipiUrunAdi.Click += new System.EventHandler(this.btnAramaTipiUrunAdi_Click);
            // 
            // btnAramaTipiStokKodu
            // 
            this.btnAramaTipiStokKodu.Text = "Stok Kodu";
            this.btnAramaTipiStokKodu.Click += new System.EventHandler(this.btnAramaTipiStokKodu_Click);
            // 
            // btnCiktiFaturaAyarlari
            // 
            this.btnCiktiFaturaAyarlari.Text = "Fatura Ayarları";
            this.btnCiktiFaturaAyarlari.Click += new System.EventHandler(this.btnCiktiFaturaAyarlari_Click);
            // 
            // btnDigerAyarlar
            // 
            this.btnDigerAyarlar.Text = "Menü Ayarları";
            this.btnDigerAyarlar.Click += new System.EventHandler(this.btnDigerAyarlar_Click);
            // 
            // btnislemiiptalEt
            // 
            this.btnislemiiptalEt.Text = "Iptal Et";
            this.btnislemiiptalEt.Click += new System.EventHandler(this.btnislemiiptalEt_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // btnCiktiOnizleme
            // 
            this.btnCiktiOnizleme.Text = "Önizle (Fiş)";
            this.btnCiktiOnizleme.Click += new System.EventHandler(this.btnCiktiOnizleme_Click);
            // 
            // btnYazdir
            // 
            this.btnYazdir.Text = "Yazdır (Fiş)";
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // btnYazdirSiparisFisi
            // 
            this.btnYazdirSiparisFisi.Text = "Yazdır (Çıktı)";
            this.btnYazdirSiparisFisi.Click += new System.EventHandler(this.btnYazdirSiparisFisi_Click);
            // 
            // btnYazdirFatura
            // 
            this.btnYazdirFatura.Text = "Yazdır (Fatura)";
            this.btnYazdirFatura.Click += new System.EventHandler(this.btnYazdirFatura_Click);
            // 
            // pnlCari
            // 
            this.pnlCari.Controls.Add(this.cmbCariler);
            this.pnlCari.Controls.Add(this.btnCariEkle);
            this.pnlCari.Controls.Add(this.label1);
            this.pnlCari.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCari.Location = new System.Drawing.Point(0, 0);
            this.pnlCari.Name = "pnlCari";
            this.pnlCari.Size = new System.Drawing.Size(240, 22);
            // 
            // cmbCariler
            // 
            this.cmbCariler.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbCariler.Location = new System.Drawing.Point(33, 0);
            this.cmbCariler.Name = "cmbCariler";
            this.cmbCariler.Size = new System.Drawing.Size(184, 22);
            this.cmbCariler.TabIndex = 1;
            this.cmbCariler.Tag = "001";
            this.cmbCariler.SelectedIndexChanged += new System.EventHandler(this.cmbCariler_SelectedIndexChanged);
            // 
            // btnCariEkle
            // 
            this.btnCariEkle.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCariEkle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnCariEkle.Location = new System.Drawing.Point(217, 0);
            this.btnCariEkle.Name = "btnCariEkle";
            this.btnCariEkle.Size = new System.Drawing.Size(23, 22);
            this.btnCariEkle.TabIndex = 2;
            this.btnCariEkle.Text = "+";
            this.btnCariEkle.Click += new System.EventHandler(this.btnCariEkle_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 18);
            this.label1.Text = "Cari";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlUrunMiktar
            // 
            this.pnlUrunMiktar.Controls.Add(this.pnlMiktar);
            this.pnlUrunMiktar.Controls.Add(this.pnlUrunSecimi);
            this.pnlUrunMiktar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUrunMiktar.Location = new System.Drawing.Point(0, 22);
            this.pnlUrunMiktar.Name = "pnlUrunMiktar";
            this.pnlUrunMiktar.Size = new System.Drawing.Size(240, 21);
            // 
            // pnlMiktar
            // 
            this.pnlMiktar.Controls.Add(this.txtMiktar);
            this.pnlMiktar.Controls.Add(this.label3);
            this.pnlMiktar.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMiktar.Location = new System.Drawing.Point(181, 0);
            this.pnlMiktar.Name = "pnlMiktar";
            this.pnlMiktar.Size = new System.Drawing.Size(59, 21);
            // 
            // txtMiktar
            // 
            this.txtMiktar.BackColor = System.Drawing.Color.White;
            this.txtMiktar.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtMiktar.Location = new System.Drawing.Point(24, 0);
            this.txtMiktar.Multiline = true;
            this.txtMiktar.Name = "txtMiktar";
            this.txtMiktar.Size = new System.Drawing.Size(35, 21);
            this.txtMiktar.TabIndex = 95;
            this.txtMiktar.Tag = "021";
            this.txtMiktar.Text = "1";
            this.txtMiktar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMiktar_KeyDown);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 20);
            this.label3.Text = "Mik";
            // 
            // pnlUrunSecimi
            // 
            this.pnlUrunSecimi.Controls.Add(this.pnlStokKodu);
            this.pnlUrunSecimi.Controls.Add(this.pnlUrunAra);
            this.pnlUrunSecimi.Controls.Add(this.pnlBarkod);
            this.pnlUrunSecimi.Location = new System.Drawing.Point(3, 0);
            this.pnlUrunSecimi.Name = "pnlUrunSecimi";
            this.pnlUrunSecimi.Size = new System.Drawing.Size(180, 73);
            // 
            // pnlStokKodu
            // 
            this.pnlStokKodu.Controls.Add(this.txtStokKodu);
            this.pnlStokKodu.Controls.Add(this.label4);
            this.pnlStokKodu.Controls.Add(this.btnUrunEkle3);
            this.pnlStokKodu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStokKodu.Location = new System.Drawing.Point(0, 47);
            this.pnlStokKodu.Name = "pnlStokKodu";
            this.pnlStokKodu.Size = new System.Drawing.Size(180, 24);
            this.pnlStokKodu.Visible = false;
            // 
            // txtStokKodu
            // 
            this.txtStokKodu.BackColor = System.Drawing.Color.White;
            this.txtStokKodu.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtStokKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtStokKodu.Location = new System.Drawing.Point(48, 0);
            this.txtStokKodu.Name = "txtStokKodu";
            this.txtStokKodu.Size = new System.Drawing.Size(114, 19);
            this.txtStokKodu.TabIndex = 94;
            this.txtStokKodu.Tag = "001";
            this.txtStokKodu.TextChanged += new System.EventHandler(this.txtStokKodu_TextChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(2, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 20);
            this.label4.Text = "StokKod";
            // 
            // btnUrunEkle3
            // 
            this.btnUrunEkle3.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUrunEkle3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Underline);
            this.btnUrunEkle3.Location = new System.Drawing.Point(162, 0);
            this.btnUrunEkle3.Name = "btnUrunEkle3";
            this.btnUrunEkle3.Size = new System.Drawing.Size(18, 24);
            this.btnUrunEkle3.TabIndex = 110;
            this.btnUrunEkle3.Text = "+";
            this.btnUrunEkle3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnUrunEkle3.Click += new System.EventHandler(this.btnUrunEkle1_Click);
            // 
            // pnlUrunAra
            // 
            this.pnlUrunAra.Controls.Add(this.cmbUrunAdi);
            this.pnlUrunAra.Controls.Add(this.label2);
            this.pnlUrunAra.Controls.Add(this.btnUrunEkle2);
            this.pnlUrunAra.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUrunAra.Location = new System.Drawing.Point(0, 23);
            this.pnlUrunAra.Name = "pnlUrunAra";
            this.pnlUrunAra.Size = new System.Drawing.Size(180, 24);
            this.pnlUrunAra.Visible = false;
            // 
            // cmbUrunAdi
            // 
            this.cmbUrunAdi.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbUrunAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbUrunAdi.Location = new System.Drawing.Point(48, 0);
            this.cmbUrunAdi.Name = "cmbUrunAdi";
            this.cmbUrunAdi.Size = new System.Drawing.Size(114, 20);
            this.cmbUrunAdi.TabIndex = 2;
            this.cmbUrunAdi.Tag = "001";
            this.cmbUrunAdi.SelectedIndexChanged += new System.EventHandler(this.cmbUrunAdi_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(2, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 20);
            this.label2.Text = "Ürün Adı";
            // 
            // btnUrunEkle2
            // 
            this.btnUrunEkle2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUrunEkle2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Underline);
            this.btnUrunEkle2.Location = new System.Drawing.Point(162, 0);
            this.btnUrunEkle2.Name = "btnUrunEkle2";
            this.btnUrunEkle2.Size = new System.Drawing.Size(18, 24);
            this.btnUrunEkle2.TabIndex = 111;
            this.btnUrunEkle2.Text = "+";
            this.btnUrunEkle2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnUrunEkle2.Click += new System.EventHandler(this.btnUrunEkle1_Click);
            // 
            // pnlBarkod
            // 
            this.pnlBarkod.Controls.Add(this.txtBarkod);
            this.pnlBarkod.Controls.Add(this.lblAramatürü);
            this.pnlBarkod.Controls.Add(this.btnUrunEkle1);
            this.pnlBarkod.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBarkod.Location = new System.Drawing.Point(0, 0);
            this.pnlBarkod.Name = "pnlBarkod";
            this.pnlBarkod.Size = new System.Drawing.Size(180, 23);
            // 
            // txtBarkod
            // 
            this.txtBarkod.BackColor = System.Drawing.Color.White;
            this.txtBarkod.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtBarkod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtBarkod.Location = new System.Drawing.Point(48, 0);
            this.txtBarkod.Name = "txtBarkod";
            this.txtBarkod.Size = new System.Drawing.Size(114, 19);
            this.txtBarkod.TabIndex = 94;
            this.txtBarkod.Tag = "001";
            this.txtBarkod.TextChanged += new System.EventHandler(this.txtBarkod_TextChanged);
            this.txtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarkod_KeyDown);
            // 
            // lblAramatürü
            // 
            this.lblAramatürü.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblAramatürü.Location = new System.Drawing.Point(2, 4);
            this.lblAramatürü.Name = "lblAramatürü";
            this.lblAramatürü.Size = new System.Drawing.Size(46, 20);
            this.lblAramatürü.Text = "Barkod";
            // 
            // btnUrunEkle1
            // 
            this.btnUrunEkle1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUrunEkle1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnUrunEkle1.Location = new System.Drawing.Point(162, 0);
            this.btnUrunEkle1.Name = "btnUrunEkle1";
            this.btnUrunEkle1.Size = new System.Drawing.Size(18, 23);
            this.btnUrunEkle1.TabIndex = 112;
            this.btnUrunEkle1.Text = "+";
            this.btnUrunEkle1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnUrunEkle1.Click += new System.EventHandler(this.btnUrunEkle1_Click);
            // 
            // pnlAlt
            // 
            this.pnlAlt.Controls.Add(this.txtiskonto);
            this.pnlAlt.Controls.Add(this.label5);
            this.pnlAlt.Controls.Add(this.txtTutar);
            this.pnlAlt.Controls.Add(this.label6);
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Location = new System.Drawing.Point(0, 245);
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(240, 23);
            this.pnlAlt.Tag = "221";
            // 
            // txtiskonto
            // 
            this.txtiskonto.BackColor = System.Drawing.Color.White;
            this.txtiskonto.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtiskonto.ForeColor = System.Drawing.Color.Black;
            this.txtiskonto.Location = new System.Drawing.Point(48, 0);
            this.txtiskonto.Multiline = true;
            this.txtiskonto.Name = "txtiskonto";
            this.txtiskonto.Size = new System.Drawing.Size(50, 23);
            this.txtiskonto.TabIndex = 109;
            this.txtiskonto.Tag = "221";
            this.txtiskonto.Text = "0";
            this.txtiskonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtiskonto.TextChanged += new System.EventHandler(this.txtiskonto_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(0, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 20);
            this.label5.Text = "İskonto";
            // 
            // txtTutar
            // 
            this.txtTutar.BackColor = System.Drawing.Color.White;
            this.txtTutar.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtTutar.ForeColor = System.Drawing.Color.Red;
            this.txtTutar.Location = new System.Drawing.Point(174, 1);
            this.txtTutar.Multiline = true;
            this.txtTutar.Name = "txtTutar";
            this.txtTutar.ReadOnly = true;
            this.txtTutar.Size = new System.Drawing.Size(64, 23);
            this.txtTutar.TabIndex = 85;
            this.txtTutar.Text = "0";
            this.txtTutar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(128, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 20);
            this.label6.Text = "Toplam";
            // 
            // dgTicaret
            // 
            this.dgTicaret.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgTicaret.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTicaret.Location = new System.Drawing.Point(0, 43);
            this.dgTicaret.Name = "dgTicaret";
            this.dgTicaret.Size = new System.Drawing.Size(240, 202);
            this.dgTicaret.TabIndex = 104;
            this.dgTicaret.TableStyles.Add(this.dataGridTableStyle1);
            this.dgTicaret.Click += new System.EventHandler(this.dgTicaret_Click);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn1);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn2);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn3);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn4);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn5);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn6);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn7);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn8);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn9);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn10);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn11);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn12);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn13);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn14);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn19);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn15);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn16);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn17);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn18);
            this.dataGridTableStyle1.MappingName = "dataTable";
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.MappingName = "ticaretid";
            this.dataGridTextBoxColumn1.Width = 0;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.MappingName = "_ticaretid";
            this.dataGridTextBoxColumn2.Width = 0;
            // 
            // dataGridTextBoxColumn3
            // 
            this.dataGridTextBoxColumn3.Format = "";
            this.dataGridTextBoxColumn3.FormatInfo = null;
            this.dataGridTextBoxColumn3.MappingName = "stokid";
            this.dataGridTextBoxColumn3.Width = 0;
            // 
            // dataGridTextBoxColumn4
            // 
            this.dataGridTextBoxColumn4.Format = "";
            this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.MappingName = "_stokid";
            this.dataGridTextBoxColumn4.Width = 0;
            // 
            // dataGridTextBoxColumn5
            // 
            this.dataGridTextBoxColumn5.Format = "";
            this.dataGridTextBoxColumn5.FormatInfo = null;
            this.dataGridTextBoxColumn5.MappingName = "stokkodu";
            this.dataGridTextBoxColumn5.Width = 0;
            // 
            // dataGridTextBoxColumn6
            // 
            this.dataGridTextBoxColumn6.Format = "";
            this.dataGridTextBoxColumn6.FormatInfo = null;
            this.dataGridTextBoxColumn6.MappingName = "rfidEtiketi";
            this.dataGridTextBoxColumn6.Width = 0;
            // 
            // dataGridTextBoxColumn7
            // 
            this.dataGridTextBoxColumn7.Format = "";
            this.dataGridTextBoxColumn7.FormatInfo = null;
            this.dataGridTextBoxColumn7.HeaderText = "Barkod";
            this.dataGridTextBoxColumn7.MappingName = "barkod";
            this.dataGridTextBoxColumn7.Width = 45;
            // 
            // dataGridTextBoxColumn8
            // 
            this.dataGridTextBoxColumn8.Format = "";
            this.dataGridTextBoxColumn8.FormatInfo = null;
            this.dataGridTextBoxColumn8.HeaderText = "Ürün Adı";
            this.dataGridTextBoxColumn8.MappingName = "urunAdi";
            this.dataGridTextBoxColumn8.Width = 90;
            // 
            // dataGridTextBoxColumn9
            // 
            this.dataGridTextBoxColumn9.Format = "";
            this.dataGridTextBoxColumn9.FormatInfo = null;
            this.dataGridTextBoxColumn9.HeaderText = "Mik.";
            this.dataGridTextBoxColumn9.MappingName = "miktar";
            this.dataGridTextBoxColumn9.Width = 35;
            // 
            // dataGridTextBoxColumn10
            // 
            this.dataGridTextBoxColumn10.Format = "";
            this.dataGridTextBoxColumn10.FormatInfo = null;
            this.dataGridTextBoxColumn10.HeaderText = "Birim";
            this.dataGridTextBoxColumn10.MappingName = "birimAdi";
            this.dataGridTextBoxColumn10.Width = 35;
            // 
            // dataGridTextBoxColumn11
            // 
            this.dataGridTextBoxColumn11.Format = "";
            this.dataGridTextBoxColumn11.FormatInfo = null;
            this.dataGridTextBoxColumn11.MappingName = "katsayi";
            this.dataGridTextBoxColumn11.Width = 0;
            // 
            // dataGridTextBoxColumn12
            // 
            this.dataGridTextBoxColumn12.Format = "n2";
            this.dataGridTextBoxColumn12.FormatInfo = null;
            this.dataGridTextBoxColumn12.HeaderText = "B.Fiyat";
            this.dataGridTextBoxColumn12.MappingName = "birimFiyat";
            // 
            // dataGridTextBoxColumn13
            // 
            this.dataGridTextBoxColumn13.Format = "";
            this.dataGridTextBoxColumn13.FormatInfo = null;
            this.dataGridTextBoxColumn13.HeaderText = "KDV";
            this.dataGridTextBoxColumn13.MappingName = "kdv";
            this.dataGridTextBoxColumn13.Width = 25;
            // 
            // dataGridTextBoxColumn14
            // 
            this.dataGridTextBoxColumn14.Format = "";
            this.dataGridTextBoxColumn14.FormatInfo = null;
            this.dataGridTextBoxColumn14.HeaderText = "Tipi";
            this.dataGridTextBoxColumn14.MappingName = "kdvTipi";
            this.dataGridTextBoxColumn14.Width = 30;
            // 
            // dataGridTextBoxColumn19
            // 
            this.dataGridTextBoxColumn19.Format = "n2";
            this.dataGridTextBoxColumn19.FormatInfo = null;
            this.dataGridTextBoxColumn19.HeaderText = "isk1";
            this.dataGridTextBoxColumn19.MappingName = "isk1";
            this.dataGridTextBoxColumn19.Width = 40;
            // 
            // dataGridTextBoxColumn15
            // 
            this.dataGridTextBoxColumn15.Format = "";
            this.dataGridTextBoxColumn15.FormatInfo = null;
            this.dataGridTextBoxColumn15.MappingName = "canliStok";
            this.dataGridTextBoxColumn15.Width = 0;
            // 
            // dataGridTextBoxColumn16
            // 
            this.dataGridTextBoxColumn16.Format = "n2";
            this.dataGridTextBoxColumn16.FormatInfo = null;
            this.dataGridTextBoxColumn16.HeaderText = "ARATOP";
            this.dataGridTextBoxColumn16.MappingName = "araToplam";
            // 
            // dataGridTextBoxColumn17
            // 
            this.dataGridTextBoxColumn17.Format = "n2";
            this.dataGridTextBoxColumn17.FormatInfo = null;
            this.dataGridTextBoxColumn17.HeaderText = "KDVTOP";
            this.dataGridTextBoxColumn17.MappingName = "kdvTutari";
            // 
            // dataGridTextBoxColumn18
            // 
            this.dataGridTextBoxColumn18.Format = "n2";
            this.dataGridTextBoxColumn18.FormatInfo = null;
            this.dataGridTextBoxColumn18.HeaderText = "TOPLAM";
            this.dataGridTextBoxColumn18.MappingName = "toplam";
            // 
            // pnlFiyatdegis
            // 
            this.pnlFiyatdegis.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlFiyatdegis.Controls.Add(this.txtIsk1Degis);
            this.pnlFiyatdegis.Controls.Add(this.label10);
            this.pnlFiyatdegis.Controls.Add(this.txtBirimFiyatDegisBarkod);
            this.pnlFiyatdegis.Controls.Add(this.label9);
            this.pnlFiyatdegis.Controls.Add(this.txtBirimFiyatDegisUrunisim);
            this.pnlFiyatdegis.Controls.Add(this.label7);
            this.pnlFiyatdegis.Controls.Add(this.btnFiyatDegistiriptal);
            this.pnlFiyatdegis.Controls.Add(this.btnFiyatDegistirKaydet);
            this.pnlFiyatdegis.Controls.Add(this.txtBirimFiyatDegis);
            this.pnlFiyatdegis.Controls.Add(this.label8);
            this.pnlFiyatdegis.Location = new System.Drawing.Point(9, 53);
            this.pnlFiyatdegis.Name = "pnlFiyatdegis";
            this.pnlFiyatdegis.Size = new System.Drawing.Size(222, 164);
            this.pnlFiyatdegis.Visible = false;
            // 
            // txtIsk1Degis
            // 
            this.txtIsk1Degis.BackColor = System.Drawing.Color.White;
            this.txtIsk1Degis.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtIsk1Degis.Location = new System.Drawing.Point(90, 101);
            this.txtIsk1Degis.Multiline = true;
            this.txtIsk1Degis.Name = "txtIsk1Degis";
            this.txtIsk1Degis.Size = new System.Drawing.Size(116, 23);
            this.txtIsk1Degis.TabIndex = 84;
            this.txtIsk1Degis.Tag = "221";
            this.txtIsk1Degis.Text = "0";
            this.txtIsk1Degis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(9, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.Text = "% Iskonto 1 ";
            // 
            // txtBirimFiyatDegisBarkod
            // 
            this.txtBirimFiyatDegisBarkod.BackColor = System.Drawing.Color.White;
            this.txtBirimFiyatDegisBarkod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtBirimFiyatDegisBarkod.Location = new System.Drawing.Point(90, 14);
            this.txtBirimFiyatDegisBarkod.Name = "txtBirimFiyatDegisBarkod";
            this.txtBirimFiyatDegisBarkod.ReadOnly = true;
            this.txtBirimFiyatDegisBarkod.Size = new System.Drawing.Size(116, 23);
            this.txtBirimFiyatDegisBarkod.TabIndex = 79;
            this.txtBirimFiyatDegisBarkod.Tag = "001";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(9, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.Text = "Barkod";
            // 
            // txtBirimFiyatDegisUrunisim
            // 
            this.txtBirimFiyatDegisUrunisim.BackColor = System.Drawing.Color.White;
            this.txtBirimFiyatDegisUrunisim.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtBirimFiyatDegisUrunisim.Location = new System.Drawing.Point(90, 43);
            this.txtBirimFiyatDegisUrunisim.Name = "txtBirimFiyatDegisUrunisim";
            this.txtBirimFiyatDegisUrunisim.ReadOnly = true;
            this.txtBirimFiyatDegisUrunisim.Size = new System.Drawing.Size(116, 23);
            this.txtBirimFiyatDegisUrunisim.TabIndex = 75;
            this.txtBirimFiyatDegisUrunisim.Tag = "001";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(9, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.Text = "Ürün İsmi";
            // 
            // btnFiyatDegistiriptal
            // 
            this.btnFiyatDegistiriptal.Location = new System.Drawing.Point(19, 130);
            this.btnFiyatDegistiriptal.Name = "btnFiyatDegistiriptal";
            this.btnFiyatDegistiriptal.Size = new System.Drawing.Size(65, 25);
            this.btnFiyatDegistiriptal.TabIndex = 73;
            this.btnFiyatDegistiriptal.Text = "İptal";
            this.btnFiyatDegistiriptal.Click += new System.EventHandler(this.btnFiyatDegistiriptal_Click);
            // 
            // btnFiyatDegistirKaydet
            // 
            this.btnFiyatDegistirKaydet.Location = new System.Drawing.Point(90, 130);
            this.btnFiyatDegistirKaydet.Name = "btnFiyatDegistirKaydet";
            this.btnFiyatDegistirKaydet.Size = new System.Drawing.Size(116, 25);
            this.btnFiyatDegistirKaydet.TabIndex = 72;
            this.btnFiyatDegistirKaydet.Text = "Kaydet";
            this.btnFiyatDegistirKaydet.Click += new System.EventHandler(this.btnFiyatDegistirKaydet_Click);
            // 
            // txtBirimFiyatDegis
            // 
            this.txtBirimFiyatDegis.BackColor = System.Drawing.Color.White;
            this.txtBirimFiyatDegis.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtBirimFiyatDegis.Location = new System.Drawing.Point(90, 72);
            this.txtBirimFiyatDegis.Multiline = true;
            this.txtBirimFiyatDegis.Name = "txtBirimFiyatDegis";
            this.txtBirimFiyatDegis.Size = new System.Drawing.Size(116, 23);
            this.txtBirimFiyatDegis.TabIndex = 70;
            this.txtBirimFiyatDegis.Tag = "221";
            this.txtBirimFiyatDegis.Text = "0";
            this.txtBirimFiyatDegis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(9, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.Text = "Birim Fiyatı";
            // 
            // frmTicaret
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pnlFiyatdegis);
            this.Controls.Add(this.dgTicaret);
            this.Controls.Add(this.pnlAlt);
            this.Controls.Add(this.pnlUrunMiktar);
            this.Controls.Add(this.pnlCari);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmTicaret";
            this.Text = "Satış";
            this.Load += new System.EventHandler(this.frmTicaret_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTicaret_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTicaret_KeyDown);
            this.pnlCari.ResumeLayout(false);
            this.pnlUrunMiktar.ResumeLayout(false);
            this.pnlMiktar.ResumeLayout(false);
            this.pnlUrunSecimi.ResumeLayout(false);
            this.pnlStokKodu.ResumeLayout(false);
            this.pnlUrunAra.ResumeLayout(false);
            this.pnlBarkod.ResumeLayout(false);
            this.pnlAlt.ResumeLayout(false);
            this.pnlFiyatdegis.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MenuItem btnAnaMenu;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem btnEkle;
        private System.Windows.Forms.MenuItem btnSil;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem btnPesin;
        private System.Windows.Forms.MenuItem btnKrediKarti;
        private System.Windows.Forms.MenuItem btnPos;
        private System.Windows.Forms.MenuItem btnAcikHesap;
        private System.Windows.Forms.MenuItem btnislemiiptalEt;
        private System.Windows.Forms.MenuItem btnCiktiOnizleme;
        private System.Windows.Forms.MenuItem btnYazdir;
        private System.Windows.Forms.MenuItem menuItem18;
        private System.Windows.Forms.MenuItem menuItem19;
        private System.Windows.Forms.MenuItem btnCarisizislem;
        private System.Windows.Forms.MenuItem btnCariSecimi;
        private System.Windows.Forms.MenuItem menuItem23;
        private System.Windows.Forms.MenuItem btnAramaTipiBarkod;
        private System.Windows.Forms.MenuItem btnAramaTipiUrunAdi;
        private System.Windows.Forms.MenuItem btnAramaTipiStokKodu;
        private System.Windows.Forms.MenuItem btnCiktiFaturaAyarlari;
        private System.Windows.Forms.Panel pnlCari;
        private System.Windows.Forms.LinkLabel btnCariEkle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlUrunMiktar;
        public System.Windows.Forms.TextBox txtMiktar;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtBarkod;
        public System.Windows.Forms.Label lblAramatürü;
        private System.Windows.Forms.LinkLabel btnUrunEkle3;
        private System.Windows.Forms.Panel pnlBarkod;
        private System.Windows.Forms.Panel pnlAlt;
        public System.Windows.Forms.TextBox txtTutar;
        private System.Windows.Forms.DataGrid dgTicaret;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.Panel pnlUrunAra;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlStokKodu;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.ComboBox cmbUrunAdi;
        private System.Windows.Forms.Panel pnlUrunSecimi;
        private System.Windows.Forms.LinkLabel btnUrunEkle2;
        private System.Windows.Forms.LinkLabel btnUrunEkle1;
        private System.Windows.Forms.Panel pnlMiktar;
        private System.Windows.Forms.MenuItem btnDigerAyarlar;
        public System.Windows.Forms.TextBox txtiskonto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlFiyatdegis;
        public System.Windows.Forms.TextBox txtBirimFiyatDegisUrunisim;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnFiyatDegistiriptal;
        private System.Windows.Forms.Button btnFiyatDegistirKaydet;
        public System.Windows.Forms.TextBox txtBirimFiyatDegis;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtBirimFiyatDegisBarkod;
        public System.Windows.Forms.Label label9;
        private System.Windows.Forms.MenuItem btnislemiBitir;
        public System.Windows.Forms.ComboBox cmbCariler;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn8;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn9;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn10;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn11;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn12;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn13;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn14;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn15;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn16;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn17;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn18;
        private System.Windows.Forms.MenuItem btnYazdirSiparisFisi;
        private System.Windows.Forms.MenuItem btnCariListesiniYenile;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem btnYazdirFatura;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn19;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem btnMiktarDuzelt;
        private System.Windows.Forms.MenuItem btnBirimFiyatDegis;
        private System.Windows.Forms.MenuItem btnIsk1Degis;
        public System.Windows.Forms.TextBox txtIsk1Degis;
        public System.Windows.Forms.Label label10;
    }
}
