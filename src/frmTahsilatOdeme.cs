/*
 * Records one money movement against an account (cari) and adjusts that account's balance. The
 * parameterless constructor offers Tahsilat and Ödeme for any account. The other constructor fixes
 * the account, type, date and amount, adds Alış and Satış, and turns the document-number box into
 * a down-payment box. Selecting an account caches its name, address, phone and balance text, which
 * raporOlustur prints on a receipt page. Kaydet validates the input, inserts ledger rows into
 * tblAcikHesap and shifts tblCariBilgileri.bakiye. temizle then either hands the down payment back
 * to the calling frmTicaret or resets the inputs.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace BeldaNo
{
	public class frmTahsilatOdeme : System.Windows.Forms.Form
	{
        /// <summary>
        /// Replaced with a new engine on every raporOlustur call, so no page content carries over
        /// between prints.
        /// </summary>
        private SmartDevicePrintEngine SDPE;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbCariler;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBelgeNo;
        private System.Windows.Forms.TextBox txtBelgeNo;
        private System.Windows.Forms.TextBox txtTutar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbislemTuru;
        private System.Windows.Forms.MenuItem btniptal;
        private System.Windows.Forms.MenuItem btnislemiBitir;
        private System.Windows.Forms.MenuItem btnKaydet;
        private System.Windows.Forms.MenuItem btnKaydetveYazdir;
        private System.Windows.Forms.MenuItem btnYazdir;
        private System.Windows.Forms.MenuItem btnOnizleme;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtislemTarihi;
        private System.Windows.Forms.TextBox txtAciklama;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Public so the opener can set it; when non-null, temizle passes the down payment back to
        /// it and closes this form.
        /// </summary>
        public frmTicaret _frmTicaret=null;
        private string aciklama = "";
        public int acikHesapid=0;
        public int _acikHesapid=0;
        /// <summary>
        /// Written into every tblAcikHesap row; stays 0 when the parameterless constructor is used.
        /// </summary>
        public int ticaretAyrintiid=0;
        public int _ticaretAyrintiid=0;
        /// <summary>
        /// An account is identified by whichever of cariid or _cariid is non-zero; the queries use
        /// cariid and fall back to _cariid only when cariid is 0.
        /// </summary>
        public int cariid=0;
        public int _cariid=0;
        /// <summary>
        /// Filled by cmbCariler_SelectedIndexChanged for the receipt; cariBakiyeDurumu holds the
        /// balance at selection time until raporOlustur overwrites it with the re-read balance.
        /// </summary>
        string cariAdi = "";
        string cariBakiyesi = "";
        string cariBakiyeDurumu="";
        string cariTel = "";
        string cariAdresi = "";

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Leaves cmbislemTuru with only the designer's two items, Ödeme and Tahsilat, and starts
		/// on Tahsilat.
		/// </summary>
		public frmTahsilatOdeme()
		{      
			InitializeComponent();
            NesneGorselleri.kontrolEkle(this);
            cmbCarilistele();

            cmbislemTuru.Text = "Tahsilat";
		}
        /// <summary>
        /// Opened with fixed values; every input except the down payment and description is locked
        /// afterwards.
        /// </summary>
        public frmTahsilatOdeme(int cariid,int _cariid,string cariAdiSoyadi, string tutari, string islemTipi, DateTime islemTarihi, int ticaretAyrintiid, int _ticaretAyrintiid, string aciklama)
		{      
			InitializeComponent();
            cmbCarilistele();

            this.cariid = cariid;
            this._cariid = _cariid;
            this.ticaretAyrintiid = ticaretAyrintiid;
            this._ticaretAyrintiid = _ticaretAyrintiid;

            cmbCariler.Text = cariAdiSoyadi;
            // Selecting the matching item raises SelectedIndexChanged, which reloads cariid,
            // _cariid and the cached receipt fields from that item.
            for (int i = 0; i < cmbCariler.Items.Count; i++)
            {
                if ((cariid != 0 && cariid == ((cCariid)((ComboboxItem)cmbCariler.Items[i]).Value).cariid)  ||  (_cariid != 0 && _cariid == ((cCariid)((ComboboxItem)cmbCariler.Items[i]).Value)._cariid))
                {
                    cmbCariler.SelectedIndex = i;
                    break;
                }
            }

            // Disabled after the match so the saved rows cannot be moved to another account.
            cmbCariler.Enabled = false;

            // Appended after the designer's Ödeme and Tahsilat, giving four types that Kaydet maps
            // to borc or alacak.
            this.cmbislemTuru.Items.Add("Alış");
            this.cmbislemTuru.Items.Add("Satış");
            this.Text = "Ödeme, Tahsilat, Alış, Satış Oluştur";
            this.cmbislemTuru.Text = islemTipi;
            this.dtislemTarihi.Value = islemTarihi;
            this.cmbislemTuru.Enabled = false;
            this.dtislemTarihi.Enabled = false;

            this.txtTutar.Text = tutari;
            this.txtTutar.Enabled = false;
            // With this label, Kaydet parses txtBelgeNo as a down-payment amount and stores no
            // document number.
            lblBelgeNo.Text = "Peşinat";

            this.aciklama = aciklama;
            this.txtAciklama.Text = aciklama;

            // Only Kaydet stays usable here, so nothing is printed from this mode.
            btnOnizleme.Enabled = false;
            btnYazdir.Enabled = false;

            btnKaydetveYazdir.Enabled = false;
		}
        /// <summary>
        /// Each item pairs a cCariid holding both ids with the text "adi soyadi", sorted by name;
        /// any exception is swallowed, leaving whatever items were added.
        /// </summary>
        void cmbCarilistele()
        {
            try
            {
                cmbCariler.Items.Clear();
                SqlCeDataReader dr;
                dr = veriCE.getdatareader("select  cariid, _cariid, (adi + ' ' + soyadi) as adiSoyadi from tblCariBilgileri where firmaid = " + firma.firmaid + " order by adi, soyadi");
                while (dr.Read())
                {
                    cmbCariler.Items.Add(new ComboboxItem(
                        new cCariid(dr["cariid"].ToString(), dr["_cariid"].ToString()),
                        dr["adiSoyadi"].ToString()
                        ));
                }
                if (cmbCariler.Items.Count > 0)
                    cmbCariler.Text = cmbCariler.Items[0].ToString();

                dr.Close();
                dr.Dispose();
            }
            catch (Exception)
            {
               
            }
        }

        private void frmTahsilatOdeme_Load(object sender, System.EventArgs e)
        {
          
        }

        private void btniptal_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Maps Turkish letters to ASCII one for one, so the length never changes; "Ödeme Fişi"
        /// becomes "Odeme Fisi".
        /// </summary>
        string harfDuzenle(string metin)
        {
            return metin.Replace("ş", "s").Replace("Ş", "S").Replace("ü", "u").Replace("Ü", "U").Replace("ğ", "g").Replace("Ğ", "G").Replace("İ", "I").Replace("ı", "i").Replace("ç", "c").Replace("Ç", "C").Replace("Ö", "O").Replace("ö", "o");
        }
        /// <summary>
        /// Cuts before mapping; "Tahsilat Fişi" (13 chars) fits in 15 and becomes "Tahsilat Fisi".
        /// </summary>
        string metinParcala(string metin,int harfSayisi)
        {
            if(metin.Length>harfSayisi)
                return harfDuzenle(metin.Substring(0,harfSayisi));
            else
                return harfDuzenle(metin);
        }
        private void btnOnizleme_Click(object sender, EventArgs e)
        {
            raporOlustur(0);
        }
        private void btnYazdir_Click(object sender, EventArgs e)
        {
            raporOlustur(1);
        }
        /// <summary>
        /// tipi 0 previews and 1 prints; any other value builds the page but shows nothing. Text is
        /// placed on a page created as 80 by 60.
        /// </summary>
        void raporOlustur(byte tipi)
        {
            SDPE = new SmartDevicePrintEngine();
            SDPE.Port = ayarlar.Yazıcı_Portu;
            SDPE.CreatePage(80, 60);
            
            SDPE.WriteToLogicalPage(32, 2, metinParcala(cmbislemTuru.Text + " Fişi", 15));
            SDPE.WriteToLogicalPage(2, 4, metinParcala("Cari Adı:" + cariAdi, 60));
            SDPE.WriteToLogicalPage(2, 5, metinParcala("Adres: " + cariAdresi, 60));
            SDPE.WriteToLogicalPage(2, 6, metinParcala("Tel: " + cariTel, 60));
            // Each block has its own try, so a failure drops only that block and the rest of the
            // receipt still prints.
            try
            {
                SDPE.WriteToLogicalPage(65, 4, DateTime.Now.ToShortDateString());
                SDPE.WriteToLogicalPage(65, 6, DateTime.Now.ToShortTimeString());
            }
            catch { };

            try
            {
                SDPE.WriteToLogicalPage(2, 7, "__________________________________________________________________________");
            }
            catch { };
            try
            {
                // If txtTutar is not a number, this throws and the old and new balance lines in
                // the same try are skipped as well.
                SDPE.WriteToLogicalPage(2, 9, harfDuzenle("İşlem Tutarı: " + string.Format("{0:n2}", Convert.ToDouble(txtTutar.Text)) + " TL"));
                SDPE.WriteToLogicalPage(2, 10, harfDuzenle("Eski Bakiye: " + cariBakiyeDurumu ));
                try
                {
                    string cariKosulu = " and cariid = " + cariid + " ";
                    if (cariid == 0)
                        cariKosulu = " and _cariid = " + _cariid + " ";

                    // abs() drops the sign, so the direction is carried only by the bakiyeDurumu
                    // text.
                    DataRow dr= veriCE.getdatarow("select abs(bakiye) as bakiye, bakiyeDurumu from tblCariBilgileri Where firmaid = " + firma.firmaid + " " + cariKosulu);

                    cariBakiyesi = dr["bakiye"].ToString();
                    cariBakiyeDurumu = string.Format("{0:n2}", Convert.ToDouble(dr["bakiye"])) + " TL " + dr["bakiyeDurumu"].ToString();

                    SDPE.WriteToLogicalPage(2, 11, harfDuzenle("Yeni Bakiye: " + cariBakiyeDurumu));
                }
                catch { };
            }
            catch { };

            try
            {
                SDPE.WriteToLogicalPage(2, 12, "__________________________________________________________________________");
            }
            catch { };
            try
            {
                SDPE.WriteToLogicalPage(2, 13, metinParcala(firmaBilgileri.firmaAdiSoyadi, 60));
                SDPE.WriteToLogicalPage(2, 14, metinParcala(subeBilgileri.adres, 60));
                SDPE.WriteToLogicalPage(2, 15, metinParcala(subeBilgileri.tel + " " + subeBilgileri.gsm, 60));
                SDPE.WriteToLogicalPage(50, 16, metinParcala("www.vendor.example", 21));
            }
            catch { };
            // The page has to be added before Preview or Print can use it.
            SDPE.AddToPreview();

            if (tipi == 0)
                SDPE.Preview();
            else if (tipi == 1)
                SDPE.Print();
        }

        /// <summary>
        /// Returns false before any write when validation fails and true only after all writes are
        /// done.
        /// </summary>
        bool Kaydet()
        {
            if (cariid == 0 && _cariid == 0)
            {
                MessageBox.Show("İşlem yapılacak cariyi seçin.",  firma.programAdi);
                return false;
            }
            // An empty box, text that is not a number and a zero amount, such as "0,00", are
            // refused.
            double tutar;
            if (!double.TryParse(txtTutar.Text.Replace(",", "."), out tutar) || tutar == 0)
            {
                MessageBox.Show("Tutar Girmediniz",  firma.programAdi);
                return false;
            }
            // A sale's down payment is checked before anything is written.
            double pesinatTutari = 0;
            if (lblBelgeNo.Text == "Peşinat" && !double.TryParse(txtBelgeNo.Text.Replace(",", "."), out pesinatTutari))
            {
                MessageBox.Show("Geçersiz Peşinat", firma.programAdi);
                return false;
            }

            Double borc = 0, alacak = 0;
            string islemTuru2 = "";

            // Tahsilat and Alış go to borc, Ödeme and Satış to alacak, and the balance moves by
            // borc minus alacak; Tahsilat 100 adds 100 and Satış 250 subtracts 250.
            if (cmbislemTuru.Text == "Tahsilat")
            {
                borc = Convert.ToDouble(txtTutar.Text.Replace(",", "."));
                islemTuru2 = "Tahsilat";
            }
            else if (cmbislemTuru.Text == "Ödeme")
            {
                alacak = Convert.ToDouble(txtTutar.Text.Replace(",", "."));
                islemTuru2 = "Ödeme";
            }
            else if (cmbislemTuru.Text == "Satış")
            {
                alacak = Convert.ToDouble(txtTutar.Text.Replace(",", "."));
                islemTuru2 = "Satış";
            }
            else if (cmbislemTuru.Text == "Alış")
            {
                borc = Convert.ToDouble(txtTutar.Text.Replace(",", "."));
                islemTuru2 = "Alış";
            }
            // In Peşinat mode the box holds an amount, so belgeNo stays empty.
            string belgeno="";
            if(lblBelgeNo.Text=="Belge No")
            belgeno= txtBelgeNo.Text;

            string hesapid;
            try
            {
                // The next _acikHesapid is the current maximum plus one; an empty result or any
                // exception starts at 1.
                hesapid = veriCE.getdatacell("Select max(_acikHesapid) + 1 from tblAcikHesap");
                if (hesapid == "")
                    hesapid ="1";
            }
            catch { hesapid = "1"; }
            // Both dates take the picker value and islemTuru is always 'Açık Hesap'; single quotes
            // in the description and document number are doubled to fit the SQL literal.
            veriCE.cmd("Insert into tblAcikHesap(_acikHesapid, ticaretAyrintiid, _ticaretAyrintiid, cariid, _cariid, kayitTarihi, odemeTarihi, borc, alacak, islemTuru, islemTuru2, aciklama, belgeNo, firmaid, subeid, kullaniciid) values("
                + hesapid + ", " + this.ticaretAyrintiid + ", " + this._ticaretAyrintiid + ", " +
                this.cariid + ", " + this._cariid + ", '" + dtislemTarihi.Value + "','" + dtislemTarihi.Value + "', '" + borc.ToString() + "', '" + alacak.ToString() + "', 'Açık Hesap', '" + islemTuru2 + "', '" + txtAciklama.Text.Replace("'", "''") + "', '" + belgeno.Replace("'", "''") + "', " +
                firma.firmaid + ", " + firma.subeid + ", " + firma.kullaniciid + ")");

            // Matches the account by whichever id is non-zero, the same rule the selection query
            // uses.
            veriCE.cmd("Update tblCariBilgileri set bakiye = bakiye + (" + (borc - alacak).ToString() + ") where firmaid = " + firma.firmaid + " and ((" + cariid + "!=0 and cariid = " + cariid + ") or (" + _cariid + "!=0 and _cariid = " + _cariid + "))");

            //Tahsilatta peşinatlı satış değeri 0 gelmiyorsa peşinat alındı demektir
            if (lblBelgeNo.Text == "Peşinat" && pesinatTutari != 0)
            {
                // Offsets the main row. For a Satış of 1000 with a 300 down payment, the first row
                // moves the balance by -1000 and this Tahsilat row by +300, netting -700. Alış
                // mirrors this with an Ödeme row.
                borc = 0; alacak = 0;
                if (cmbislemTuru.Text == "Satış")
                {
                    borc = Convert.ToDouble(txtBelgeNo.Text.Replace(",", "."));
                    islemTuru2 = "Tahsilat";
                }
                else if (cmbislemTuru.Text == "Alış")
                {
                    alacak = Convert.ToDouble(txtBelgeNo.Text.Replace(",", "."));
                    islemTuru2 = "Ödeme";
                }
                
                try
                {
                    // Read again because the first insert has raised the maximum.
                    hesapid = veriCE.getdatacell("Select max(_acikHesapid) + 1 from tblAcikHesap");
                    if (hesapid == "")
                        hesapid = "1";
                }
                catch { hesapid = "1"; }
                veriCE.cmd("Insert into tblAcikHesap(_acikHesapid, ticaretAyrintiid, _ticaretAyrintiid, cariid, _cariid, kayitTarihi, odemeTarihi, borc, alacak, islemTuru, islemTuru2, aciklama, belgeNo, firmaid, subeid, kullaniciid) values("
                          + hesapid + ", " + this.ticaretAyrintiid + ", " + this._ticaretAyrintiid + ", " +
                          this.cariid + ", " + this._cariid + ", '" + dtislemTarihi.Value + "','" + dtislemTarihi.Value + "', '" + borc.ToString() + "', '" + alacak.ToString() + "', 'Açık Hesap', '" + islemTuru2 + "', '" + txtAciklama.Text.Replace("'", "''") + "', '', " + firma.firmaid + ", " + firma.subeid + ", " + firma.kullaniciid + ")");

                veriCE.cmd("Update tblCariBilgileri set bakiye = bakiye + (" + (borc - alacak).ToString() + ") where firmaid = " + firma.firmaid + " and ((" + cariid + "!=0 and cariid = " + cariid + ") or (" + _cariid + "!=0 and _cariid = " + _cariid + "))");
            }
            // Runs after every save on every row of tblCariBilgileri: positive is Alacaklı,
            // negative is Borçlu, zero is empty. The three conditions never overlap, so their
            // order does not matter.
            veriCE.cmd("Update tblCariBilgileri set bakiyeDurumu = 'Alacaklı' where bakiye>0");
            veriCE.cmd("Update tblCariBilgileri set bakiyeDurumu = 'Borçlu' where bakiye<0");
            veriCE.cmd("Update tblCariBilgileri set bakiyeDurumu = '' where bakiye=0");
            return true;
        }
        /// <summary>
        /// Called only after a successful Kaydet. It parses txtBelgeNo again for the caller, which
        /// in the parameterless case is untouched.
        /// </summary>
        private void temizle(object sender, EventArgs e)
        {
            if (this._frmTicaret != null)
            {
                this._frmTicaret.pesinat = Convert.ToDouble(txtBelgeNo.Text.Replace(",", "."));
                this._frmTicaret.texttemizle(sender, e, false);
                this.Close();
            }
            else
            {
                // Account, type, date and document number are kept for the next entry; only the
                // description and amount are reset.
                this.txtAciklama.Text = "";
                this.txtTutar.Text = "0";
                MessageBox.Show("İşlem Başarılı", firma.programAdi);
            }
        }

        /// <summary>
        /// Both ids come from the selected item's cCariid before the lookup; if the lookup fails,
        /// the previously cached receipt fields stay unchanged.
        /// </summary>
        private void cmbCariler_SelectedIndexChanged(object sender, EventArgs e)
        {
            cariid = ((cCariid)ComboboxItem.getSelectedValue_object(cmbCariler)).cariid;
            _cariid = ((cCariid)ComboboxItem.getSelectedValue_object(cmbCariler))._cariid;

            try
            {
                string cariKosulu = " and cariid = " + cariid + " ";
                if (cariid == 0)
                    cariKosulu = " and _cariid = " + _cariid + " ";

                DataRow dr = veriCE.getdatarow("select (adi + ' ' + soyadi) as adiSoyadi, abs(bakiye) as bakiye, bakiyeDurumu, adres, tel from tblCariBilgileri Where firmaid = " + firma.firmaid + " " + cariKosulu);

                cariAdi = dr["adiSoyadi"].ToString();
                cariBakiyesi = dr["bakiye"].ToString();
                // Formatted with two decimals, e.g. a stored -1234.5 shows as "1,234.50 TL Borçlu"
                // under an English culture.
                cariBakiyeDurumu = string.Format("{0:n2}", Convert.ToDouble(dr["bakiye"])) + " TL "  + dr["bakiyeDurumu"].ToString();

                cariAdresi = dr["adres"].ToString();
                cariTel = dr["tel"].ToString();
            }
            catch { };
        }

        /// <summary>
        /// temizle runs only when Kaydet reports success, so a failed validation keeps the form as
        /// it is.
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (!Kaydet())
                return;
            temizle(sender, e);
        }

        private void btnKaydetveYazdir_Click(object sender, EventArgs e)
        {
            if (!Kaydet())
                return;
            // Printed before temizle, which may close the form or reset txtTutar to "0" that the
            // receipt reads.
            raporOlustur(1);
            temizle(sender, e);
        }

        /// <summary>
        /// Clicking this parent item does nothing here; its four sub-items carry the actions.
        /// </summary>
        private void btnislemiBitir_Click(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTahsilatOdeme));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btniptal = new System.Windows.Forms.MenuItem();
            this.btnislemiBitir = new System.Windows.Forms.MenuItem();
            this.btnKaydet = new System.Windows.Forms.MenuItem();
            this.btnKaydetveYazdir = new System.Windows.Forms.MenuItem();
            this.btnYazdir = new System.Windows.Forms.MenuItem();
            this.btnOnizleme = new System.Windows.Forms.MenuItem();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbCariler = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBelgeNo = new System.Windows.Forms.Label();
            this.txtBelgeNo = new System.Windows.Forms.TextBox();
            this.txtTutar = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbislemTuru = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtislemTarihi = new System.Windows.Forms.DateTimePicker();
            this.txtAciklama = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.btniptal);
            this.mainMenu1.MenuItems.Add(this.btnislemiBitir);
            // 
            // btniptal
            // 
            this.btniptal.Text = "Ana Menü";
            this.btniptal.Click += new System.EventHandler(this.btniptal_Click);
            // 
            // btnislemiBitir
            // 
            this.btnislemiBitir.MenuItems.Add(this.btnKaydet);
            this.btnislemiBitir.MenuItems.Add(this.btnKaydetveYazdir);
            this.btnislemiBitir.MenuItems.Add(this.btnYazdir);
            this.btnislemiBitir.MenuItems.Add(this.btnOnizleme);
            this.btnislemiBitir.Text = "İşlemi Bitir";
            this.btnislemiBitir.Click += new System.EventHandler(this.btnislemiBitir_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnKaydetveYazdir
            // 
            this.btnKaydetveYazdir.Text = "Kaydet ve Yazdır";
            this.btnKaydetveYazdir.Click += new System.EventHandler(this.btnKaydetveYazdir_Click);
            // 
            // btnYazdir
            // 
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // btnOnizleme
            // 
            this.btnOnizleme.Text = "Önizleme";
            this.btnOnizleme.Click += new System.EventHandler(this.btnOnizleme_Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.label10.Location = new System.Drawing.Point(3, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(141, 49);
            this.label10.Text = "Tahsilat ve Ödeme İşlemi";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbCariler
            // 
            this.cmbCariler.BackColor = System.Drawing.Color.White;
            this.cmbCariler.Location = new System.Drawing.Point(34, 85);
            this.cmbCariler.Name = "cmbCariler";
            this.cmbCariler.Size = new System.Drawing.Size(203, 22);
            this.cmbCariler.TabIndex = 3;
            this.cmbCariler.Tag = "001";
            this.cmbCariler.SelectedIndexChanged += new System.EventHandler(this.cmbCariler_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 20);
            this.label2.Text = "Cari";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(238, 20);
            this.label1.Text = "_________________________________________________________";
            // 
            // lblBelgeNo
            // 
            this.lblBelgeNo.Location = new System.Drawing.Point(3, 142);
            this.lblBelgeNo.Name = "lblBelgeNo";
            this.lblBelgeNo.Size = new System.Drawing.Size(100, 20);
            this.lblBelgeNo.Text = "Belge No";
            // 
            // txtBelgeNo
            // 
            this.txtBelgeNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtBelgeNo.Location = new System.Drawing.Point(74, 140);
            this.txtBelgeNo.Multiline = true;
            this.txtBelgeNo.Name = "txtBelgeNo";
            this.txtBelgeNo.Size = new System.Drawing.Size(163, 21);
            this.txtBelgeNo.TabIndex = 5;
            this.txtBelgeNo.Tag = "021";
            this.txtBelgeNo.Text = "0";
            this.txtBelgeNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTutar
            // 
            this.txtTutar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtTutar.Location = new System.Drawing.Point(74, 115);
            this.txtTutar.Multiline = true;
            this.txtTutar.Name = "txtTutar";
            this.txtTutar.Size = new System.Drawing.Size(163, 21);
            this.txtTutar.TabIndex = 4;
            this.txtTutar.Tag = "221";
            this.txtTutar.Text = "0";
            this.txtTutar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.Text = "Tutar";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "İşlemi Türü";
            // 
            // cmbislemTuru
            // 
            this.cmbislemTuru.Items.Add("Ödeme");
            this.cmbislemTuru.Items.Add("Tahsilat");
            this.cmbislemTuru.Location = new System.Drawing.Point(74, 166);
            this.cmbislemTuru.Name = "cmbislemTuru";
            this.cmbislemTuru.Size = new System.Drawing.Size(163, 22);
            this.cmbislemTuru.TabIndex = 6;
            this.cmbislemTuru.Tag = "001";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 193);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "İşlem Tarihi";
            // 
            // dtislemTarihi
            // 
            this.dtislemTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtislemTarihi.Location = new System.Drawing.Point(74, 191);
            this.dtislemTarihi.Name = "dtislemTarihi";
            this.dtislemTarihi.ShowUpDown = true;
            this.dtislemTarihi.Size = new System.Drawing.Size(163, 22);
            this.dtislemTarihi.TabIndex = 7;
            // 
            // txtAciklama
            // 
            this.txtAciklama.HideSelection = false;
            this.txtAciklama.Location = new System.Drawing.Point(74, 216);
            this.txtAciklama.Multiline = true;
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtAciklama.Size = new System.Drawing.Size(163, 48);
            this.txtAciklama.TabIndex = 8;
            this.txtAciklama.Tag = "001";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 218);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 20);
            this.label7.Text = "Açıklama";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(142, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(95, 89);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // frmTahsilatOdeme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtAciklama);
            this.Controls.Add(this.dtislemTarihi);
            this.Controls.Add(this.cmbislemTuru);
            this.Controls.Add(this.txtTutar);
            this.Controls.Add(this.txtBelgeNo);
            this.Controls.Add(this.cmbCariler);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblBelgeNo);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "frmTahsilatOdeme";
            this.Text = "Tahsilat ve Ödeme İşlemi";
            this.Load += new System.EventHandler(this.frmTahsilatOdeme_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
