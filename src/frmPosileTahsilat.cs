/*
 * Records a collection taken through a card terminal (POS) for one customer. The form fills the
 * customer and terminal lists from the SQL Server CE database, then lists the instalment plans of
 * the chosen terminal, priced from the entered amount. On save it writes one tblBankaislemleri row
 * and one or two tblAcikHesap rows, and it updates customer balances. Choosing a terminal or
 * editing txtTutar rebuilds cmbTaksit and listBankaHesapAyrinti together, so the plan index read
 * at save time matches what is shown. The second constructor locks the customer, date and amount
 * for a sale, and temizle either returns to _frmTicaret or resets the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows.Forms;

namespace BeldaNo
{
    public class frmPosileTahsilat : Form
    {
        private TextBox txtAciklama;
        private DateTimePicker dtislemTarihi;
        private TextBox txtTutar;
        private ComboBox cmbCariler;
        private Label label2;
        private Label label10;
        private Label label1;
        private Label label7;
        private Label label6;
        private Label label4;
        private MenuItem btniptal;
        private MainMenu mainMenu2;
        private MenuItem btnislemiBitir;
        private PictureBox pictureBox1;
        private Label label3;
        private ComboBox cmbHesap;
        private Label label5;
        private ComboBox cmbTaksit;
        private Label label8;

        /// <summary>
        /// Written to islemTuru2 of the credit row on the sale path. The sale constructor replaces
        /// the default "Tahsilat".
        /// </summary>
        private string islemTipi = "Tahsilat";
        /// <summary>
        /// When set, a successful save passes the amount to this form as pesinat, calls its
        /// texttemizle and closes this window instead of resetting the fields.
        /// </summary>
        public frmTicaret _frmTicaret = null;
        private string aciklama="";

        public int acikHesapid=0;
        public int _acikHesapid = 0;

        /// <summary>
        /// A non-zero value in either field marks the collection as part of a sale. Kaydet then
        /// writes two offsetting ledger rows and leaves the customer balance unchanged.
        /// </summary>
        public int ticaretAyrintiid = 0;
        public int _ticaretAyrintiid = 0;

        /// <summary>
        /// Either id may be zero. Every lookup guards each id with "!= 0", so a zero id never
        /// matches a row on its own. cmbCariler_SelectedIndexChanged overwrites both.
        /// </summary>
        public int cariid = 0;
        public int _cariid = 0;

        /// <summary>
        /// The pos id for each cmbHesap entry, at the same index.
        /// </summary>
        List<string> listPosid = new List<string>();

        /// <summary>
        /// One instalment plan row, held as strings. Kaydet splices posid, bankaHesapid,
        /// taksitSayisi and taksitTutari into its INSERT text as they are.
        /// </summary>
        private class bankaHesapAyrinti
        {
            public string posTaksitid, posid, adi, posAdi, bankaHesapid, taksitSayisi, taksitTutari;
            public bankaHesapAyrinti(string posTaksitid, string posid, string adi, string posAdi, string bankaHesapid, string taksitSayisi, string taksitTutari)
            {
                this.posTaksitid = posTaksitid;
                this.posid = posid;
                this.adi = adi;
                this.posAdi = posAdi;
                this.bankaHesapid = bankaHesapid;
                this.taksitSayisi = taksitSayisi;
                this.taksitTutari = taksitTutari;
            }
        }
        /// <summary>
        /// Kept at the same index as the matching cmbTaksit entry. hesapListesiYenile clears and
        /// refills both together.
        /// </summary>
        List<bankaHesapAyrinti> listBankaHesapAyrinti = new List<bankaHesapAyrinti>();

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because the listing methods fill its controls.
        /// posListele selects the first terminal while txtTutar is still "0", so the initial plans
        /// show zero amounts.
        /// </summary>
        public frmPosileTahsilat()
        {
            InitializeComponent();
            NesneGorselleri.kontrolEkle(this);
            cmbCarilistele();
            posListele();
        }

        /// <summary>
        /// Opened from a sale: the customer, date and amount come from the caller and are locked,
        /// islemTipi is kept for the ledger rows, and aciklama fills the description that they carry.
        /// </summary>
        public frmPosileTahsilat(int cariid, int _cariid, string cariAdiSoyadi, string tutari, string islemTipi, DateTime islemTarihi, int ticaretAyrintiid, int _ticaretAyrintiid, string aciklama)
        {
            InitializeComponent();
            NesneGorselleri.kontrolEkle(this);
            cmbCarilistele();
            posListele();
            this.cariid = cariid;
            this._cariid = _cariid;
            this._ticaretAyrintiid = _ticaretAyrintiid;
            this.ticaretAyrintiid = ticaretAyrintiid;
            
            // If no item matches, the combo keeps this text and the passed ids stay as they are.
            this.cmbCariler.Text = cariAdiSoyadi;
            for (int i = 0; i < this.cmbCariler.Items.Count; i++)
            {
                // Matches on whichever id is non-zero. With cariid 0 and _cariid 7, only the item
                // whose _cariid is 7 is selected. Selecting it raises
                // cmbCariler_SelectedIndexChanged, which copies that item's ids back into the
                // fields.
                if ((cariid != 0 && cariid == ((cCariid)((ComboboxItem)this.cmbCariler.Items[i]).Value).cariid) || (_cariid != 0 && _cariid == ((cCariid)((ComboboxItem)this.cmbCariler.Items[i]).Value)._cariid))
                {
                    this.cmbCariler.SelectedIndex = i;
                    break;
                }
            }
            this.cmbCariler.Enabled = false;
            this.dtislemTarihi.Value = islemTarihi;
            this.dtislemTarihi.Enabled = false;
            this.islemTipi = islemTipi;
            // Setting the text raises txtTutar_TextChanged, so the plan list is repriced for the
            // sale amount.
            this.txtTutar.Text = tutari;
            this.txtTutar.Enabled = false;
            this.aciklama = aciklama;
            this.txtAciklama.Text = aciklama;
        }

        /// <summary>
        /// Lists the current firm's customers ordered by first and last name. Each item carries
        /// both ids in a cCariid value. Any exception is swallowed, so a failure leaves the list
        /// empty or partly filled.
        /// </summary>
        private void cmbCarilistele()
        {
            try
            {
                cmbCariler.Items.Clear();
                SqlCeDataReader dr = veriCE.getdatareader("select  cariid, _cariid, (adi + ' ' + soyadi) as adiSoyadi from tblCariBilgileri where firmaid = " + firma.firmaid + " order by adi, soyadi");
                while (dr.Read())
                {
                    cmbCariler.Items.Add(new ComboboxItem(new cCariid(dr["cariid"].ToString(), dr["_cariid"].ToString()), dr["adiSoyadi"].ToString()));
                }
                if (cmbCariler.Items.Count > 0)
                    cmbCariler.Text = cmbCariler.Items[0].ToString();
                dr.Close();
                dr.Dispose();
            }
            catch (Exception) { }
        }

        private void posListele()
        {
            try
            {
                cmbHesap.Items.Clear();
                listPosid.Clear();
                // Plans with monthly rate -1 are left out here and in the instalment query;
                // listPosid holds the pos id at the same index as each cmbHesap entry.
                SqlCeDataReader dr = veriCE.getdatareader("Select distinct posid, posAdi from tblBankaPosTaksit where firmaid = " + firma.firmaid + " and aylikOran != -1 order by posid asc");
                while (dr.Read())
                {
                    listPosid.Add(dr["posid"].ToString());
                    cmbHesap.Items.Add(dr["posAdi"].ToString());
                }
                // Selecting the first terminal, when there is one, raises SelectedIndexChanged,
                // which builds the instalment list.
                if (cmbHesap.Items.Count > 0)
                    cmbHesap.SelectedIndex = 0;
                dr.Close();
                dr.Dispose();
            }
            catch(Exception){}
        }

        private void btniptal_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Parses with the invariant culture, so only '.' counts as the decimal point. Callers
        /// replace ',' first: "12,5" becomes "12.5" and passes, while "1.234,5" becomes "1.234.5"
        /// and fails. Empty text also fails.
        /// </summary>
        private static bool tutarGecerli(string tutar)
        {
            double deger;
            return double.TryParse(tutar, NumberStyles.Float, CultureInfo.InvariantCulture, out deger);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a message. Only the exact text
        /// "0" counts as no amount, so "0,00" goes on to parsing. An empty cmbTaksit fails the last
        /// check. Returns true only when every statement has run.
        /// </summary>
        private bool Kaydet()
        {
            #region veri denetimleri
            if (txtTutar.Text == "0")
            {
                MessageBox.Show("Tutar Girmediniz", firma.programAdi);
                return false;
            }
            if (!tutarGecerli(txtTutar.Text.Replace(",", ".")))
            {
                MessageBox.Show("Geçersiz Tutar", firma.programAdi);
                return false;
            }
            if (cmbHesap.SelectedIndex == -1)
            {
                MessageBox.Show("Lütfen Listeden Pos Hesabı Seçin.", firma.programAdi);
                return false;
            }
            if (cmbTaksit.SelectedIndex == -1)
            {
                MessageBox.Show("Lütfen Listeden Taksit Seçin.", firma.programAdi);
                return false;
            }

            #endregion

            string _acikHesapid;
            try
            {
                // The next id is the column maximum plus one, read back as text; a maximum of 41
                // gives "42". An empty result or any exception falls back to "1". The sale path
                // also uses this value plus one.
                _acikHesapid = veriCE.getdatacell("Select max(_acikHesapid) + 1 from tblAcikHesap");
                if (_acikHesapid == "")
                    _acikHesapid = "1";
            }
            catch
            { _acikHesapid = "1"; }

            //**********************************************
            //      girilen banka işlem kayıtları
            //**********************************************
            string _bankaislemid;
            try
            {
                try
                {
                    // Same next-id rule as above, applied to _bankaislemid. Both ledger rows store
                    // this value to link them to the bank transaction.
                    _bankaislemid = veriCE.getdatacell("Select max(_bankaislemid) + 1 from tblBankaislemleri");
                    if (_bankaislemid == "")
                        _bankaislemid = "1";
                }
                catch
                { _bankaislemid = "1"; }

                // The plan fields come from listBankaHesapAyrinti at the cmbTaksit index, so both
                // lists must still be aligned. Single quotes in the description are doubled. The
                // date goes in as DateTime's default text in the current culture.
                veriCE.cmd("INSERT INTO [tblBankaislemleri]([bankaislemid],[_bankaislemid], [bankaHesapid],[krediKartid],[posid],[taksitSayisi],[aylikTaksitTutari],[cekSenetid],[_cekSenetid],[cariBankaHesapid],[cariid],[_cariid],[tutar],[doviz],[dovizKuru],[ayrinti],[islemTuru],[islemTarihi],[firmaid],[subeid],[kullaniciid],[servereYuklendimi]) values (0," +
                    _bankaislemid + ", " +
                    listBankaHesapAyrinti[cmbTaksit.SelectedIndex].bankaHesapid + ", 0, " +
                    listBankaHesapAyrinti[cmbTaksit.SelectedIndex].posid + "," +
                    listBankaHesapAyrinti[cmbTaksit.SelectedIndex].taksitSayisi + "," +
                    listBankaHesapAyrinti[cmbTaksit.SelectedIndex].taksitTutari + ",0,0,0," +
                    cariid + "," + _cariid + "," +
                    txtTutar.Text.Replace(",", ".") + ",'TL',1,'" +
                    txtAciklama.Text.Replace("'", "''") + "','Postan Tahsilat','" + dtislemTarihi.Value + "'," +
                    firma.firmaid + "," + firma.subeid + "," + firma.kullaniciid + ",0)");
                #region hesap ayrıntılarını kaydet
                //********************************************************
                //      cari bilgileri içine ödeme ayrıntısı kaydediliyor.
                //********************************************************

                if (_ticaretAyrintiid != 0 || ticaretAyrintiid != 0)
                {
                    // Sale path, credit row: alacak holds the amount and islemTuru2 holds
                    // islemTipi. For 250, this row has borc 0 and alacak 250.
                    veriCE.cmd("Insert into tblAcikHesap(_acikHesapid, ticaretAyrintiid, _ticaretAyrintiid, cariid, _cariid, kayitTarihi, odemeTarihi, borc, alacak, islemTuru, islemTuru2, aciklama, belgeNo, firmaid, subeid, kullaniciid, bankaislemid, yeri) values(" +
                    _acikHesapid + ", " +
                    ticaretAyrintiid + ", " + _ticaretAyrintiid + ", " +
                    cariid + ", " + _cariid + ", '" +
                    dtislemTarihi.Value + "','" + dtislemTarihi.Value + "', 0, '" + txtTutar.Text.Replace(",", ".") + "', 'Postan', '" + islemTipi + "', '" +
                    txtAciklama.Text.Replace("'", "''") + "', '', " +
                    firma.firmaid + ", " + firma.subeid + ", " + firma.kullaniciid + ", " + _bankaislemid + ", 'Banka')");

                    // Sale path, debit row with the next id: borc holds the amount and alacak is
                    // 0. Together with the row above, the net effect on the account is zero.
                    veriCE.cmd("Insert into tblAcikHesap(_acikHesapid, ticaretAyrintiid, _ticaretAyrintiid, cariid, _cariid, kayitTarihi, odemeTarihi, borc, alacak, islemTuru, islemTuru2, aciklama, belgeNo, firmaid, subeid, kullaniciid, bankaislemid, yeri) values(" +
                     (Convert.ToInt32(_acikHesapid) + 1) + ", " +
                     ticaretAyrintiid + ", " + _ticaretAyrintiid + ", " +
                     cariid + ", " + _cariid + ", '" +
                     dtislemTarihi.Value + "','" + dtislemTarihi.Value + "', '" + txtTutar.Text.Replace(",", ".") + "', 0, 'Postan', 'Tahsilat', '" +
                     txtAciklama.Text.Replace("'", "''") + "', '', " +
                     firma.firmaid + ", " + firma.subeid + ", " + firma.kullaniciid + ", " + _bankaislemid + ", 'Banka')");
                }
                else
                {
                    // Standalone collection: a single credit row with islemTuru2 "Tahsilat".
                    veriCE.cmd("Insert into tblAcikHesap(_acikHesapid, ticaretAyrintiid, _ticaretAyrintiid, cariid, _cariid, kayitTarihi, odemeTarihi, borc, alacak, islemTuru, islemTuru2, aciklama, belgeNo, firmaid, subeid, kullaniciid, bankaislemid, yeri) values(" +
                        _acikHesapid + ", " +
                        ticaretAyrintiid + ", " + _ticaretAyrintiid + ", " +
                        cariid + ", " + _cariid + ", '" +
                        dtislemTarihi.Value + "','" + dtislemTarihi.Value + "', '" + txtTutar.Text.Replace(",", ".") + "', 0, 'Postan', 'Tahsilat', '" +
                        txtAciklama.Text.Replace("'", "''") + "', '', " +
                        firma.firmaid + ", " + firma.subeid + ", " + firma.kullaniciid + ", " + _bankaislemid + ", 'Banka')");
                }
                #endregion
                #region cari bakiyeleri düzeltiliyor
                //*******************************************
                //      cari bakiyeleri düzeltiliyor
                //*******************************************

                // The balance follows the rows: those of a sale cancel out, a collection raises it.
                if (_ticaretAyrintiid == 0 && ticaretAyrintiid == 0)
                    veriCE.cmd("Update tblCariBilgileri set bakiye = bakiye + (" + txtTutar.Text.Replace(",", ".") + ") where firmaid = " + firma.firmaid + " and ((" + cariid + "!=0 and cariid = " + cariid + ") or (" + _cariid + "!=0 and _cariid = " + _cariid + "))");
                // These three updates cover every positive, negative and zero balance, recomputing
                // bakiyeDurumu for all rows of tblCariBilgileri, not only the current firm's.
                veriCE.cmd("Update tblCariBilgileri set bakiyeDurumu = 'Alacaklı' where bakiye>0");
                veriCE.cmd("Update tblCariBilgileri set bakiyeDurumu = 'Borçlu' where bakiye<0");
                veriCE.cmd("Update tblCariBilgileri set bakiyeDurumu = '' where bakiye=0");
                #endregion
                return true;
            }
            catch (Exception e)
            {
                // Shows the exception message and reports failure, so btnislemiBitir_Click skips
                // temizle.
                MessageBox.Show("Kaydedilirken hata oluştu. Hata Metni: " + e.Message, firma.programAdi);
                return false;
            }
        }

        private void temizle(object sender, EventArgs e)
        {
            if (_frmTicaret != null)
            {
                _frmTicaret.pesinat = Convert.ToDouble(txtTutar.Text);
                _frmTicaret.texttemizle(sender, e, false);
                this.Close();
            }
            else
            {
                txtAciklama.Text = "";
                txtTutar.Text = "0";
                MessageBox.Show("İşlem Başarılı", firma.programAdi);
            }
        }

        /// <summary>
        /// Also runs when the sale constructor selects an item, so the fields end up holding that
        /// item's ids.
        /// </summary>
        private void cmbCariler_SelectedIndexChanged(object sender, EventArgs e)
        {
            cariid = ((cCariid)ComboboxItem.getSelectedValue_object(cmbCariler)).cariid;
            _cariid = ((cCariid)ComboboxItem.getSelectedValue_object(cmbCariler))._cariid;
        }

        /// <summary>
        /// Cleanup runs only after a successful save, so a failed save keeps the entered values on
        /// screen.
        /// </summary>
        private void btnislemiBitir_Click(object sender, EventArgs e)
        {
            if (Kaydet())
                temizle(sender, e);
        }

        private void cmbHesap_SelectedIndexChanged(object sender, EventArgs e)
        {
            hesapListesiYenile();
        }

        /// <summary>
        /// Both lists are cleared first. With no terminal selected or an invalid amount, cmbTaksit
        /// stays empty and Kaydet refuses to save. The monthly rate is applied once to the amount,
        /// whatever the instalment count. For 1000 at a rate of 2 over 4 instalments, the total is
        /// 1000*2/100 + 1000 = 1020, each instalment is 255, and the entry reads "... 4 x 255 =
        /// 1020 TL". The condition taksitSayisi &gt; 0 keeps the division defined.
        /// </summary>
        private void hesapListesiYenile()
        {
            try
            {
                cmbTaksit.Items.Clear();
                listBankaHesapAyrinti.Clear();
                if (cmbHesap.SelectedIndex == -1) return;
                string tutar = txtTutar.Text.Replace(",", ".");
                if (!tutarGecerli(tutar)) return;
                string sql = "Select posTaksitid, posid, adi, posAdi, taksitSayisi, bankaHesapid, round((((" + tutar + " * aylikOran/100)+  " + tutar + ")/taksitSayisi),2) as taksitTutari, round(((" + tutar + " * aylikOran/100)+  " + tutar + "),2) as toplamTutar from tblBankaPosTaksit Where firmaid = " + firma.firmaid + " and aylikOran != -1 and posid =  " + listPosid[cmbHesap.SelectedIndex] + " and taksitSayisi >0 order by posAdi asc";
                SqlCeDataReader dr = veriCE.getdatareader(sql);
                while (dr.Read())
                {
                    this.cmbTaksit.Items.Add(dr["posAdi"].ToString() + " (" + dr["adi"].ToString() + ") " + dr["taksitSayisi"].ToString() + " x " + dr["taksitTutari"].ToString() + " = " + dr["toplamTutar"].ToString() + " TL");
                    listBankaHesapAyrinti.Add(new bankaHesapAyrinti(dr["posTaksitid"].ToString(), dr["posid"].ToString(), dr["adi"].ToString(), dr["posAdi"].ToString(), dr["bankaHesapid"].ToString(), dr["taksitSayisi"].ToString(), dr["taksitTutari"].ToString()));
                }
                dr.Close();
                dr.Dispose();
            }
            catch (Exception) { }
        }

        private void cmbTaksit_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every edit, so text that does not parse as a number leaves no plans listed.
        /// </summary>
        private void txtTutar_TextChanged(object sender, EventArgs e)
        {
            hesapListesiYenile();
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the handlers. txtTutar.Text is set to "0"
        /// before its TextChanged handler is attached, so no repricing happens here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPosileTahsilat));
            this.txtAciklama = new TextBox();
            this.dtislemTarihi = new DateTimePicker();
            this.txtTutar = new TextBox();
            this.cmbCariler = new ComboBox();
            this.label2 = new Label();
            this.label10 = new Label();
            this.label1 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.btniptal = new MenuItem();
            this.mainMenu2 = new MainMenu();
            this.btnislemiBitir = new MenuItem();
            this.pictureBox1 = new PictureBox();
            this.label3 = new Label();
            this.cmbHesap = new ComboBox();
            this.label5 = new Label();
            this.cmbTaksit = new ComboBox();
            this.label8 = new Label();
            this.SuspendLayout();
            // 
            // txtAciklama
            // 
            this.txtAciklama.HideSelection = false;
            this.txtAciklama.Location = new Point(73, 140);
            this.txtAciklama.Multiline = true;
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.ScrollBars = ScrollBars.Both;
            this.txtAciklama.Size = new Size(163, 48);
            this.txtAciklama.TabIndex = 23;
            this.txtAciklama.Tag = "001";
            // 
            // dtislemTarihi
            // 
            this.dtislemTarihi.Format = DateTimePickerFormat.Short;
            this.dtislemTarihi.Location = new Point(73, 115);
            this.dtislemTarihi.Name = "dtislemTarihi";
            this.dtislemTarihi.ShowUpDown = true;
            this.dtislemTarihi.Size = new Size(163, 22);
            this.dtislemTarihi.TabIndex = 22;
            // 
            // txtTutar
            // 
            this.txtTutar.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.txtTutar.Location = new Point(73, 92);
            this.txtTutar.Multiline = true;
            this.txtTutar.Name = "txtTutar";
            this.txtTutar.Size = new Size(163, 21);
            this.txtTutar.TabIndex = 19;
            this.txtTutar.Tag = "221";
            this.txtTutar.Text = "0";
            this.txtTutar.TextAlign = HorizontalAlignment.Right;
            this.txtTutar.TextChanged += new EventHandler(this.txtTutar_TextChanged);
            // 
            // cmbCariler
            // 
            this.cmbCariler.BackColor = Color.White;
            this.cmbCariler.Location = new Point(33, 61);
            this.cmbCariler.Name = "cmbCariler";
            this.cmbCariler.Size = new Size(203, 22);
            this.cmbCariler.TabIndex = 18;
            this.cmbCariler.Tag = "001";
            this.cmbCariler.SelectedIndexChanged += new EventHandler(this.cmbCariler_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new Point(3, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 20);
            this.label2.Text = "Cari";
            // 
            // label10
            // 
            this.label10.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.label10.ForeColor = Color.DarkGoldenrod;
            this.label10.Location = new Point(2, 5);
            this.label10.Name = "label10";
            this.label10.Size = new Size(141, 49);
            this.label10.Text = "Pos İle Tahsilat";
            this.label10.TextAlign = ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Location = new Point(1, 74);
            this.label1.Name = "label1";
            this.label1.Size = new Size(238, 20);
            this.label1.Text = "_________________________________________________________";
            // 
            // label7
            // 
            this.label7.Location = new Point(2, 142);
            this.label7.Name = "label7";
            this.label7.Size = new Size(100, 20);
            this.label7.Text = "Açıklama";
            // 
            // label6
            // 
            this.label6.Location = new Point(2, 117);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 20);
            this.label6.Text = "İşlem Tarihi";
            // 
            // label4
            // 
            this.label4.Location = new Point(2, 94);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 20);
            this.label4.Text = "Tutar";
            // 
            // btniptal
            // 
            this.btniptal.Text = "Ana Menü";
            this.btniptal.Click += new EventHandler(this.btniptal_Click);
            // 
            // mainMenu2
            // 
            this.mainMenu2.MenuItems.Add(this.btniptal);
            this.mainMenu2.MenuItems.Add(this.btnislemiBitir);
            // 
            // btnislemiBitir
            // 
            this.btnislemiBitir.Text = "Kaydet";
            this.btnislemiBitir.Click += new EventHandler(this.btnislemiBitir_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(141, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(95, 54);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // label3
            // 
            this.label3.Location = new Point(2, 180);
            this.label3.Name = "label3";
            this.label3.Size = new Size(238, 20);
            this.label3.Text = "_________________________________________________________";
            // 
            // cmbHesap
            // 
            this.cmbHesap.BackColor = Color.White;
            this.cmbHesap.Location = new Point(42, 203);
            this.cmbHesap.Name = "cmbHesap";
            this.cmbHesap.Size = new Size(194, 22);
            this.cmbHesap.TabIndex = 36;
            this.cmbHesap.Tag = "001";
            this.cmbHesap.SelectedIndexChanged += new EventHandler(this.cmbHesap_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new Point(3, 205);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 20);
            this.label5.Text = "Hesap";
            // 
            // cmbTaksit
            // 
            this.cmbTaksit.BackColor = Color.White;
            this.cmbTaksit.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.cmbTaksit.Location = new Point(42, 228);
            this.cmbTaksit.Name = "cmbTaksit";
            this.cmbTaksit.Size = new Size(194, 20);
            this.cmbTaksit.TabIndex = 39;
            this.cmbTaksit.Tag = "001";
            this.cmbTaksit.SelectedIndexChanged += new EventHandler(this.cmbTaksit_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new Point(3, 230);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 20);
            this.label8.Text = "Taksit";
            // 
            // frmPosileTahsilat
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 268);
            this.Controls.Add(this.cmbTaksit);
            this.Controls.Add(this.cmbHesap);
            this.Controls.Add(this.txtAciklama);
            this.Controls.Add(this.dtislemTarihi);
            this.Controls.Add(this.txtTutar);
            this.Controls.Add(this.cmbCariler);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Menu = this.mainMenu2;
            this.Name = "frmPosileTahsilat";
            this.Text = "Pos İle Tahsilat";
            this.ResumeLayout(false);
        }
    }
}
