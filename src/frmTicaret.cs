/*
 * Builds one trade document (sale, purchase, order, quote, return, transfer or stock-out) and
 * records it in a SQL Server Compact database. The form kind given to the constructor sets the
 * title, the islemTuru text and the quantity sign, and ayarlariGetir then loads the settings for
 * that kind from ayarlar. Each product lookup goes through barkod_ara, which reads one stock card,
 * adds or merges a row in the in-memory dataTable and computes that row's net, VAT and total;
 * toplami_hesapla then sums the rows into the fields that the save and print paths read. A payment
 * menu item first calls ticaretTablosuneKaydet to write the header, the lines and the stock
 * changes, then adds a payment row or opens a payment form. texttemizle clears everything for the
 * next document. raporOlustur and dinamikRaporHazirla print the same rows and totals, the second
 * from a stored layout.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;

namespace BeldaNo
{
    public partial class frmTicaret : Form
    {
        /// <summary>
        /// Sign applied to every saved quantity, stock change and stored discount, and set by
        /// ticaret for each form kind. Kinds set to -1 (sales, quotes, purchase returns, stock-out,
        /// printing mode) lower canliStok; the others raise it. A sale of 3 units is stored as -3
        /// and canliStok drops by 3.
        /// </summary>
        private short miktarCarpani = 1;
        /// <summary>
        /// _cariid and cariid are the two ids of the chosen account. Queries match on whichever one
        /// is non-zero. Both at zero means no account is chosen, and the save and print checks
        /// refuse that for kinds that need an account.
        /// </summary>
        public int _cariid = 0;
        private String cariVD = "";
        private String cariVN = "";
        private String cariAdres = "";
        private String cariTel = "";
        private String cariGsm= "";
        private String cariFax = "";
        /// <summary>
        /// Balance text built in cmbCariler_SelectedIndexChanged from the n2 amount, " TL" and the
        /// status word with no space between them. raporOlustur prints it and looks for "Alacaklı"
        /// in it to decide the sign of cariBakiye.
        /// </summary>
        private String cariBakiyeMetni = "0";
        /// <summary>
        /// Down payment printed on the slip and subtracted from Genel Toplam. In this file only
        /// duzenlemeVerileriniGetir fills it, from the stored payment of the document being
        /// reprinted; texttemizle and btnCarisizislem_Click reset it to 0.
        /// </summary>
        public double pesinat = 0;
        public double cariBakiye = 0;

        /// <summary>
        /// Becomes true once ticaretTablosuneKaydet has written the current document. While it is
        /// true, the next save or a cancel first reverses the stock and deletes the stored rows
        /// under the current ids. texttemizle sets it back to false.
        /// </summary>
        private Boolean ticaretTablolarınaKaydedildimi = false;
        private String onay = "0";
        /// <summary>
        /// Document totals held as doubles despite their text-box style names. toplami_hesapla
        /// rebuilds them from zero on each call, and the save and both print paths read them.
        /// </summary>
        private double txtAraTop = 0;
        private double txtKdvTop = 0;
        private double txtToplam = 0;
        /// <summary>
        /// Money value of all line percentage discounts, summed per row as quantity × katsayi ×
        /// unit price × isk1 / 100. The line totals already have this subtracted, so it is kept
        /// apart: it is stored on the header and added back on printouts.
        /// </summary>
        private double topYuzdeIskonto = 0;

        /// <summary>
        /// Holds "1" when the settings form has rdHesabaislensin checked at save time and "0"
        /// otherwise. It is written to the header's hesabaislendimi column.
        /// </summary>
        public String _hesabaislendimi = "0";
        
        /// <summary>
        /// Companion settings form that holds the dates, time, document, invoice and waybill
        /// numbers and the descriptions. The save, payment and print code read its controls.
        /// texttemizle replaces it with a new instance after each document.
        /// </summary>
        public frmFaturaAyarlari _faturaBilgileri;
        /// <summary>
        /// Price-list id used to filter the tblStokFiyatlari rows in sale and quote lookups.
        /// ayarlariGetir replaces the default of 1 for the kinds it lists.
        /// </summary>
        private int gecerliFiyatid = 1;
        public int cariid;
        public String islemTuru;
        /// <summary>
        /// Header ids of the stored document. The three-argument constructor sets them for an
        /// existing document, and ticaretTablosuneKaydet gives _ticaretAyrintiid a fresh value on
        /// each save. The pair is written into every line row and every payment row.
        /// </summary>
        public int ticaretAyrintiid = 0, _ticaretAyrintiid=0;
        public formTipi _formTipi;

        public String silindimi = "0";
        private double duzenlemeBakiyesi = 0;

        /// <summary>
        /// Read by ayarlariGetir. otoYazdir makes texttemizle print before it clears.
        /// stokKontrolTipi sets the stock check in barkod_ara: 2 refuses the line, 1 asks the user,
        /// and any other value skips the check.
        /// </summary>
        private Boolean otoYazdir = false;
        private Boolean miktarOtomatik = false;
        private Byte stokKontrolTipi = 0;
        /// <summary>
        /// Rows of the document being built, bound to dgTicaret and read by every total, save and
        /// print path. Its columns are created once by tabloyuOlustur.
        /// </summary>
        private DataTable dataTable = new DataTable();
        /// <summary>
        /// Name and unit price of the row last picked in the grid by satırSec. The quantity and
        /// price edits use these values to find and refill that row.
        /// </summary>
        private String seciliurunismi = "";
        private String secilifiyat ="0";

        /// <summary>
        /// Search mode: 1 for barcode, 2 for product name, 3 for stock code. The btnAramaTipi
        /// handlers and duzenlemeVerileriniGetir set it, and barkod_ara uses it alongside panel
        /// visibility to pick the WHERE clause.
        /// </summary>
        private Byte duzenlemeAramaDegeri = 0;
        /// <summary>
        /// When non-zero, duzenlemeBirimFiyat replaces the looked-up sale price for new rows in
        /// barkod_ara. duzenlemeIsk1 supplies their isk1. Together they let a replayed document
        /// keep its stored price and discount.
        /// </summary>
        private Double duzenlemeBirimFiyat = 0;
        private Double duzenlemeIsk1 = 0;

        public frmTicaret(formTipi _formTipi, String ticaretAyrintiid, String _ticaretAyrintiid)
        {
            // The ids arrive as text and are converted before the shared setup runs, so they are
            // ready when Load replays a stored document. Convert.ToInt32 gives 0 for null and
            // throws on text that is not a whole number.
            this.ticaretAyrintiid = Convert.ToInt32(ticaretAyrintiid);
            this._ticaretAyrintiid = Convert.ToInt32(_ticaretAyrintiid);
            ticaret(_formTipi);
        }
        /// <summary>
        /// Used for a new document: both header ids keep their initial value of 0.
        /// </summary>
        public frmTicaret(formTipi formTipi)
        {
            ticaret(formTipi);
        }
        /// <summary>
        /// Shared constructor body. It builds the controls, loads the account list, creates the
        /// grid table and the settings form, then sets the title, menus and quantity sign for the
        /// form kind. The islemTuru text set here is what later code tests with IndexOf; for
        /// example, "Faturalı Alış" matches both "Faturalı" and "Alış".
        /// </summary>
        public void ticaret(formTipi formTipi)
        {
            // Must run first, because every line below uses controls that this call creates.
            InitializeComponent();
            NesneGorselleri.kontrolEkle(pnlCari);
            NesneGorselleri.kontrolEkle(pnlFiyatdegis);
            NesneGorselleri.kontrolEkle(pnlAlt);
            NesneGorselleri.kontrolEkle(pnlBarkod);
            NesneGorselleri.kontrolEkle(pnlMiktar);
            NesneGorselleri.kontrolEkle(pnlStokKodu);
            NesneGorselleri.kontrolEkle(pnlUrunAra);
            // The account list and the table must exist before Load, since ayarlariGetir and the
            // search handlers use them.
            cariListesiniYenile();
            tabloyuOlustur();
            _faturaBilgileri = new frmFaturaAyarlari();
            // A new document starts with the invoice date, transaction date and time set to now.
            _faturaBilgileri.dtFaturaTarihi.Value = DateTime.Now;
            _faturaBilgileri.dtislemtarihi.Value = DateTime.Now;
            
            _faturaBilgileri.txtislemSaati.Text = DateTime.Now.ToShortTimeString();
            // Each branch sets the title, the quantity sign and which menu items are enabled.
            // Branches with no islemTuru line leave that field at its current value.
            if (formTipi == formTipi.faturasizSatis)
            {
                this.Text = "Faturasız Satış";
                islemTuru = "Faturasız Satış";
                btnCiktiFaturaAyarlari.Text = "Çıktı Ayarları";
                // Stored quantities become negative, so saving lowers canliStok.
                miktarCarpani = -1;
            }
            else if (formTipi == formTipi.faturaliSatis)
            {
                this.Text = "Faturalı Satış";
                islemTuru = "Faturalı Satış";
                btnCarisizislem.Enabled = false;
                // Invoiced kinds make the invoice number, waybill number and invoice date editable
                // on the settings form.
                _faturaBilgileri.txtFaturaNo.Enabled = true;
                _faturaBilgileri.txtirsaliyeNo.Enabled = true;
                _faturaBilgileri.dtFaturaTarihi.Enabled = true;
                miktarCarpani = -1;
                btnCarisizislem.Enabled = false;
            }
            else if (formTipi == formTipi.satisDuzenle)
            {
                this.Text = "Satış Düzenle";
                _faturaBilgileri.txtFaturaNo.Enabled = true;
                _faturaBilgileri.txtirsaliyeNo.Enabled = true;
                _faturaBilgileri.dtFaturaTarihi.Enabled = true;
                miktarCarpani = -1;
            }
            else if (formTipi == formTipi.yazdirmaModu)
            {
                // Printing mode rebuilds a stored document with sale pricing rules. The payment
                // submenu is disabled. Load replays the stored lines because this title equals
                // "Yazdırma Modu".
                this.Text = "Yazdırma Modu";
                islemTuru = "Faturasız Satış";
                menuItem6.Enabled = false;
                miktarCarpani = -1;
            }
            else if (formTipi == formTipi.faturasizAlis)
            {
                // Purchases raise stock. Card payment is enabled and POS is disabled.
                this.Text = "Faturasız Alış | Stok Girişi";
                islemTuru = "Faturasız Alış";
                btnKrediKarti.Enabled = true;
                btnPos.Enabled = false;
                btnCiktiFaturaAyarlari.Text = "Çıktı Ayarları";
                miktarCarpani = 1;
            }
            else if (formTipi == formTipi.faturaliAlis)
            {
                this.Text = "Faturalı Alış";
                islemTuru = "Faturalı Alış";
                btnCarisizislem.Enabled =false;
                _faturaBilgileri.txtFaturaNo.Enabled = true;
                _faturaBilgileri.txtirsaliyeNo.Enabled = true;
                _faturaBilgileri.dtFaturaTarihi.Enabled =true;
                btnKrediKarti.Enabled = true;
                btnPos.Enabled = false;
                miktarCarpani = 1;
                btnCarisizislem.Enabled = false;
            }
            else if (formTipi == formTipi.stokDuzenle)
            {
                this.Text = "Alış Düzenle";
                btnCiktiFaturaAyarlari.Text = "Çıktı Ayarları";
                _faturaBilgileri.txtFaturaNo.Enabled = true;
                _faturaBilgileri.txtirsaliyeNo.Enabled = true;
                _faturaBilgileri.dtFaturaTarihi.Enabled = true;
                btnKrediKarti.Enabled = true;
                btnPos.Enabled = false;
                miktarCarpani = 1;
            }
            else if(formTipi==formTipi.teklifOlustur)
            {
                // Quotes can only be finished with btnislemiBitir: all payment items are off, and
                // posting to the account is forced off on the settings form.
                this.Text="Teklif Oluştur";
                islemTuru = "Teklif";
                btnCiktiFaturaAyarlari.Text = "Çıktı Ayarları";
                btnCarisizislem.Enabled=false;
                btnislemiBitir.Enabled=true;
                btnPesin.Enabled=false;
                btnPos.Enabled=false;
                btnKrediKarti.Enabled=false;
                btnAcikHesap.Enabled=false;
                _faturaBilgileri.rdHesabaislensin.Enabled=false;
                _faturaBilgileri.rdHesabaislenmesin.Checked=true;
                btnCarisizislem.Enabled=false;
                miktarCarpani = -1;
            }
            else if(formTipi==formTipi.teklifDuzenle)
            {
                this.Text="Teklif Düzenle";
                btnCiktiFaturaAyarlari.Text = "Çıktı Ayarları";
                btnCarisizislem.Enabled=false;
                btnislemiBitir.Enabled=true;
                btnPesin.Enabled=false;
                btnPos.Enabled=false;
                btnKrediKarti.Enabled=false;
                btnAcikHesap.Enabled=false;
                _faturaBilgileri.rdHesabaislensin.Enabled=false;
                _faturaBilgileri.rdHesabaislenmesin.Checked=true;
                btnCarisizislem.Enabled=false;
                miktarCarpani = -1;
            }
            else if (formTipi == formTipi.siparisOlustur)
            {
                // Orders follow the same finish-only setup as quotes, but with a positive quantity
                // sign.
                this.Text = "Sipariş Oluştur";
                islemTuru = "Sipariş";
                btnCiktiFaturaAyarlari.Text = "Çıktı Ayarları";
                btnCarisizislem.Enabled = false;
                btnislemiBitir.Enabled = true;
                btnPesin.Enabled = false;
                btnPos.Enabled = false;
                btnKrediKarti.Enabled = false;
                btnAcikHesap.Enabled = false;
                _faturaBilgileri.rdHesabaislensin.Enabled = false;
                _faturaBilgileri.rdHesabaislenmesin.Checked = true;
                btnCarisizislem.Enabled = false;
                miktarCarpani = 1;
            }
            else if (formTipi == formTipi.siparisDuzenle)
            {
                this.Text = "Sipariş Düzenle";
                btnCiktiFaturaAyarlari.Text = "Çıktı Ayarları";
                btnCarisizislem.Enabled = false;
                btnislemiBitir.Enabled = true;
                btnPesin.Enabled = false;
                btnPos.Enabled = false;
                btnKrediKarti.Enabled = false;
                btnAcikHesap.Enabled = false;
                _faturaBilgileri.rdHesabaislensin.Enabled = false;
                _faturaBilgileri.rdHesabaislenmesin.Checked = true;
                btnCarisizislem.Enabled = false;
                miktarCarpani = 1;
            }
            else if (formTipi == formTipi.urunTransferi)
            {
                // Transfers hide the account panel, so the panel check in ticaretTablosuneKaydet
                // is skipped. The text "Transfer" also makes barkod_ara price rows with alisFiyat.
                this.Text = "Ürün Transferi";
                islemTuru = "Transfer";
                pnlCari.Visible = false;
                btnCariSecimi.Enabled =false ;
                btnCiktiFaturaAyarlari.Text = "Çıktı Ayarları";
                btnislemiBitir.Enabled = true;
                btnPesin.Enabled = false;
                btnPos.Enabled = false;
                btnKrediKarti.Enabled = false;
                btnAcikHesap.Enabled = false;
                miktarCarpani = 1;
            }
            else if (formTipi == formTipi.alisiade)
            {
                // Returns can only be closed with btnislemiBitir. A purchase return lowers stock
                // (-1), while a sales return raises it (1).
                this.Text = "Alış İade";
                islemTuru = "Alış İade";
                btnislemiBitir.Enabled = true;
                btnPesin.Enabled = false;
                btnPos.Enabled = false;
                btnKrediKarti.Enabled = false;
                btnAcikHesap.Enabled = false;
                btnPesin.Enabled = false;
                miktarCarpani = -1;
            }
            else if (formTipi == formTipi.satisiade)
            {
                this.Text = "Satış İade";
                islemTuru = "Satış İade";
                btnislemiBitir.Enabled = true;
                btnPesin.Enabled = false;
                btnPos.Enabled = false;
                btnKrediKarti.Enabled = false;
                btnAcikHesap.Enabled = false;
                miktarCarpani = 1;
            }
            else if (formTipi == formTipi.stokCikis)
            {
                // Stock-out lowers stock and can only be closed with btnislemiBitir.
                this.Text = "Stok Çıkış";
                islemTuru = "Stok Çıkış";
                btnCiktiFaturaAyarlari.Text = "Çıktı Ayarları";
                btnislemiBitir.Enabled = true;
                btnPesin.Enabled = false;
                btnPos.Enabled = false;
                btnKrediKarti.Enabled = false;
                btnAcikHesap.Enabled = false;
                miktarCarpani = -1;
            }
        }
        
        private void tabloyuOlustur()
        {
            dataTable.Columns.Add("ticaretid", typeof(Int64));
            dataTable.Columns.Add("_ticaretid", typeof(Int64));
            dataTable.Columns.Add("stokid", typeof(Int64));
            dataTable.Columns.Add("_stokid", typeof(Int64));
            dataTable.Columns.Add("stokkodu", typeof(string));
            dataTable.Columns.Add("rfidEtiketi", typeof(string));
            dataTable.Columns.Add("barkod", typeof(string));
            dataTable.Columns.Add("urunAdi", typeof(string));
            dataTable.Columns.Add("miktar", typeof(Double));
            dataTable.Columns["miktar"].ReadOnly = false;
            dataTable.Columns.Add("birimAdi", typeof(string));
            dataTable.Columns.Add("katsayi", typeof(double));
            dataTable.Columns.Add("birimFiyat", typeof(double));
            dataTable.Columns["birimFiyat"].ReadOnly = false;
            dataTable.Columns.Add("kdv", typeof(Int16));
            dataTable.Columns["kdv"].ReadOnly = false;
            dataTable.Columns.Add("kdvTipi", typeof(string));
            dataTable.Columns.Add("isk1", typeof(double));
            dataTable.Columns["isk1"].ReadOnly = false; 
            dataTable.Columns.Add("canliStok", typeof(String));
            dataTable.Columns.Add("araToplam", typeof(String));
            dataTable.Columns.Add("kdvTutari", typeof(String));
            dataTable.Columns.Add("toplam", typeof(String));
            dgTicaret.RowHeadersVisible = true;
            // Points the table style at this table's name so the styled columns apply once
            // dgTicaret.DataSource is set.
            dataGridTableStyle1.MappingName = dataTable.TableName;
        }
        /// <summary>
        /// Reloads the accounts of the current firm, sorted by first and last name. Each item
        /// carries a cCariid with both ids and shows "adi soyadi". Both id fields are cleared
        /// first, so after a refresh no account counts as chosen until one is picked again. Errors
        /// are swallowed, which leaves whatever items were added before the failure.
        /// </summary>
        public void cariListesiniYenile()
        {
            try
            {
                cmbCariler.Items.Clear();
                cariid = 0;
                _cariid = 0;
                SqlCeDataReader cariOku = veriCE.getdatareader("select  cariid, _cariid, (adi + ' ' + soyadi) as adiSoyadi from tblCariBilgileri where firmaid = "+firma.firmaid+" order by adi, soyadi");
                while (cariOku.Read())
                {
                    cmbCariler.Items.Add(new ComboboxItem(new cCariid(cariOku["cariid"].ToString(), cariOku["_cariid"].ToString()), cariOku["adiSoyadi"].ToString()));
                }
                cariOku.Close();
                cariOku.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Takes sender and e only to pass them on to the search-type handlers. Within each block,
        /// a kind that is not listed keeps the current value of that setting, except
        /// stokKontrolTipi, which falls back to 0.
        /// </summary>
        public void ayarlariGetir(object sender, EventArgs e)
        {
            Byte aramaTipi = 0;
            try
            {
                //fiyat Getir
                try
                {
                    // The price-list block has its own try, so a bad price setting does not stop
                    // the other settings. A failure in any later block skips the rest of the
                    // method, barkodSec included.
                    if (islemTuru == "Faturasız Satış")
                        gecerliFiyatid = Convert.ToInt32(ayarlar.Faturasız_Satış_Fiyatı);
                    else if (islemTuru == "Faturalı Satış")
                        gecerliFiyatid = Convert.ToInt32(ayarlar.Faturalı_Satış_Fiyatı);
                    else if (islemTuru == "Faturasız Satış")
                        gecerliFiyatid = Convert.ToInt32(ayarlar.Faturasız_Satış_Fiyatı);
                    else if (islemTuru == "Satış İade")
                        gecerliFiyatid = Convert.ToInt32(ayarlar.İade_Satış_Fiyatı);
                    else if (islemTuru == "Teklif")
                        gecerliFiyatid = Convert.ToInt32(ayarlar.Teklif_Fiyatı);
                }
                catch (Exception)
                {
                }

                //Oto Yazdır
                if (islemTuru == "Faturasız Satış")
                    otoYazdir = Convert.ToBoolean(Convert.ToByte(ayarlar.Faturasız_Satış_Oto_Yazdır));
                else if (islemTuru == "Faturalı Satış")
                    otoYazdir = Convert.ToBoolean(Convert.ToByte(ayarlar.Faturalı_Satış_Oto_Yazdır));
                else if (islemTuru == "Satış İade")
                    otoYazdir = Convert.ToBoolean(Convert.ToByte(ayarlar.İade_Satış_Oto_Yazdır));
                else if (islemTuru == "Faturasız Alış")
                    otoYazdir = Convert.ToBoolean(Convert.ToByte(ayarlar.Faturasız_Alış_Oto_Yazdır));
                else if (islemTuru == "Faturalı Alış")
                    otoYazdir = Convert.ToBoolean(Convert.ToByte(ayarlar.Faturalı_Alış_Oto_Yazdır));
                else if (islemTuru == "Alış İade")
                    otoYazdir = Convert.ToBoolean(Convert.ToByte(ayarlar.İade_Alış_Oto_Yazdır));

                //Miktar
                if (islemTuru == "Faturasız Satış")
                    miktarOtomatik = Convert.ToBoolean(Convert.ToByte(ayarlar.Faturasız_Satış_Miktar_Otomatik));
                else if (islemTuru == "Faturalı Satış")
                    miktarOtomatik = Convert.ToBoolean(Convert.ToByte(ayarlar.Faturalı_Satış_Miktar_Otomatik));
                else if (islemTuru == "Satış İade")
                    miktarOtomatik = Convert.ToBoolean(Convert.ToByte(ayarlar.İade_Satış_Miktar_Otomatik));
                else if (islemTuru == "Faturasız Alış")
                    miktarOtomatik = Convert.ToBoolean(Convert.ToByte(ayarlar.Faturasız_Alış_Miktar_Otomatik));
                else if (islemTuru == "Faturalı Alış")
                    miktarOtomatik = Convert.ToBoolean(Convert.ToByte(ayarlar.Faturalı_Alış_Miktar_Otomatik));
                else if (islemTuru == "Alış İade")
                    miktarOtomatik = Convert.ToBoolean(Convert.ToByte(ayarlar.İade_Alış_Miktar_Otomatik));

                //Stok Kontrolü
                if (islemTuru == "Faturasız Satış")
                    stokKontrolTipi = Convert.ToByte(ayarlar.Faturasız_Satış_Stok_Kontrolleri_Tipi);
                else if (islemTuru == "Faturalı Satış")
                    stokKontrolTipi = Convert.ToByte(ayarlar.Faturalı_Satış_Stok_Kontrol_Tipi);
                else
                    stokKontrolTipi = 0;

                //ArayaTipi
                if (islemTuru == "Faturasız Satış")
                    aramaTipi = Convert.ToByte(ayarlar.Faturasız_Satış_Arama_Tipi);
                else if (islemTuru == "Faturalı Satış")
                    aramaTipi = Convert.ToByte(ayarlar.Faturalı_Satış_Arama_Tipi);
                else if (islemTuru == "Satış İade")
                    aramaTipi = Convert.ToByte(ayarlar.İade_Satış_Arama_Tipi);
                else if (islemTuru == "Faturasız Alış")
                    aramaTipi = Convert.ToByte(ayarlar.Faturasız_Alış_Arama_Tipi);
                else if (islemTuru == "Faturalı Alış")
                    aramaTipi = Convert.ToByte(ayarlar.Faturalı_Alış_Arama_Tipi);
                else if (islemTuru == "Alış İade")
                    aramaTipi = Convert.ToByte(ayarlar.İade_Alış_Arama_Tipi);

                // 0 selects barcode, 1 product name and 2 stock code. Any other value leaves the
                // panels as they are, which at start means the barcode panel set visible in the
                // designer.
                if (aramaTipi == 0)
                    btnAramaTipiBarkod_Click(sender, e);
                else if (aramaTipi == 1)
                    btnAramaTipiUrunAdi_Click(sender, e);
                else if (aramaTipi == 2)
                    btnAramaTipiStokKodu_Click(sender, e);
                barkodSec();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Last two key codes seen. They are shared by txtBarkod_KeyDown and txtMiktar_KeyDown, so
        /// a key pressed in one box counts toward a sequence completed in the other.
        /// </summary>
        Keys tus1 = Keys.None;
        Keys tus2 = Keys.None;
        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            tus2 = tus1;
            tus1 = e.KeyCode;

            // Searches when the box has text and either Enter is pressed or the last two keys are
            // ProcessKey twice, V then ProcessKey, or ControlKey then J.
            if (txtBarkod.Text != ""
                && ((tus2 == Keys.ProcessKey && tus1 == Keys.ProcessKey) || (tus2 == Keys.V && tus1 == Keys.ProcessKey) || (tus2 == Keys.ControlKey && tus1 == Keys.J) || e.KeyCode == Keys.Enter))
            {
                barkod_ara(sender, e);
            }
        }
        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal; "5'li paket"
        /// becomes "5''li paket". A null input gives "".
        /// </summary>
        private String sqlMetni(String metin)
        {
            if (metin == null)
                return "";
            return metin.Replace("'", "''");
        }
        /// <summary>
        /// Looks up the stock card for the visible search field. It adds a new row or adds
        /// txtMiktar to a row with the same product name, then refreshes the grid and totals. If
        /// the visible field is empty it returns without a message.
        /// </summary>
        private void barkod_ara(object sender, EventArgs e)
        {
            if (txtBarkod.Text == "" && pnlBarkod.Visible == true)
                return;
            if (txtStokKodu.Text == "" && pnlStokKodu.Visible == true)
                return;
            if (cmbUrunAdi.Text == "" && pnlUrunAra.Visible == true)
            {
                return;
            }
            try
            {
                Boolean seciliurunvarmi = false;
                String filtreSorgusuDegeri = "";

                // Sales and quotes are limited to the price row of gecerliFiyatid. Other kinds
                // take whatever joined row top (1) returns.
                if (islemTuru.IndexOf("Satış") >= 0 || islemTuru.IndexOf("Teklif") >= 0)
                    filtreSorgusuDegeri = " and f.fiyatid = " + gecerliFiyatid.ToString();

                // The price and unit joins match on stokid or _stokid, whichever is non-zero. top
                // (1) means the loop below runs at most once, so each lookup brings one barcode,
                // unit and price.
                String sorgu = "Select top (1) s.stokid, s._stokid, s.stokkodu, s.rfidEtiketi, s.urunAdi, s.alisFiyat, s.satisFiyat, s.kdv, s.kdvTipi, s.canliStok, b.birimAdi, b.katsayi, b.barkod, f.fiyatid, f.fiyatAdi, f.indirimliFiyat, f.doviz From tblStokkart s left outer join tblStokFiyatlari f on (s.stokid = f.stokid and s.stokid != 0) or (s._stokid != 0 and s._stokid = f._stokid) left outer join tblStokkartBirimleri b on (s.stokid != 0 and s.stokid = b.stokid) or (s._stokid != 0 and s._stokid = b._stokid) Where s.firmaid = " + firma.firmaid + " and s.aktifmi = '1' " + filtreSorgusuDegeri;
                // The visible panel decides the filter, with duzenlemeAramaDegeri as an
                // alternative. The checks run in the order barcode, name, stock code.
                if (pnlBarkod.Visible == true || duzenlemeAramaDegeri == 1)
                {
                    sorgu += " and b.barkod = '" + sqlMetni(txtBarkod.Text) + "' ";
                }
                else if (pnlUrunAra.Visible == true || duzenlemeAramaDegeri == 2)
                {
                    sorgu += " and s.urunAdi = '" + sqlMetni(cmbUrunAdi.Text) + "' ";
                }
                else if (pnlStokKodu.Visible == true)
                {
                    sorgu += " and s.stokkodu = '" + sqlMetni(txtStokKodu.Text) + "' ";
                }

                SqlCeDataReader oku = veriCE.getdatareader(sorgu);
                while (oku.Read())
                {
                    // Stock check against the entered quantity. With canliStok 3 and quantity 3, 3
                    // - 3 = 0 is ≤ 0, so type 2 refuses and type 1 asks. Returning here closes the
                    // reader and skips the grid refresh and the not-found message.
                    if (stokKontrolTipi == 2 && (Convert.ToDouble(oku["canliStok"]) - Convert.ToDouble(txtMiktar.Text)) <= 0)
                    {
                        MessageBox.Show(oku["urunAdi"].ToString() + " Adlı ürüne ait stoğunuz bulunmamaktadır. Bundan dolayı satış yapamazsınız. Stok ayarlarınızı ayarlar menüsünden değiştirebilirsiniz.", firma.programAdi);
                        oku.Close();
                        return;
                    }
                    else if (stokKontrolTipi == 1 && (Convert.ToDouble(oku["canliStok"]) - Convert.ToDouble(txtMiktar.Text)) <= 0)
                    {
                        if (MessageBox.Show(oku["urunAdi"].ToString() + " Adlı ürüne ait stoğunuz bulunmamaktadır. Yinede satış yapmak istiyor musunuz? Canlı stoğunuz 0'ın altına düşecek.", firma.programAdi, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            oku.Close();
                            return;
                        }
                    }
                    seciliurunvarmi = true;
                    //urunın listede bulunup bulunmadığı kontrolü yapılıyor var ise miktarı artırılıp diğer işlemlere geçiliyır
                    //urun bulunamaz ise yeni satır olarak ekleniyor
                    int urunindex = -1;
                    // Rows are matched by product name only. The same product scanned under
                    // another barcode or unit merges into the first row with that name.
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        if (dataTable.Rows[i]["urunAdi"].ToString() == oku["urunAdi"].ToString())
                        {
                            urunindex = i;
                            break;
                        }
                    }
                    if (urunindex != -1)
                    {
                        //urunun miktarını artırıyorum seçili satırı versin
                        dataTable.Rows[urunindex]["miktar"] = (Convert.ToDouble(dataTable.Rows[urunindex]["miktar"]) + Convert.ToDouble(txtMiktar.Text)).ToString();
                        // Line total is quantity × unit price × katsayi, less isk1 percent. For
                        // example, 2 × 50 × 1 = 100, and an isk1 of 10 leaves 90.
                        double toplam = Convert.ToDouble(dataTable.Rows[urunindex]["miktar"]) * Convert.ToDouble(dataTable.Rows[urunindex]["birimFiyat"]) * Convert.ToDouble(dataTable.Rows[urunindex]["katsayi"]);
                        toplam = toplam - ((toplam * Convert.ToDouble(dataTable.Rows[urunindex]["isk1"])) / 100);
                        double araTop = 0;
                        double kdvTutari = 0;
                        // "Dahil" means the price includes VAT: with kdv 18, araTop = 90 / 1.18 ≈
                        // 76.27 and kdvTutari ≈ 13.73, so toplam stays 90. Any other kdvTipi adds
                        // VAT on top: araTop 90, kdvTutari 16.20, toplam 106.20.
                        if (dataTable.Rows[urunindex]["kdvTipi"].ToString() == "Dahil")
                        {
                            araTop = toplam / (1 + (Convert.ToDouble(dataTable.Rows[urunindex]["kdv"]) / 100));
                            kdvTutari = toplam - araTop;
                        }
                        else
                        {
                            araTop = toplam;
                            kdvTutari = toplam * (1 + (Convert.ToDouble(dataTable.Rows[urunindex]["kdv"]) / 100)) - toplam;
                        }
                        dataTable.Rows[urunindex]["araToplam"] = araTop;
                        dataTable.Rows[urunindex]["kdvTutari"] = kdvTutari;
                        dataTable.Rows[urunindex]["toplam"] = (araTop + kdvTutari);
                    }
                    else
                    {
                        //yeni bir ürünü listeye ekliyorum
                        DataRow dRow = dataTable.NewRow();
                        // New rows carry 0 for both line ids. ticaretid is written as is on save,
                        // and _ticaretid gets a fresh value there.
                        dRow["ticaretid"] = 0;
                        dRow["_ticaretid"] = 0;
                        dRow["stokid"] = oku["stokid"].ToString();
                        dRow["_stokid"] = oku["_stokid"].ToString();
                        dRow["stokkodu"] = oku["stokkodu"].ToString();
                        dRow["rfidEtiketi"] = oku["rfidEtiketi"].ToString();
                        dRow["barkod"] = oku["barkod"].ToString();
                        dRow["urunAdi"] = oku["urunAdi"].ToString();
                        dRow["miktar"] = txtMiktar.Text;
                        dRow["birimAdi"] = oku["birimAdi"].ToString();
                        dRow["katsayi"] = oku["katsayi"];
                        // A stock card with no unit row gives DBNull here; katsayi 1 keeps the
                        // total formula working.
                        if (dRow["katsayi"] == DBNull.Value)
                            dRow["katsayi"] = "1";
                        // Purchase, order and transfer kinds take alisFiyat. The rest take the
                        // price list's indirimliFiyat unless a replayed stored price is set.
                        if (islemTuru.IndexOf("Alış") >= 0 || islemTuru.IndexOf("Sipariş") >= 0 || islemTuru.IndexOf("Transfer") >= 0)
                            dRow["birimFiyat"] = (oku["alisFiyat"]).ToString();
                        else
                        {
                            if (duzenlemeBirimFiyat == 0)
                                dRow["birimFiyat"] = (oku["indirimliFiyat"]).ToString();
                            else
                                dRow["birimFiyat"] = duzenlemeBirimFiyat.ToString();
                        }
                        dRow["kdv"] = oku["kdv"].ToString();
                        dRow["kdvTipi"] = oku["kdvTipi"].ToString();
                        // duzenlemeIsk1 is 0 during ordinary entry, so new rows start without a
                        // line discount.
                        dRow["isk1"] = duzenlemeIsk1;
                        dRow["canliStok"] = oku["canliStok"].ToString();
                        // Same formula as for a merged row, applied once the new row is filled in.
                        double toplam = Convert.ToDouble(dRow["miktar"]) * Convert.ToDouble(dRow["birimFiyat"]) * Convert.ToDouble(dRow["katsayi"]);// toplam
                        toplam = toplam - ((toplam * Convert.ToDouble(dRow["isk1"])) / 100);
                        double araTop = 0;
                        double kdvTutari = 0;
                        if (dRow["kdvTipi"].ToString() == "Dahil")
                        {
                            araTop = toplam / (1 + (Convert.ToDouble(dRow["kdv"]) / 100));
                            kdvTutari = toplam - araTop;
                        }
                        else
                        {
                            araTop = toplam;
                            kdvTutari = toplam * (1 + (Convert.ToDouble(dRow["kdv"]) / 100)) - toplam;
                        }

                        dRow["araToplam"] = araTop;
                        dRow["kdvTutari"] = kdvTutari;
                        dRow["toplam"] = (araTop + kdvTutari);

                        dataTable.Rows.Add(dRow);
                    }
                }
                oku.Close();
                oku.Dispose();

                // The query returned no row at all. Returns from the stock check leave earlier, so
                // they never reach this message.
                if (!seciliurunvarmi)
                {
                    MessageBox.Show("Bu Ürün Bulunamadı.\nBunun nedeni: Stok silinmiş olabilir, Stok aktif edilmemiş olabilir, Fiyat tipi seçilmemiş olabilir [Fiyat tipini Diğer/ Ayarlar menüsünden değiştirebilirsiniz].", firma.programAdi);
                }
                // Rebinding after each lookup makes the grid show the rows that were added or
                // changed.
                dgTicaret.DataSource = dataTable;
                toplami_hesapla();
                barkodSec();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kayıtlar getirilirken sorun oluştu.\n" + ex.Message, firma.programAdi);
                barkodSec();
            }
            GC.Collect();
        }

        /// <summary>
        /// Settings load first so the search mode and price list are in place. In printing mode the
        /// stored lines are then replayed through the normal lookup.
        /// </summary>
        private void frmTicaret_Load(object sender, EventArgs e)
        {
            ayarlariGetir(sender, e);
            barkodSec();
            if (this.Text == "Yazdırma Modu")
                duzenlemeVerileriniGetir();
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            barkod_ara(sender, e);
        }
        /// <summary>
        /// Rebuilds a stored document by feeding each stored line back through barkod_ara with its
        /// search value, quantity, price and discount. The header supplies the account name and
        /// discount, and the stored collection supplies the down payment.
        /// </summary>
        private void duzenlemeVerileriniGetir()
        {
            // The ids are put into the SQL itself. With _ticaretAyrintiid 0 and ticaretAyrintiid
            // 15 the filter becomes "(0!=0 and ...) or (15!=0 and ticaretAyrintiid = 15)", so the
            // non-zero id decides. abs turns the signed stored discount positive.
            String sorgu = "Select adiSoyadi, abs(iskonto) as iskonto From tblTicaretAyrinti  Where firmaid = " + firma.firmaid + " and ((" + _ticaretAyrintiid + "!=0 and _ticaretAyrintiid = " + _ticaretAyrintiid + ") or (" + ticaretAyrintiid + "!=0 and ticaretAyrintiid = " + ticaretAyrintiid + ")) ";
            SqlCeDataReader okuTicaretAyrinti = veriCE.getdatareader(sorgu);
            while (okuTicaretAyrinti.Read())
            {
                cmbCariler.Text = okuTicaretAyrinti["adiSoyadi"].ToString();
                txtiskonto.Text = okuTicaretAyrinti["iskonto"].ToString();
            }
            okuTicaretAyrinti.Close();

            // The stored collection of kind 'Tahsilat' for this header becomes pesinat. If several
            // rows match, the last one read wins.
            sorgu = "Select abs(borc) as borc From tblAcikHesap  Where islemTuru2 = 'Tahsilat' And firmaid = " + firma.firmaid + " and ((" + _ticaretAyrintiid + "!=0 and _ticaretAyrintiid = " + _ticaretAyrintiid + ") or (" + ticaretAyrintiid + "!=0 and ticaretAyrintiid = " + ticaretAyrintiid + ")) ";
            SqlCeDataReader okuAcikHesap = veriCE.getdatareader(sorgu);
            while (okuAcikHesap.Read())
            {
                pesinat = Convert.ToDouble(okuAcikHesap["borc"]);
            }
            okuAcikHesap.Close();

            // Quantities are read as absolute values, because stored quantities carry the
            // document's sign.
            sorgu = "Select barkod, urunAdi, birimFiyat, isk1, abs(miktar) as miktar From tblTicaret  Where firmaid = " + firma.firmaid + " and ((" + _ticaretAyrintiid + "!=0 and _ticaretAyrintiid = " + _ticaretAyrintiid + ") or (" + ticaretAyrintiid + "!=0 and ticaretAyrintiid = " + ticaretAyrintiid + "))";

            SqlCeDataReader okuticaretDetay = veriCE.getdatareader(sorgu);
            while (okuticaretDetay.Read())
            {
                // A barcode is preferred and the name is used only when the barcode is empty. A
                // line with neither leaves the search field cleared by the previous barkodSec, so
                // barkod_ara returns without adding it.
                if (okuticaretDetay["barkod"] != null && okuticaretDetay["barkod"].ToString() != "")
                {
                    // The handler clears txtBarkod, so the stored barcode is written after it.
                    btnAramaTipiBarkod_Click(null, null);
                    duzenlemeAramaDegeri = 1;
                    txtBarkod.Text = okuticaretDetay["barkod"].ToString();
                }
                else if (okuticaretDetay["urunAdi"] != null && okuticaretDetay["urunAdi"].ToString() != "")
                {
                    duzenlemeAramaDegeri = 2;
                    // Name mode fills the product list the first time. Because
                    // cmbUrunAdi_SelectedIndexChanged returns early in printing mode, setting this
                    // text does not add the line a second time.
                    btnAramaTipiUrunAdi_Click(null, null);
                    cmbUrunAdi.Text = okuticaretDetay["urunAdi"].ToString();
                }
                
                // Quantity, price and discount are placed where barkod_ara reads them. A stored
                // price of 0 falls back to the looked-up price.
                txtMiktar.Text = okuticaretDetay["miktar"].ToString();
                duzenlemeBirimFiyat = Convert.ToDouble(okuticaretDetay["birimFiyat"]);
                duzenlemeIsk1 = Convert.ToDouble(okuticaretDetay["isk1"]);
                barkod_ara(null, null);
            }
            okuticaretDetay.Close();
        }

        private void dgTicaret_Click(object sender, EventArgs e)
        {
            satırSec();
        }
        /// <summary>
        /// Copies the row under the grid's current cell into the edit fields, then focuses the
        /// quantity box with its text selected so typing replaces it. Errors, such as an empty
        /// table, are swallowed.
        /// </summary>
        private void satırSec()
        {
            try
            {
                DataRow dr = dataTable.Rows[dgTicaret.CurrentCell.RowNumber];
                txtBarkod.Text = dr["barkod"].ToString();
                txtMiktar.Text = dr["miktar"].ToString();
                seciliurunismi = dr["urunAdi"].ToString();
                secilifiyat = dr["birimFiyat"].ToString();
                txtMiktar.Focus();
                txtMiktar.Select(0, 0);
                txtMiktar.SelectAll();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes txtMiktar into the first row whose name equals seciliurunismi and recalculates
        /// that row with the same formula as barkod_ara, then the totals. If no row matches, only
        /// the totals are recomputed. The final barkodSec resets the quantity box to 1.
        /// </summary>
        private void btnMiktarDuzelt_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    if (dataTable.Rows[i]["urunAdi"].ToString() == seciliurunismi)
                    {
                        // The text goes into a Double column and is converted there. A non-numeric
                        // entry throws, and the message below appears.
                        dataTable.Rows[i]["miktar"] = txtMiktar.Text;
                        double toplam = Convert.ToDouble(dataTable.Rows[i]["miktar"]) * Convert.ToDouble(dataTable.Rows[i]["birimFiyat"])*Convert.ToDouble(dataTable.Rows[i]["katsayi"]);
                        toplam = toplam - ((toplam * Convert.ToDouble(dataTable.Rows[i]["isk1"])) / 100);
                        double araTop = 0;
                        double kdvTutari = 0;
                        if (dataTable.Rows[i]["kdvTipi"].ToString() == "Dahil")
                        {
                            araTop = toplam / (1 + (Convert.ToDouble(dataTable.Rows[i]["kdv"]) / 100));
                            kdvTutari = toplam - araTop;
                        }
                        else
                        {
                            araTop = toplam;
                            kdvTutari = toplam * (1 + (Convert.ToDouble(dataTable.Rows[i]["kdv"]) / 100)) - toplam;
                        }
                        dataTable.Rows[i]["araToplam"] = araTop;
                        dataTable.Rows[i]["kdvTutari"] = kdvTutari;
                        dataTable.Rows[i]["toplam"] = (araTop + kdvTutari);
                        break;
                    }
                }
                toplami_hesapla();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Miktar düzeltilirken sorun oluştu.\nHata Metni: " + ex.Message, firma.programAdi);
            }
            barkodSec();
        }
        /// <summary>
        /// Gets ready for the next entry: the quantity goes back to 1 and the active search field
        /// is cleared and focused. The search-type handlers show one panel at a time, so one field
        /// is handled.
        /// </summary>
        private void barkodSec()
        {
            txtMiktar.Text = "1";
            if (pnlBarkod.Visible == true)
            {
                txtBarkod.Text = "";
                txtBarkod.Focus();
                txtBarkod.Select(0, 0);
            }
            else if (pnlUrunAra.Visible == true)
            {
                cmbUrunAdi.Text = "";
                cmbUrunAdi.Focus();
            }
            if (pnlStokKodu.Visible == true)
            {
                txtStokKodu.Text = "";
                txtStokKodu.Focus();
                txtStokKodu.Select(0, 0);
            }
        }
        /// <summary>
        /// After confirmation, removes the row at the grid's current cell and recomputes the
        /// totals. The prompt names seciliurunismi. Errors, such as no current row, are swallowed.
        /// </summary>
        private void btnSil_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = MessageBox.Show(seciliurunismi + " listeden silinsinmi?", firma.programAdi, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    dataTable.Rows.RemoveAt(dgTicaret.CurrentCell.RowNumber);
                    toplami_hesapla();
                }
            }
            catch
            {
            }
            barkodSec();
        }
        /// <summary>
        /// Finishes a document by printing it when otoYazdir is set and iptalmi is false, then
        /// resetting the fields and rows. Printing must come first because the print paths read
        /// dataTable and these fields before Rows.Clear empties them.
        /// </summary>
        public void texttemizle(object sender, EventArgs e, Boolean iptalmi)
        {
            //oto yazdir
            if (!iptalmi && otoYazdir && firma.firmaid == 39)
                btnYazdirSiparisFisi_Click(sender, e);
            else if (!iptalmi && otoYazdir && islemTuru.IndexOf("Faturalı") < 0)
                btnYazdir_Click(sender, e);
            else if (!iptalmi && otoYazdir && islemTuru.IndexOf("Faturalı") >= 0)
                btnYazdirFatura_Click(sender, e);

            // A fresh settings form, so document numbers and descriptions from the last document
            // do not carry over.
            _faturaBilgileri = new frmFaturaAyarlari();
            cmbCariler.Text = "";
            cariid = 0;
            _cariid = 0;
            cariVD = "";
            cariVN = "";
            cariAdres = "";
            cariTel = "";
            cariGsm = "";
            cariFax = "";
            cariBakiyeMetni = "0";
            pesinat = 0;
            cariBakiye = 0;
            txtAraTop = 0;
            txtKdvTop = 0;
            txtToplam = 0;
            topYuzdeIskonto = 0;
            ticaretAyrintiid = 0;
            _ticaretAyrintiid = 0;
            duzenlemeBakiyesi = 0;
            dataTable.Rows.Clear();
            txtTutar.Text = "0";
            txtiskonto.Text = "0";
            secilifiyat = "0";
            seciliurunismi = "";
            txtMiktar.Text = "1";
            txtBarkod.Text = "";
            txtStokKodu.Text = "";
            // Cleared so the next save inserts a new document instead of first deleting this one.
            ticaretTablolarınaKaydedildimi = false;
            // If this raises SelectedIndexChanged, the handler returns at its -1 check.
            cmbCariler.SelectedIndex = -1;
            barkodSec();
        }

        /// <summary>
        /// Writes the price and isk1 into the current grid row, then calls btnMiktarDuzelt_Click to
        /// recompute. That call finds the row by seciliurunismi and takes its quantity from
        /// txtMiktar, so it depends on satırSec having filled both.
        /// </summary>
        private void btnFiyatDegistirKaydet_Click(object sender, EventArgs e)
        {
            secilifiyat = txtBirimFiyatDegis.Text;
            dataTable.Rows[dgTicaret.CurrentCell.RowNumber]["birimFiyat"] = txtBirimFiyatDegis.Text;
            dataTable.Rows[dgTicaret.CurrentCell.RowNumber]["isk1"] = txtIsk1Degis.Text;
            btnMiktarDuzelt_Click(sender, e);
            pnlFiyatdegis.Visible = false;
        }
        /// <summary>
        /// Shared by the "B.Fiyat Değiş" and "isk1 Değiş" menu items and by key value 215. It shows
        /// the overlay with the selected row's barcode, name and price. txtIsk1Degis is not filled
        /// here, so it shows whatever it last held.
        /// </summary>
        private void btnBirimFiyatDegis_Click(object sender, EventArgs e)
        {
            pnlFiyatdegis.Visible = true;
            pnlFiyatdegis.BringToFront();
            txtBirimFiyatDegis.Text = secilifiyat;
            txtBirimFiyatDegisBarkod.Text = txtBarkod.Text;
            txtBirimFiyatDegisUrunisim.Text = seciliurunismi;
        }
        private void btnFiyatDegistiriptal_Click(object sender, EventArgs e)
        {
            pnlFiyatdegis.Visible = false;
        }
        /// <summary>
        /// Sums the row values into the total fields. For rows with toplam 90 and 106.20, txtToplam
        /// is 196.20; with 5 in the discount box, txtTutar becomes 191.2. Errors, such as
        /// non-numeric discount text, are swallowed and leave txtTutar unchanged.
        /// </summary>
        private void toplami_hesapla()
        {
            try
            {
                txtAraTop = 0;
                txtKdvTop = 0;
                txtToplam = 0;
                topYuzdeIskonto = 0;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    txtAraTop += Convert.ToDouble(dataTable.Rows[i]["araToplam"]);
                    txtKdvTop += Convert.ToDouble(dataTable.Rows[i]["kdvTutari"]);
                    txtToplam += Convert.ToDouble(dataTable.Rows[i]["toplam"]);
                    topYuzdeIskonto += (Convert.ToDouble(dataTable.Rows[i]["miktar"]) * Convert.ToDouble(dataTable.Rows[i]["katsayi"]) * Convert.ToDouble(dataTable.Rows[i]["birimFiyat"]) * Convert.ToDouble(dataTable.Rows[i]["isk1"]) / 100);
                }
                double iskonto = 0;
                if (txtiskonto.Text != "")
                    iskonto = Convert.ToDouble(txtiskonto.Text);
                txtTutar.Text = (txtToplam - iskonto).ToString();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// On confirmation, a document already saved has its stock reversed and its lines and
        /// header deleted, then the form is cleared without printing. stoguGeriAl runs before the
        /// deletes because it reads the tblTicaret rows.
        /// </summary>
        private void btnislemiiptalEt_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("İşlem iptal edilsinmi?", firma.programAdi, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr == DialogResult.Yes)
            {
                if (ticaretTablolarınaKaydedildimi)
                {
                    // Every save assigns _ticaretAyrintiid, so it is checked first.
                    if (_ticaretAyrintiid != 0)
                    {
                        stoguGeriAl("_ticaretAyrintiid", _ticaretAyrintiid);
                        veriCE.cmd("Delete from tblTicaret where _ticaretAyrintiid = " + _ticaretAyrintiid);
                        veriCE.cmd("Delete from tblTicaretAyrinti where _ticaretAyrintiid = " + _ticaretAyrintiid);
                    }
                    else if (ticaretAyrintiid != 0)
                    {
                        stoguGeriAl("ticaretAyrintiid", ticaretAyrintiid);
                        veriCE.cmd("Delete from tblTicaret where ticaretAyrintiid = " + ticaretAyrintiid);
                        veriCE.cmd("Delete from tblTicaretAyrinti where ticaretAyrintiid = " + ticaretAyrintiid);
                    }
                }
                texttemizle(sender, e, true);
            }
        }

        /// <summary>
        /// Cash payment: save, add the payment row, then clear. If the save fails validation, the
        /// form is left as it was.
        /// </summary>
        private void btnPesin_Click(object sender, EventArgs e)
        {
            if (ticaretTablosuneKaydet("Peşin"))
            {
                pesinislem("Peşin");
                texttemizle(sender, e, false);
            }
        }
        /// <summary>
        /// Takes back the stock that a saved transaction's lines moved, before they are deleted.
        /// </summary>
        private void stoguGeriAl(String kolon, int id)
        {
            // Reads the signed quantities that were stored. Subtracting each one undoes the
            // earlier canliStok update; a sale line stored as -3 adds 3 back.
            SqlCeDataReader oku = veriCE.getdatareader("Select stokid, _stokid, miktar from tblTicaret where " + kolon + " = @p0", id);
            while (oku.Read())
                veriCE.cmd("Update tblStokkart set canliStok = canliStok - @p0 where firmaid = @p1 and ((@p2 != 0 and _stokid = @p2) or (@p3 != 0 and stokid = @p3))", Convert.ToDouble(oku["miktar"]), firma.firmaid, Convert.ToInt32(oku["_stokid"]), Convert.ToInt32(oku["stokid"]));
            oku.Close();
        }
        /// <summary>
        /// Checks the list and the account, removes any earlier stored copy, then writes the header
        /// and one line per row while adjusting stock. It returns false only when a check fails;
        /// errors from the database calls go up to the caller.
        /// </summary>
        private Boolean ticaretTablosuneKaydet(String _odemeTuru)
        {
            GC.Collect();
            if (dataTable.Rows.Count == 0)
            {
                MessageBox.Show("Listeye Ürün Eklemediniz", firma.programAdi);
                return false;
            }
            // When the account panel is hidden through btnCarisizislem, the second check still
            // requires an account for orders, quotes and invoiced kinds.
            if (pnlCari.Visible == true && cariid == 0 && _cariid == 0)
            {
                MessageBox.Show("Lütfen işlem yapılacak cariyi seçin.", firma.programAdi);
                cmbCariler.Focus();
                return false;
            }
            if ((islemTuru.IndexOf("Sipariş") >= 0 || islemTuru.IndexOf("Teklif") >= 0 || islemTuru.IndexOf("Faturalı") >= 0) && cariid == 0 && _cariid == 0)
            {
                MessageBox.Show("Lütfen işlem yapılacak cariyi seçin.", firma.programAdi);
                cmbCariler.Focus();
                return false;
            }

            // On a re-save, the earlier stored copy is removed and its stock reversed, so pressing
            // a payment item twice does not count the stock twice.
            if (ticaretTablolarınaKaydedildimi)
            {
                if (_ticaretAyrintiid != 0)
                {
                    stoguGeriAl("_ticaretAyrintiid", _ticaretAyrintiid);
                    veriCE.cmd("Delete from tblTicaret where _ticaretAyrintiid = " + _ticaretAyrintiid);
                    veriCE.cmd("Delete from tblTicaretAyrinti where _ticaretAyrintiid = " + _ticaretAyrintiid);
                }
                else if (ticaretAyrintiid != 0)
                {
                    stoguGeriAl("ticaretAyrintiid", ticaretAyrintiid);
                    veriCE.cmd("Delete from tblTicaret where ticaretAyrintiid = " + ticaretAyrintiid);
                    veriCE.cmd("Delete from tblTicaretAyrinti where ticaretAyrintiid = " + ticaretAyrintiid);
                }
            }
            _hesabaislendimi = "0";
            // The header records whether the settings form asks for the document to be posted to
            // the account.
            if (_faturaBilgileri.rdHesabaislensin.Checked)
                _hesabaislendimi = "1";
            try
            {
                // The next header id is max + 1. If the value cannot be converted, the catch
                // starts at 1.
                _ticaretAyrintiid = Convert.ToInt32(veriCE.getdatacell("Select max(_ticaretAyrintiid) + 1 from tblTicaretAyrinti"));
            }
            catch { _ticaretAyrintiid = 1; }
            // Discounts are stored with the document's sign: a sale with 5 in the discount box
            // stores -5. genelTop is the txtTutar text, and the dates come from the settings form.
            veriCE.cmd("Insert into tblTicaretAyrinti(ticaretAyrintiid, _ticaretAyrintiid, cariid, _cariid, adiSoyadi, odemeTuru, islemTarihi, islemSaati, islemTuru, belgeNo, faturaNo, irsaliyeNo, vergiDaire, vergiNo, adres, faturaAciklamasi, islemAciklamasi, araTop, kdvTop,yuzdeisk, iskonto, genelTop, hesabaislendimi, firmaid, subeid, kullaniciid) values(" + ticaretAyrintiid + ", " + _ticaretAyrintiid + ", " + cariid + ", " + _cariid + ", '" + sqlMetni(cmbCariler.Text) + "', '" + _odemeTuru + "', '" + _faturaBilgileri.dtislemtarihi.Value + "', '" + sqlMetni(_faturaBilgileri.txtislemSaati.Text) + "', '" + islemTuru + "', '" + sqlMetni(_faturaBilgileri.txtbelgeNo.Text) + "', '" + sqlMetni(_faturaBilgileri.txtFaturaNo.Text) + "', '" + sqlMetni(_faturaBilgileri.txtirsaliyeNo.Text) + "', '" + sqlMetni(cariVD) + "', '" + sqlMetni(cariVN) + "', '" + sqlMetni(cariAdres) + "', '" + sqlMetni(_faturaBilgileri.txtFaturaAciklamasi.Text) + "', '" + sqlMetni(_faturaBilgileri.txtislemAciklamasi.Text) + "', '" + txtAraTop + "', '" + txtKdvTop + "', '" + (miktarCarpani * Math.Abs(topYuzdeIskonto)) + "', '" + (miktarCarpani * Math.Abs(Convert.ToDouble(txtiskonto.Text))) + "', '" + txtTutar.Text + "', '" + _hesabaislendimi + "', " + firma.firmaid + ", " + firma.subeid + ", " + firma.kullaniciid + ")");
            GC.Collect();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                String _ticaretid = "";
                try
                {
                    // Each row's id is queried again as max + 1, so row i sees the row that was
                    // inserted for row i - 1. An empty result gives "1".
                    _ticaretid = veriCE.getdatacell("Select max(_ticaretid) + 1 from tblTicaret");
                    if (_ticaretid == "")
                        _ticaretid = "1";
                }
                catch (Exception)
                {
                    _ticaretid = "1";
                }

                // The line quantity gets the document's sign: 2 units sold are stored as -2.
                veriCE.cmd("Insert into tblTicaret(ticaretid, _ticaretid, ticaretAyrintiid, _ticaretAyrintiid, stokid, _stokid, barkod, urunAdi, miktar, birim, katsayi, birimFiyat, kdv, kdvTipi, araTop, kdvTop, toplam, firmaid, subeid, kullaniciid, isk1) values(" + ((dataTable.Rows[i]["ticaretid"]).ToString()) + ", " + _ticaretid + ", " + ticaretAyrintiid + ", " + _ticaretAyrintiid + ", " + ((dataTable.Rows[i]["stokid"]).ToString()) + ", " + ((dataTable.Rows[i]["_stokid"]).ToString()) + ", '" + sqlMetni((dataTable.Rows[i]["barkod"]).ToString()) + "', '" + sqlMetni((dataTable.Rows[i]["urunAdi"]).ToString()) + "', '" + (miktarCarpani * Math.Abs(Convert.ToDouble((dataTable.Rows[i]["miktar"])))) + "', '" + sqlMetni((dataTable.Rows[i]["birimAdi"]).ToString()) + "', '" + ((dataTable.Rows[i]["katsayi"]).ToString()) + "', '" + ((dataTable.Rows[i]["birimFiyat"]).ToString()) + "', " + ((dataTable.Rows[i]["kdv"]).ToString()) + ", '" + sqlMetni((dataTable.Rows[i]["kdvTipi"]).ToString()) + "', '" + ((dataTable.Rows[i]["araToplam"]).ToString()) + "', '" + ((dataTable.Rows[i]["kdvTutari"]).ToString()) + "', '" + ((dataTable.Rows[i]["toplam"]).ToString()) + "', " + firma.firmaid + ", " + firma.subeid + ", " + firma.kullaniciid + ",'" + ((dataTable.Rows[i]["isk1"]).ToString()) + "')");
                // Stock changes by the same signed amount, matched on whichever stock id is
                // non-zero.
                veriCE.cmd("Update tblStokkart set canliStok = canliStok + " + (miktarCarpani * Math.Abs(Convert.ToDouble(dataTable.Rows[i]["miktar"]))) + " where firmaid = " + firma.firmaid + " and ((" + (dataTable.Rows[i]["_stokid"]).ToString() + " != 0 and _stokid = " + dataTable.Rows[i]["_stokid"] + ") or (" + (dataTable.Rows[i]["stokid"]).ToString() + " != 0 and stokid = " + dataTable.Rows[i]["stokid"] + "))");
                GC.Collect();
            }
            ticaretTablolarınaKaydedildimi = true;
            return true;
        }
        /// <summary>
        /// Adds a payment row for the amount in txtTutar, linked to the ids set by the save, so it
        /// must follow ticaretTablosuneKaydet. The parameter islemTuru (for example "Peşin")
        /// shadows the field, while this.islemTuru decides purchase or sale. An empty description
        /// becomes, for example, "Peşin Tahsilat" for a sale or "Kredi Kartı Ödeme" for a purchase.
        /// </summary>
        public void pesinislem(String islemTuru)
        {
            String odemeTuru = "";
            Double alacak = Convert.ToDouble(txtTutar.Text);
            Double borc = Convert.ToDouble(txtTutar.Text);
            if (this.islemTuru.IndexOf("Alış") >= 0)
            {
                borc = Convert.ToDouble(txtTutar.Text);
                odemeTuru = "Alış";
                if (_faturaBilgileri.txtislemAciklamasi.Text == "")
                    _faturaBilgileri.txtislemAciklamasi.Text = islemTuru + " Ödeme";
            }
            else if (this.islemTuru.IndexOf("Satış") >= 0)
            {
                alacak = Convert.ToDouble(txtTutar.Text);
                odemeTuru = "Satış";
                if (_faturaBilgileri.txtislemAciklamasi.Text == "")
                    _faturaBilgileri.txtislemAciklamasi.Text = islemTuru + " Tahsilat";
            }
            String _acikHesapid;
            try
            {
                // Same max + 1 id scheme as the line ids, with "1" as the fallback.
                _acikHesapid = veriCE.getdatacell("Select max(_acikHesapid) + 1 from tblAcikHesap");
                if (_acikHesapid == "")
                    _acikHesapid = "1";
            }
            catch (Exception)
            {
                _acikHesapid = "1";
            }
            veriCE.cmd("Insert into tblAcikHesap(_acikHesapid, ticaretAyrintiid, _ticaretAyrintiid, cariid, _cariid, kayitTarihi, odemeTarihi, borc, alacak, islemTuru, islemTuru2, aciklama, belgeNo, firmaid, subeid, kullaniciid) values(" + _acikHesapid + ", " + ticaretAyrintiid + ", " + _ticaretAyrintiid + ", " + cariid + ", " + _cariid + ", '" + _faturaBilgileri.dtislemtarihi.Value + "','" + _faturaBilgileri.dtislemtarihi.Value + "', " + borc + ", " + alacak + ", '" + islemTuru + "', '" + odemeTuru + "', '" + sqlMetni(_faturaBilgileri.txtislemAciklamasi.Text) + "', '', " + firma.firmaid + ", " + firma.subeid + ", " + firma.kullaniciid + ")");
            GC.Collect();
        }

        /// <summary>
        /// Loads the chosen account's ids and details for saving and printing. An index of -1
        /// (nothing chosen) returns at once. A stored balance of -250 is read as 250 through abs,
        /// and its direction is kept only in the status word appended to cariBakiyeMetni.
        /// </summary>
        private void cmbCariler_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCariler.SelectedIndex == -1)
                return;
            cariid = ((cCariid)ComboboxItem.getSelectedValue_object(cmbCariler)).cariid;
            _cariid = ((cCariid)ComboboxItem.getSelectedValue_object(cmbCariler))._cariid;
            SqlCeDataReader okuCari = veriCE.getdatareader("Select vergiDaire, vergiNo, tel, gsm, fax, adres, abs(bakiye) as bakiye, bakiyeDurumu  from tblCariBilgileri where (cariid != 0 and cariid = " + cariid + ") or  (_cariid != 0 and _cariid = " + _cariid + ")");
            while (okuCari.Read())
            {
                cariAdres = okuCari["adres"].ToString();
                cariBakiye = Convert.ToDouble(okuCari["bakiye"]);
                cariBakiyeMetni = string.Format("{0:n2}", Convert.ToDouble(okuCari["bakiye"])) + " TL" + (okuCari["bakiyeDurumu"]).ToString();
                cariVD = okuCari["vergiDaire"].ToString();
                cariVN = okuCari["vergiNo"].ToString();
                cariTel = okuCari["tel"].ToString();
                cariGsm = okuCari["gsm"].ToString();
                cariFax = okuCari["fax"].ToString();
            }
            okuCari.Close();
            okuCari.Dispose();
            // Focus goes back to the search field once an account is picked.
            barkodSec();
        }

        /// <summary>
        /// KeyPreview is set, so the form sees keys before the focused control. Key values 211,
        /// 212, 213, 215 and 216 call add, delete, quantity edit, price overlay and cancel.
        /// </summary>
        private void frmTicaret_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 211)
            {
                btnEkle_Click(sender, e);
            }
            if (e.KeyValue == 212)
            {
                btnSil_Click(sender, e);
            }
            if (e.KeyValue == 213)
            {
                btnMiktarDuzelt_Click(sender, e);
            }
            if (e.KeyValue == 215)
            {
                btnBirimFiyatDegis_Click(sender, e);
            }
            if (e.KeyValue == 216)
            {
                btnislemiiptalEt_Click(sender, e);
            }
        }
        private void btnAnaMenu_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The quick account form gets a reference to this form.
        /// </summary>
        private void btnCariEkle_Click(object sender, EventArgs e)
        {
            frmHizlicariekle hizliekle = new frmHizlicariekle();
            hizliekle._frmTicaret = this;
            hizliekle.Show();
        }
        /// <summary>
        /// Asks before closing when rows exist, except in printing mode. Yes and Cancel both set
        /// e.Cancel, so only No lets the form close.
        /// </summary>
        private void frmTicaret_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dataTable.Rows.Count > 0 && this.Text!="Yazdırma Modu")
            {
                DialogResult dr = MessageBox.Show("Değişiklikler Kaydedilsinmi?", firma.programAdi, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    e.Cancel = true;
                }
                else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// All three "+" links open the quick product form with a reference to this form.
        /// </summary>
        private void btnUrunEkle1_Click(object sender, EventArgs e)
        {
            frmHizliUrunekle urunekle = new frmHizliUrunekle();
            urunekle._frmTicaret = this;
            urunekle.Show();
        }

        /// <summary>
        /// Ignores keys while the box is empty or "0". It shares the key history with the barcode
        /// box and accepts the same pairs, but not Enter, then applies the quantity to the selected
        /// row.
        /// </summary>
        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtMiktar.Text == "" || txtMiktar.Text == "0")
                return;
            tus2 = tus1;
            tus1 = e.KeyCode;
            if ((tus2 == Keys.ProcessKey && tus1 == Keys.ProcessKey) || (tus2 == Keys.V && tus1 == Keys.ProcessKey) || (tus2 == Keys.ControlKey && tus1 == Keys.J))
            {
                btnMiktarDuzelt_Click(sender, e);
            }
        }
        /// <summary>
        /// Replaces Turkish letters with ASCII ones for printed text; "ÜRÜN ADI" becomes "URUN
        /// ADI".
        /// </summary>
        private String harfDuzenle(String metin)
        {
            return metin.Replace("ş", "s").Replace("Ş", "S").Replace("ü", "u").Replace("Ü", "U").Replace("ğ", "g").Replace("Ğ", "G").Replace("İ", "I").Replace("ı", "i").Replace("ç", "c").Replace("Ç", "C").Replace("Ö", "O").Replace("ö", "o");
        }
        /// <summary>
        /// Cuts the text to harfSayisi characters before converting it; "Şeker Paketi" with 5 gives
        /// "Seker".
        /// </summary>
        private String metinParcala(String metin, int harfSayisi)
        {
            if (metin.Length > harfSayisi)
                return harfDuzenle(metin.Substring(0, harfSayisi));
            else
                return harfDuzenle(metin);
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            raporOlustur(1);
        }
        /// <summary>
        /// Fixed 80-column slip: account header, one line per row from row 8, totals and balances,
        /// then the firm footer. It runs the same account checks as the save. tipi 0 previews and
        /// tipi 1 prints.
        /// </summary>
        private void raporOlustur(Byte tipi)
        {
            if (pnlCari.Visible == true && cariid == 0 && _cariid == 0)
            {
                MessageBox.Show("Lütfen işlem yapılacak cariyi seçin.", firma.programAdi);
                cmbCariler.Focus();
                return;
            }
            if ((islemTuru.IndexOf("Sipariş") >= 0 || islemTuru.IndexOf("Teklif") >= 0 || islemTuru.IndexOf("Faturalı") >= 0) && cariid == 0 && _cariid == 0)
            {
                MessageBox.Show("Lütfen işlem yapılacak cariyi seçin.", firma.programAdi);
                cmbCariler.Focus();
                return;
            }

            SmartDevicePrintEngine vPrint = new SmartDevicePrintEngine();
            vPrint.Port = ayarlar.Yazıcı_Portu;
            // A height of 30 plus the row count leaves room for the header rows and the footer.
            vPrint.CreatePage(80, 30 + dataTable.Rows.Count);
            vPrint.WriteToLogicalPage(2, 2, metinParcala("Cari Adı:" + cmbCariler.Text, 55));
            vPrint.WriteToLogicalPage(2, 3, metinParcala("Cari Adresi: " + cariAdres, 55));
            vPrint.WriteToLogicalPage(2, 4, metinParcala("Tel: " + cariTel + " Gsm: " + cariGsm + " Fax: " + cariFax, 55));
            try
            {
                vPrint.WriteToLogicalPage(60, 2, "Tarih: " + DateTime.Now.ToShortDateString());
                vPrint.WriteToLogicalPage(60, 4, "Saat: " + DateTime.Now.ToShortTimeString());
            }
            catch { }
            try
            {
                vPrint.WriteToLogicalPage(2, 5, "_________________________________________________________________________");
            }
            catch { }
            vPrint.WriteToLogicalPage(2, 6, harfDuzenle("BARKOD"));
            vPrint.WriteToLogicalPage(15, 6, harfDuzenle("ÜRÜN ADI"));
            vPrint.WriteToLogicalPage(42, 6, harfDuzenle("MİK."));
            vPrint.WriteToLogicalPage(50, 6, harfDuzenle("BİRİM"));
            vPrint.WriteToLogicalPage(59, 6, harfDuzenle("B.FİYAT"));
            vPrint.WriteToLogicalPage(70, 6, harfDuzenle("TOPLAM"));
            GC.Collect();
            int row = 8;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                vPrint.WriteToLogicalPage(2, 8 + i, metinParcala((dataTable.Rows[i]["barkod"]).ToString(), 13));
                vPrint.WriteToLogicalPage(15, 8 + i, metinParcala((dataTable.Rows[i]["urunAdi"]).ToString(), 26));
                vPrint.WriteToLogicalPage(42, 8 + i, metinParcala((dataTable.Rows[i]["miktar"]).ToString(), 7));
                vPrint.WriteToLogicalPage(50, 8 + i, metinParcala((dataTable.Rows[i]["birimAdi"]).ToString(), 8));
                vPrint.WriteToLogicalPage(59, 8 + i, string.Format("{0:n2}", Convert.ToDouble((dataTable.Rows[i]["birimFiyat"]))));
                vPrint.WriteToLogicalPage(70, 8 + i, string.Format("{0:n2}", Convert.ToDouble((dataTable.Rows[i]["toplam"]))));
                row = 8 + i;
                GC.Collect();
            }
            row += 1;
            try
            {
                vPrint.WriteToLogicalPage(2, row++, "_________________________________________________________________________");
            }
            catch { }
            try
            {
                vPrint.WriteToLogicalPage(2, row, "Toplam: " + string.Format("{0:n2}", txtToplam) + " TL");
                vPrint.WriteToLogicalPage(30, row, "Pesinat: " + string.Format("{0:n2}", pesinat) + " TL");
                // The printed discount is the box value plus the line discounts, for example 5 +
                // 10 = 15.
                vPrint.WriteToLogicalPage(55, row++, harfDuzenle("İskonto: ") + string.Format("{0:n2}", Convert.ToDouble(txtiskonto.Text) + topYuzdeIskonto) + " TL");
                vPrint.WriteToLogicalPage(2, row, "Genel Toplam: " + string.Format("{0:n2}", Convert.ToDouble(txtTutar.Text) - pesinat) + " TL");
                // The "Alacaklı" status makes cariBakiye negative. This changes the field itself,
                // so later uses see the negative value.
                if (cariBakiyeMetni.IndexOf("Alacaklı") >= 0)
                    cariBakiye = -Math.Abs(cariBakiye);
                // For edit and printing titles, the old balance undoes this document: cariBakiye +
                // sign × total - sign × pesinat. With a balance of 300, a sale total of 100 and
                // pesinat 20, that is 300 - 100 + 20 = 220.
                if (this.Text.IndexOf("Düzenle") >= 0 || this.Text.IndexOf("Yazdırma") >= 0)
                {
                    vPrint.WriteToLogicalPage(30, row, "Eski Bk: " + (cariBakiye + miktarCarpani * Convert.ToDouble(txtTutar.Text) - miktarCarpani * pesinat).ToString());
                    vPrint.WriteToLogicalPage(55, row++, "Yeni Bk: " + string.Format("{0:n2}", Math.Abs(cariBakiye)));
                }
                else if (this.Text.IndexOf("İade") >= 0)
                {
                    // Returns print the absolute balance as both old and new.
                    vPrint.WriteToLogicalPage(30, row, "Eski Bk: " + (string.Format("{0:n2}", Math.Abs(cariBakiye))));
                    vPrint.WriteToLogicalPage(55, row++, "Yeni Bk: " + (string.Format("{0:n2}", Math.Abs(cariBakiye))));
                }
                else
                {
                    // Other kinds compute the new balance as total × sign × -1 - pesinat +
                    // balance: a sale of 100 on a balance of 300 gives 400, and a purchase gives
                    // 200.
                    vPrint.WriteToLogicalPage(30, row, "Eski Bk: " + cariBakiyeMetni);
                    vPrint.WriteToLogicalPage(55, row++, "Yeni Bk: " + (string.Format("{0:n2}",Convert.ToDouble(txtTutar.Text) * miktarCarpani * -1 - pesinat + cariBakiye)));
                }
            }
            catch { }
            try
            {
                vPrint.WriteToLogicalPage(2, row++, "_________________________________________________________________________");
            }
            catch { }
            try
            {
                vPrint.WriteToLogicalPage(2, row++, metinParcala(firmaBilgileri.firmaAdiSoyadi,70));
                vPrint.WriteToLogicalPage(2, row++,metinParcala(subeBilgileri.adres+" "+subeBilgileri.tel+" "+subeBilgileri.gsm,70));
                vPrint.WriteToLogicalPage(2, row, metinParcala("Çıktı Tarihi: " + DateTime.Now.ToString() + "     www.satisprogrami.example",70));
            }
            catch { }
            // The page is added to the preview before either output is chosen.
            vPrint.AddToPreview();
            if (tipi == 0)
                vPrint.Preview();
            else if (tipi == 1)
                vPrint.Print();
            GC.Collect();
        }

        private void btnCiktiOnizleme_Click(object sender, EventArgs e)
        {
            raporOlustur(0);
        }
        /// <summary>
        /// Hides the account panel and clears the account, so the save skips the panel check.
        /// Invoiced kinds, orders and quotes still require an account.
        /// </summary>
        private void btnCarisizislem_Click(object sender, EventArgs e)
        {
            pnlCari.Visible = false;
            pesinat = 0;
            cariBakiye = 0;
            cariid = 0;
            cariAdres = "";
            cariVD = "";
            cariVN = "";
            _cariid = 0;
        }
        private void btnCariSecimi_Click(object sender, EventArgs e)
        {
            pnlCari.Visible = true;
        }
        /// <summary>
        /// Switches to barcode search. It sets the mode value that barkod_ara and the replay use.
        /// </summary>
        private void btnAramaTipiBarkod_Click(object sender, EventArgs e)
        {
            duzenlemeAramaDegeri = 1;
            txtBarkod.Text = "";
            pnlBarkod.Visible = true;
            pnlUrunAra.Visible = false;
            pnlStokKodu.Visible = false;
        }
        /// <summary>
        /// Switches to name search and fills the product list on first use only.
        /// </summary>
        private void btnAramaTipiUrunAdi_Click(object sender, EventArgs e)
        {
            duzenlemeAramaDegeri = 2;
            cmbUrunAdi.Text = "";
            pnlBarkod.Visible = false;
            pnlUrunAra.Visible = true;
            pnlStokKodu.Visible = false;
            if (cmbUrunAdi.Items.Count == 0)
            {
                urunListesiDoldur();
            }
        }
        /// <summary>
        /// Lists the firm's products with a non-empty name, sorted, each item carrying a cStokid
        /// with both ids.
        /// </summary>
        public void urunListesiDoldur()
        {
            cmbUrunAdi.Items.Clear();
            SqlCeDataReader oku = veriCE.getdatareader("Select stokid , _stokid, urunAdi from tblStokkart where firmaid = " + firma.firmaid + " and len(urunAdi) > 0 order by urunAdi");
            while (oku.Read())
            {
                cmbUrunAdi.Items.Add(new ComboboxItem(new cStokid(Convert.ToInt32(oku["stokid"]), Convert.ToInt32(oku["_stokid"])), oku["urunAdi"].ToString()));
            }
            oku.Close();
            oku.Dispose();
        }
        private void btnAramaTipiStokKodu_Click(object sender, EventArgs e)
        {
            duzenlemeAramaDegeri = 3;
            txtStokKodu.Text = "";
            pnlBarkod.Visible = false;
            pnlUrunAra.Visible = false;
            pnlStokKodu.Visible = true;
        }
        /// <summary>
        /// Shows the shared settings form. It is the same instance until texttemizle replaces it.
        /// </summary>
        private void btnCiktiFaturaAyarlari_Click(object sender, EventArgs e)
        {
            _faturaBilgileri.Show();
        }
        private void btnDigerAyarlar_Click(object sender, EventArgs e)
        {
            frmAyarlar _ayarlar = new frmAyarlar();
            _ayarlar._frmTicaret = this;
            _ayarlar.Show();
        }

        /// <summary>
        /// Each edit of the discount box recomputes txtTutar at once.
        /// </summary>
        private void txtiskonto_TextChanged(object sender, EventArgs e)
        {
            toplami_hesapla();
        }

        /// <summary>
        /// Picking a name adds the product at once. Printing mode skips this because the replay
        /// calls barkod_ara itself.
        /// </summary>
        private void cmbUrunAdi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Text == "Yazdırma Modu")
                return;
            btnEkle_Click(sender, e);
        }
        /// <summary>
        /// Saves with "Açık Hesap", then passes the amount, ids and description to frmTahsilatOdeme
        /// with a reference to this form. This handler does not clear the form itself.
        /// </summary>
        private void btnAcikHesap_Click(object sender, EventArgs e)
        {
            if (!ticaretTablosuneKaydet("Açık Hesap"))
                return;
            String tipi = "";
            if (this.islemTuru.IndexOf("Alış") >= 0)
            {
                tipi = "Alış";
                if (_faturaBilgileri.txtislemAciklamasi.Text == "")
                    _faturaBilgileri.txtislemAciklamasi.Text = "Açık Hesaplı Alış";
            }
            else if (this.islemTuru.IndexOf("Satış") >= 0)
            {
                tipi = "Satış";
                if (_faturaBilgileri.txtislemAciklamasi.Text == "")
                    _faturaBilgileri.txtislemAciklamasi.Text = "Açık Hesaplı Satış";
            }
            frmTahsilatOdeme _tahsilatOdeme = new frmTahsilatOdeme(cariid, _cariid, cmbCariler.Text, txtTutar.Text, tipi, _faturaBilgileri.dtislemtarihi.Value, ticaretAyrintiid, _ticaretAyrintiid, _faturaBilgileri.txtislemAciklamasi.Text);
            _tahsilatOdeme._frmTicaret = this;
            _tahsilatOdeme.Show();
        }

        /// <summary>
        /// Saves with "Pos", then opens the POS form; tipi is "Satış" for sales and stays empty
        /// otherwise.
        /// </summary>
        private void btnPos_Click(object sender, EventArgs e)
        {
            if (!ticaretTablosuneKaydet("Pos"))
                return;
            String tipi = "";
            if (this.islemTuru.IndexOf("Alış") >= 0)
            {
                //alışta pos yok
                MessageBox.Show("Pos ile alış işlemi yapılamaz.", firma.programAdi);
            }
            else if (this.islemTuru.IndexOf("Satış") >= 0)
            {
                tipi = "Satış";
            }
            frmPosileTahsilat _posTahsilat = new frmPosileTahsilat(cariid, _cariid, cmbCariler.Text, txtTutar.Text, tipi, _faturaBilgileri.dtislemtarihi.Value, ticaretAyrintiid, _ticaretAyrintiid, _faturaBilgileri.txtislemAciklamasi.Text);
            _posTahsilat._frmTicaret = this;
            _posTahsilat.Show();
        }

        /// <summary>
        /// Finishes without a payment row; the odemeTuru column gets the islemTuru text.
        /// </summary>
        private void btnislemiBitir_Click(object sender, EventArgs e)
        {
            if (!ticaretTablosuneKaydet(islemTuru))
                return;
            texttemizle(sender, e, false);
        }

        /// <summary>
        /// Prints with the stored layout yazdirma.lDegisken[_kagitTuru]; the callers pass 0 for the
        /// order slip and 1 for the invoice. Each block prints when its flag is "1". Any error,
        /// such as non-numeric layout text or a width of 0, ends in the message below.
        /// </summary>
        private void dinamikRaporHazirla(int _kagitTuru)
        {
            try
            {
                // An invoice layout is refused for kinds without an invoice.
                if (islemTuru.IndexOf("Faturasız") >=0 && _kagitTuru == 1)
                {
                    MessageBox.Show("Fatura verebilmek için faturalı işlem yapmalısınız.", firma.programAdi);
                    return;
                }
                if (pnlCari.Visible == true && cariid == 0 && _cariid == 0)
                {
                    MessageBox.Show("Lütfen işlem yapılacak cariyi seçin.", firma.programAdi);
                    cmbCariler.Focus();
                    return;
                }
                if ((islemTuru.IndexOf("Sipariş") >= 0 || islemTuru.IndexOf("Teklif") >= 0 || islemTuru.IndexOf("Faturalı") >= 0) && cariid == 0 && _cariid == 0)
                {
                    MessageBox.Show("Lütfen işlem yapılacak cariyi seçin.", firma.programAdi);
                    cmbCariler.Focus();
                    return;
                }

                yazdirmaDegiskenleri lDegisken = yazdirma.lDegisken[_kagitTuru];
                SmartDevicePrintEngine vPrint = new SmartDevicePrintEngine();
                vPrint.Port = ayarlar.Yazıcı_Portu;
                // Page size and all positions come from layout strings converted by sayiyaCevir.
                vPrint.CreatePage(sayiyaCevir(lDegisken.kagitBoyutu_Genislik), sayiyaCevir(lDegisken.kagitBoyutu_Yukseklik));

                #region firmabilgileri
                if (lDegisken.firmaBilgileri == "1")
                {
                    String text = lDegisken.firmaBilgileri_Baslik + " " + firmaBilgileri.firmaAdiSoyadi + " " + subeBilgileri.subeAdi + " " + subeBilgileri.adres + " " + subeBilgileri.tel;
                    int _firmaBilgileri_Yukseklik = sayiyaCevir(lDegisken.firmaBilgileri_Yukseklik);
                    // Wraps the text into slices of one line each: lines = length / width + 1,
                    // capped by the height. With length 95 and width 40 that gives slices 0–39,
                    // 40–79 and 80–94, and a height of 2 stops after two. Length 80 gives a third
                    // Substring(80) of "", which prints blank.
                    for (int i = 0; i < text.Length / sayiyaCevir(lDegisken.firmaBilgileri_Genislik) + 1; i++)
                    {
                        if (_firmaBilgileri_Yukseklik == 0)
                            break;
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.firmaBilgileri_X), sayiyaCevir(lDegisken.firmaBilgileri_Y) + i, metinParcala(text.Substring(i * sayiyaCevir(lDegisken.firmaBilgileri_Genislik)), sayiyaCevir(lDegisken.firmaBilgileri_Genislik)));
                        _firmaBilgileri_Yukseklik--;
                    }
                }
                #endregion firmabilgileri

                #region cariBilgileri
                if (lDegisken.cariBilgileri == "1")
                {
                    String text = lDegisken.cariBilgileri_Baslik + cmbCariler.Text + " " + cariAdres + " " + cariTel + " " + cariGsm + " " + cariFax;
                    int _cariBilgileri_Yukseklik = sayiyaCevir(lDegisken.cariBilgileri_Yukseklik);
                    for (int i = 0; i < text.Length / sayiyaCevir(lDegisken.cariBilgileri_Genislik) + 1; i++)
                    {
                        if (_cariBilgileri_Yukseklik == 0)
                            break;
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.cariBilgileri_X), sayiyaCevir(lDegisken.cariBilgileri_Y) + i, metinParcala(text.Substring(i * sayiyaCevir(lDegisken.cariBilgileri_Genislik)), sayiyaCevir(lDegisken.cariBilgileri_Genislik)));
                        _cariBilgileri_Yukseklik--;
                    }
                }
                #endregion cariBilgileri

                #region cariVD
                // Tax office and tax number each print on one line, cut to their width.
                if (lDegisken.VD == "1")
                    vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.VD_X), sayiyaCevir(lDegisken.VD_Y), metinParcala(lDegisken.VD_Baslik + cariVD, sayiyaCevir(lDegisken.VD_Genislik)));
                #endregion cariVD

                #region cariVN
                if (lDegisken.VN == "1")
                    vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.VN_X), sayiyaCevir(lDegisken.VN_Y), metinParcala(lDegisken.VN_Baslik + cariVN, sayiyaCevir(lDegisken.VN_Genislik)));
                #endregion cariVN

                #region tarih
                // Prints the date of printing, not the document date.
                if (lDegisken.tarih == "1")
                    vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.tarih_X), sayiyaCevir(lDegisken.tarih_Y), metinParcala(lDegisken.tarih_Baslik + String.Format("{0:dd.MM.yyyy}", DateTime.Now), sayiyaCevir(lDegisken.tarih_Genislik)));
                #endregion tarih
                GC.Collect();

                #region urunbilgileri
                if (lDegisken.urunBilgileri == "1")
                {
                    if (lDegisken.urunBilgileri_Basliklar == "1")
                    {
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.urunBilgileri_UrunAdi_X), sayiyaCevir(lDegisken.urunBilgileri_Y), metinParcala("Ürün Adı", sayiyaCevir(lDegisken.urunBilgileri_UrunAdi_Genislik)));
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.urunBilgileri_Adet_X), sayiyaCevir(lDegisken.urunBilgileri_Y), metinParcala("Miktar", sayiyaCevir(lDegisken.urunBilgileri_Adet_Genislik)));
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.urunBilgileri_Fiyat_X), sayiyaCevir(lDegisken.urunBilgileri_Y), metinParcala("B.Fiyat", sayiyaCevir(lDegisken.urunBilgileri_Fiyat_Genislik)));
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.urunBilgileri_Tutar_X), sayiyaCevir(lDegisken.urunBilgileri_Y), metinParcala("Tutar", sayiyaCevir(lDegisken.urunBilgileri_Tutar_Genislik)));
                    }
                    // Product lines start BaslikUstBoslugu rows below the header row Y.
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.urunBilgileri_UrunAdi_X), sayiyaCevir(lDegisken.urunBilgileri_BaslikUstBoslugu)+sayiyaCevir(lDegisken.urunBilgileri_Y) + i, metinParcala((dataTable.Rows[i]["urunAdi"]).ToString(), sayiyaCevir(lDegisken.urunBilgileri_UrunAdi_Genislik)));
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.urunBilgileri_Adet_X), sayiyaCevir(lDegisken.urunBilgileri_BaslikUstBoslugu) + sayiyaCevir(lDegisken.urunBilgileri_Y) + i, metinParcala((dataTable.Rows[i]["miktar"]).ToString(), sayiyaCevir(lDegisken.urunBilgileri_Adet_Genislik)));
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.urunBilgileri_Fiyat_X), sayiyaCevir(lDegisken.urunBilgileri_BaslikUstBoslugu) + sayiyaCevir(lDegisken.urunBilgileri_Y) + i, metinParcala(string.Format("{0:n2}", Convert.ToDouble((dataTable.Rows[i]["birimFiyat"]))), sayiyaCevir(lDegisken.urunBilgileri_Fiyat_Genislik)));
                        // The amount column prints araToplam, the net before VAT.
                        vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.urunBilgileri_Tutar_X), sayiyaCevir(lDegisken.urunBilgileri_BaslikUstBoslugu) + sayiyaCevir(lDegisken.urunBilgileri_Y) + i, metinParcala(string.Format("{0:n2}", Convert.ToDouble((dataTable.Rows[i]["araToplam"]))), sayiyaCevir(lDegisken.urunBilgileri_Tutar_Genislik)));
                        GC.Collect();
                    }
                }
                #endregion urunbilgileri

                #region toplamlar
                if (lDegisken.toplamlar == "1")
                {
                    // AraTop adds the line discounts back onto the net sum, and Iskonto joins the
                    // box discount with the line discounts.
                    vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.toplamlar_X), sayiyaCevir(lDegisken.toplamlar_Y), "AraTop:" + string.Format("{0:n2}", txtAraTop + topYuzdeIskonto) + " TL");
                    vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.toplamlar_X), sayiyaCevir(lDegisken.toplamlar_Y) + 1, "KdvTop:" + string.Format("{0:n2}", txtKdvTop) + " TL");
                    vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.toplamlar_X), sayiyaCevir(lDegisken.toplamlar_Y) + 2, "Iskonto:" + string.Format("{0:n2}", (Convert.ToDouble(txtiskonto.Text) + topYuzdeIskonto)) + " TL");
                    vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.toplamlar_X), sayiyaCevir(lDegisken.toplamlar_Y) + 3, "Toplam:" + string.Format("{0:n2}", Convert.ToDouble(txtTutar.Text)) + " TL");
                    String yazisi = "";
                    // Amount in words: "191,2" splits into "191" and "2", and the fraction is
                    // padded to "20" kuruş. "191" prints without a Kr. part.
                    String[] txtArrayparcali = txtTutar.Text.Split('.', ',');
                    yazisi = "[" + islemler.sayiyiYaziyacevir(txtArrayparcali[0]) + " TL ";
                    if (txtArrayparcali.Length > 1)
                        yazisi = yazisi+islemler.sayiyiYaziyacevir((txtArrayparcali[1] + "0").Substring(0, 2)) +" Kr.";
                    yazisi+=" ]";
                    // The words line is placed half the page width left of the totals; X 60 on a
                    // page 80 wide gives 20.
                    vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.toplamlar_X)-(sayiyaCevir(lDegisken.kagitBoyutu_Genislik)/2), sayiyaCevir(lDegisken.toplamlar_Y) + 3, yazisi);
                }
                #endregion toplamlar

                #region aciklama
                if (lDegisken.aciklama == "1")
                    vPrint.WriteToLogicalPage(sayiyaCevir(lDegisken.aciklama_X), sayiyaCevir(lDegisken.aciklama_Y), metinParcala(lDegisken.aciklama_Metin + _faturaBilgileri.txtFaturaAciklamasi.Text, sayiyaCevir(lDegisken.aciklama_Genislik)));
                #endregion aciklama

                // Sends the page to the printer, then starts a new page and disposes of the
                // engine.
                vPrint.AddToPreview();
                vPrint.Print();
                vPrint.NewPage();
                vPrint.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata Oluştu. Hata Metni: " + ex.Message,firma.programAdi);
            }

            GC.Collect();
        }
        /// <summary>
        /// Form kinds handled by ticaret, with explicit int values.
        /// </summary>
        public enum formTipi : int
        {
            faturasizSatis = 0,
            faturaliSatis = 1,
            satisDuzenle = 2,
            faturasizAlis = 3,
            faturaliAlis = 4,
            stokDuzenle = 5,
            siparisOlustur = 6,
            siparisDuzenle = 7,
            teklifOlustur = 8,
            teklifDuzenle = 9,
            urunTransferi=10,
            satisiade=11,
            alisiade=12,
            stokCikis=13,
            yazdirmaModu=14,
        }

        /// <summary>
        /// Layout values are text; Convert.ToInt32 gives 0 for null and throws on anything that is
        /// not a whole number.
        /// </summary>
        private int sayiyaCevir(String metin)
        {
            return Convert.ToInt32(metin);
        }

        /// <summary>
        /// Layout 0 is the order slip.
        /// </summary>
        private void btnYazdirSiparisFisi_Click(object sender, EventArgs e)
        {
            dinamikRaporHazirla(0);
        }

        private void btnCariListesiniYenile_Click(object sender, EventArgs e)
        {
            cariListesiniYenile();
        }

        /// <summary>
        /// Card payment follows the same steps as cash.
        /// </summary>
        private void btnKrediKarti_Click(object sender, EventArgs e)
        {
            if (ticaretTablosuneKaydet("Kredi Kartı"))
            {
                pesinislem("Kredi Kartı");
                texttemizle(sender, e, false);
            }
        }

        private void btnYazdirFatura_Click(object sender, EventArgs e)
        {
            dinamikRaporHazirla(1);
        }


        /// <summary>
        /// A '#' anywhere in the text triggers a search after it is removed. Setting Text raises
        /// TextChanged again, but with no '#' left nothing happens, so there is no loop.
        /// </summary>
        private void txtBarkod_TextChanged(object sender, EventArgs e)
        {
            if (txtBarkod.Text.IndexOf("#") >= 0)
            {
                txtBarkod.Text = txtBarkod.Text.Replace("#", "");
                barkod_ara(sender, e);
            }
        }

        /// <summary>
        /// Stock codes use the same '#' trigger as barcodes.
        /// </summary>
        private void txtStokKodu_TextChanged(object sender, EventArgs e)
        {
            if (txtStokKodu.Text.IndexOf("#") >= 0)
            {
                txtStokKodu.Text = txtStokKodu.Text.Replace("#", "");
                barkod_ara(sender, e);
            }
        }

        private void btnIskontoYap_Click(object sender, EventArgs e)
        {
        }
    }


}
