/*
 * Builds and then previews or prints an account statement for one account of the current firm. The
 * constructor fills the combo box from tblCariBilgileri, and each entry carries the account's two
 * ids. Choosing an entry copies those ids into cariid and _cariid. The preview and print buttons
 * both call raporOlustur, which turns those ids into a filter, reads the account header and its
 * tblAcikHesap entries, and lays them out on one SmartDevicePrintEngine logical page. Text passes
 * through metinParcala and harfDuzenle so it fits its column and uses plain Latin letters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace BeldaNo
{
    /// <summary>
    /// Summary description for frmCariEkstreRaporu.
    /// </summary>
    public class frmCariEkstreRaporu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced with a new engine on every raporOlustur call.
        /// </summary>
        SmartDevicePrintEngine SDPE;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuItem btnAnaMenu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCariler;
        /// <summary>
        /// Zero means no account chosen; cmbCariler_SelectedIndexChanged sets it, and raporOlustur
        /// filters by it before it looks at _cariid.
        /// </summary>
        int cariid = 0;
        private System.Windows.Forms.Button btnRaporOnizleme;
        private System.Windows.Forms.Button btnYazdir;
        int _cariid = 0;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmCariEkstreRaporu()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            NesneGorselleri.kontrolEkle(this);
            // Must run after InitializeComponent, because it fills cmbCariler, which is created
            // there.
            cmbCarilistele();
		}

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            raporOlustur(1);
        }

        void cmbCarilistele()
        {
            try
            {
                cmbCariler.Items.Clear();
                SqlCeDataReader dr = veriCE.getdatareader("select  cariid, _cariid, (adi + ' ' + soyadi) as adiSoyadi from tblCariBilgileri where firmaid = " + firma.firmaid + " order by adi, soyadi");
                while (dr.Read())
                {
                    // Both ids travel inside the item as a cCariid, so the selection handler can
                    // read them back without another query.
                    cmbCariler.Items.Add(new ComboboxItem(new cCariid(dr["cariid"].ToString(), dr["_cariid"].ToString()), dr["adiSoyadi"].ToString()));
                }
                dr.Close();
                dr.Dispose();
                // Shows the first account when the list is not empty; with no accounts the combo
                // stays blank.
                if (cmbCariler.Items.Count > 0) cmbCariler.Text = cmbCariler.Items[0].ToString();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        void raporOlustur(byte tipi)
        {
            string cariIsmi = "";
            string bakiye = "";
            string bakiyeTuru = "";
            string tel = "";
            string adres = "";
            string cariKosulu = " ";

            DataRow dr;
            try
            {
                // A non-zero cariid wins, and _cariid is used only when cariid is 0. With both at
                // 0 the condition stays a blank, so every query below covers all accounts of the
                // firm. The same string is appended to the header, count and entries queries, so
                // all three see the same account.
                if (cariid != 0) cariKosulu = " and cariid = " + cariid + " ";
                else if (_cariid != 0) cariKosulu = " and _cariid = " + _cariid + " ";
                dr = veriCE.getdatarow("select (adi + ' ' + soyadi) as adiSoyadi, abs(bakiye) as bakiye, bakiyeDurumu, adres, tel from tblCariBilgileri Where firmaid = " + firma.firmaid + " " + cariKosulu);
                cariIsmi = dr["adiSoyadi"].ToString();
                bakiye = dr["bakiye"].ToString();
                // Example: bakiye -1234.5 with bakiyeDurumu "B" gives "1,234.50 TL B". The
                // separators follow the device culture.
                bakiyeTuru = string.Format("{0:n2}", Convert.ToDouble(dr["bakiye"])) + " TL " + dr["bakiyeDurumu"].ToString();
                adres = dr["adres"].ToString();
                tel = dr["tel"].ToString();
            }
            catch { }

            SDPE = new SmartDevicePrintEngine();
            SDPE.Port = ayarlar.Yazıcı_Portu;
            // The logical page is 80 columns wide; the column positions below (2, 15, 40, 48, 60,
            // 65) are chosen to fit within it. It is 50 rows long, or longer when the header, the
            // entries and the footer need more.
            int hareketSayisi = Convert.ToInt32(veriCE.getdatacell("select count(*) from tblAcikHesap where firmaid = @p0" + cariKosulu, firma.firmaid));
            // Header rows run 2–8, entries start at row 9, and the footer adds six rows, so the
            // last row is 14 + count. Example: 40 entries need rows up to 54, and Math.Max(50, 55)
            // gives 55 rows.
            SDPE.CreatePage(80, Math.Max(50, 15 + hareketSayisi));
            SDPE.WriteToLogicalPage(25, 2, metinParcala("CARİ HESAP EKSTRESİ", 25));
            SDPE.WriteToLogicalPage(2, 4, metinParcala("Cari Adı:" + cariIsmi, 60));
            SDPE.WriteToLogicalPage(2, 5, metinParcala("Adres: " + adres, 60));
            SDPE.WriteToLogicalPage(2, 6, metinParcala("Tel: " + tel, 60));

            try
            {
                SDPE.WriteToLogicalPage(65, 4, DateTime.Now.ToShortDateString());
                SDPE.WriteToLogicalPage(65, 6, DateTime.Now.ToShortTimeString());
            }
            catch { }
            try
            {
                SDPE.WriteToLogicalPage(2, 7, "_________________________________________________________________________");
            }
            catch { }
            // Column titles are short enough to skip truncation; they only get their letters
            // replaced.
            SDPE.WriteToLogicalPage(2, 8, harfDuzenle("TARİH"));
            SDPE.WriteToLogicalPage(15, 8, harfDuzenle("İŞLEM TÜRÜ"));
            SDPE.WriteToLogicalPage(40, 8, harfDuzenle("BORÇ"));
            SDPE.WriteToLogicalPage(48, 8, harfDuzenle("ALACAK"));
            SDPE.WriteToLogicalPage(60, 8, harfDuzenle("AÇIKLAMA"));
            // Entries are listed newest first; borc and alacak must convert to double, so a null
            // in either stops the build with a message before preview or print.
            SqlCeDataReader _dr = veriCE.getdatareader("Select kayitTarihi, borc, alacak, islemTuru + ' '+ islemTuru2 as islemTuru, belgeNo, aciklama from tblAcikHesap where firmaid = " + firma.firmaid + cariKosulu + " order by kayitTarihi desc");
            int i = 9;

            try
            {
                while (_dr.Read())
                {
                    // The widths keep columns apart: the 12-character date ends before column 15,
                    // the 24-character type ends before 40, and the 19-character description ends
                    // at column 78 of the 80-wide page.
                    SDPE.WriteToLogicalPage(2, i, metinParcala(_dr["kayitTarihi"].ToString(), 12));
                    SDPE.WriteToLogicalPage(15, i, metinParcala(_dr["islemTuru"].ToString(), 24));
                    SDPE.WriteToLogicalPage(40, i, string.Format("{0:n2}", Convert.ToDouble(_dr["borc"])));
                    SDPE.WriteToLogicalPage(48, i, string.Format("{0:n2}", Convert.ToDouble(_dr["alacak"])));
                    SDPE.WriteToLogicalPage(60, i, metinParcala(_dr["aciklama"].ToString(), 19));
                    i++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu. Hata Metni: " + ex.Message, firma.programAdi);
                // Leaving here means neither preview nor print happens for a failed build. The
                // finally block still closes the reader.
                return;
            }
            finally
            {
                _dr.Close();
                _dr.Dispose();
            }
            try
            {
                // Each footer line uses i and then advances it. The last line at 162 uses i
                // without advancing, which matches the six footer rows counted in the page height.
                SDPE.WriteToLogicalPage(2, i++, "_________________________________________________________________________");
            }
            catch { }
            try
            {
                SDPE.WriteToLogicalPage(2, i++, "Genel Bakiye: " + bakiyeTuru);
            }
            catch { }
            try
            {
                SDPE.WriteToLogicalPage(2, i++, "_________________________________________________________________________");
            }
            catch { }
            try
            {
                SDPE.WriteToLogicalPage(2, i++, metinParcala(firmaBilgileri.firmaAdiSoyadi, 75));
                SDPE.WriteToLogicalPage(2, i++, metinParcala(subeBilgileri.adres + " " + subeBilgileri.tel + " " + subeBilgileri.gsm, 75));
                SDPE.WriteToLogicalPage(2, i, metinParcala("Çıktı Tarihi: " + DateTime.Now.ToString() + "     www.ornekfirma.example", 75));
            }
            catch { }
            // The page must be added before either Preview or Print. Any tipi other than 0 or 1
            // only adds the page.
            SDPE.AddToPreview();
            if (tipi == 0) SDPE.Preview();
            else if (tipi == 1) SDPE.Print();
        }


        private void btnRaporOnizleme_Click(object sender, EventArgs e)
        {
            raporOlustur(0);
        }
        string harfDuzenle(string metin)
        {
            // Each replacement swaps one character for one, so the string length never changes and
            // the width set by metinParcala still holds.
            return metin.Replace("ş", "s").Replace("Ş", "S").Replace("ü", "u").Replace("Ü", "U").Replace("ğ", "g").Replace("Ğ", "G").Replace("İ", "I").Replace("ı", "i").Replace("ç", "c").Replace("Ç", "C").Replace("Ö", "O").Replace("ö", "o");
        }
        string metinParcala(string metin, int harfSayisi)
        {
            // Truncates first and then replaces letters. Example: "CARİ HESAP EKSTRESİ" is 19
            // characters, within 25, and becomes "CARI HESAP EKSTRESI".
            if (metin.Length > harfSayisi) return harfDuzenle(metin.Substring(0, harfSayisi));
            else return harfDuzenle(metin);
        }

        private void cmbCariler_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's value is cast back to the cCariid stored by cmbCarilistele.
            cariid = ((cCariid)ComboboxItem.getSelectedValue_object(cmbCariler)).cariid;
            _cariid = ((cCariid)ComboboxItem.getSelectedValue_object(cmbCariler))._cariid;
        }

        private void btnAnaMenu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region kod bölgesi
        /// <summary>
        /// Creates the controls and wires the menu item, both buttons and the combo selection to
        /// their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCariEkstreRaporu));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btnAnaMenu = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCariler = new System.Windows.Forms.ComboBox();
            this.btnRaporOnizleme = new System.Windows.Forms.Button();
            this.btnYazdir = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.btnAnaMenu);
            // 
            // btnAnaMenu
            // 
            this.btnAnaMenu.Text = "Ana Menü";
            this.btnAnaMenu.Click += new System.EventHandler(this.btnAnaMenu_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Goldenrod;
            this.label1.Location = new System.Drawing.Point(61, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 28);
            this.label1.Text = "Cari Ekstre Raporu";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(10, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(34, 38);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(11, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Cari Seçimi";
            // 
            // cmbCariler
            // 
            this.cmbCariler.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cmbCariler.Location = new System.Drawing.Point(10, 82);
            this.cmbCariler.Name = "cmbCariler";
            this.cmbCariler.Size = new System.Drawing.Size(221, 24);
            this.cmbCariler.TabIndex = 3;
            this.cmbCariler.Tag = "001";
            this.cmbCariler.SelectedIndexChanged += new System.EventHandler(this.cmbCariler_SelectedIndexChanged);
            // 
            // btnRaporOnizleme
            // 
            this.btnRaporOnizleme.Location = new System.Drawing.Point(11, 112);
            this.btnRaporOnizleme.Name = "btnRaporOnizleme";
            this.btnRaporOnizleme.Size = new System.Drawing.Size(118, 27);
            this.btnRaporOnizleme.TabIndex = 7;
            this.btnRaporOnizleme.Text = "Rapor Önizleme";
            this.btnRaporOnizleme.Click += new System.EventHandler(this.btnRaporOnizleme_Click);
            // 
            // btnYazdir
            // 
            this.btnYazdir.Location = new System.Drawing.Point(135, 112);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.Size = new System.Drawing.Size(96, 27);
            this.btnYazdir.TabIndex = 8;
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(10, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(221, 34);
            this.label3.Text = "Sadece bu cihazdan girilen kayıtlar listelenecektir.";
            // 
            // frmCariEkstreRaporu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnYazdir);
            this.Controls.Add(this.btnRaporOnizleme);
            this.Controls.Add(this.cmbCariler);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "frmCariEkstreRaporu";
            this.Text = "Ekstre Raporu";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
