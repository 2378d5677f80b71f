/*
 * Runs a login form on a Windows CE device and opens frmAna2 when login succeeds. On load it sends
 * an HTTP request to a configured address, builds the local SQL CE connection string, and starts a
 * background thread that compares server update numbers with local ones and may launch an updater.
 * Login follows one of two paths. Online, a stored procedure supplies ids and flags, and
 * verileriCekVeGirisYap refreshes local data while advancing the progress bar. Offline, the user
 * name and the value islemler.sifreOzeti derives from it and the password are matched against
 * tblFirmaBilgileri. Both paths fill static fields on firma and related classes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Net;


namespace BeldaNo
{
    public class frmGiris : System.Windows.Forms.Form
    {
        public frmGiris()
        {
            //
            // Windows Form Designer desteği için bu çağrı gereklidir.
            //
            InitializeComponent();
            // This runs after InitializeComponent so that panel1 and its child controls already
            // exist when panel1 is passed on.
            NesneGorselleri.kontrolEkle(panel1);
        }

        #region Windows Form Designer generated code
        private Button btnGiris;
        private Label label1;
        private Label label2;
        public TextBox txtKullaniciAdi;
        private TextBox txtSifre;
        private Button btnCikis;
        private MainMenu mainMenu1;
        private Label label3;
        private Microsoft.WindowsCE.Forms.Notification notification1;
        private ProgressBar p1;
        private PictureBox pictureBox1;
        private Panel panel1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private RadioButton rdInternetten;
        private RadioButton rdHafizadan;
        /// <summary>
        /// Holds the update-check thread started in frmGiris_Load; nothing in this class joins or
        /// stops it.
        /// </summary>
        private Thread kanal;
        private System.ComponentModel.IContainer components = null;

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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGiris));
            this.btnGiris = new System.Windows.Forms.Button();
            this.txtKullaniciAdi = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSifre = new System.Windows.Forms.TextBox();
            this.btnCikis = new System.Windows.Forms.Button();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.notification1 = new Microsoft.WindowsCE.Forms.Notification();
            this.p1 = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdInternetten = new System.Windows.Forms.RadioButton();
            this.rdHafizadan = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGiris
            // 
            this.btnGiris.BackColor = System.Drawing.Color.PowderBlue;
            this.btnGiris.Location = new System.Drawing.Point(105, 66);
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.Size = new System.Drawing.Size(126, 25);
            this.btnGiris.TabIndex = 3;
            this.btnGiris.Text = "Giriş";
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            // 
            // txtKullaniciAdi
            // 
            this.txtKullaniciAdi.Location = new System.Drawing.Point(105, 13);
            this.txtKullaniciAdi.Name = "txtKullaniciAdi";
            this.txtKullaniciAdi.Size = new System.Drawing.Size(126, 21);
            this.txtKullaniciAdi.TabIndex = 1;
            this.txtKullaniciAdi.Tag = "001";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.Text = "Kullanıcı Adı";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.Text = "Şifre";
            // 
            // txtSifre
            // 
            this.txtSifre.Location = new System.Drawing.Point(105, 40);
            this.txtSifre.Name = "txtSifre";
            this.txtSifre.PasswordChar = '*';
            this.txtSifre.Size = new System.Drawing.Size(126, 21);
            this.txtSifre.TabIndex = 2;
            this.txtSifre.Tag = "001";
            // 
            // btnCikis
            // 
            this.btnCikis.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCikis.Location = new System.Drawing.Point(20, 66);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Size = new System.Drawing.Size(79, 25);
            this.btnCikis.TabIndex = 4;
            this.btnCikis.Text = "Çıkış";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Çıkış";
            this.menuItem1.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Hakkında";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(240, 20);
            this.label3.Text = "----------------------------------";
            this.label3.ParentChanged += new System.EventHandler(this.label3_ParentChanged);
            // 
            // notification1
            // 
            this.notification1.Caption = "BeldaNo";
            this.notification1.Icon = ((System.Drawing.Icon)(resources.GetObject("notification1.Icon")));
            this.notification1.Text = "BeldaNo";
            // 
            // p1
            // 
            this.p1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p1.Location = new System.Drawing.Point(0, 127);
            this.p1.Maximum = 11;
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(240, 26);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 153);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 115);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdInternetten);
            this.panel1.Controls.Add(this.rdHafizadan);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtKullaniciAdi);
            this.panel1.Controls.Add(this.p1);
            this.panel1.Controls.Add(this.btnCikis);
            this.panel1.Controls.Add(this.txtSifre);
            this.panel1.Controls.Add(this.btnGiris);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 153);
            // 
            // rdInternetten
            // 
            this.rdInternetten.Checked = true;
            this.rdInternetten.Location = new System.Drawing.Point(20, 104);
            this.rdInternetten.Name = "rdInternetten";
            this.rdInternetten.Size = new System.Drawing.Size(100, 20);
            this.rdInternetten.TabIndex = 8;
            this.rdInternetten.Text = "İnternetten";
            // 
            // rdHafizadan
            // 
            this.rdHafizadan.Location = new System.Drawing.Point(125, 104);
            this.rdHafizadan.Name = "rdHafizadan";
            this.rdHafizadan.Size = new System.Drawing.Size(103, 20);
            this.rdHafizadan.TabIndex = 7;
            this.rdHafizadan.TabStop = false;
            this.rdHafizadan.Text = "Hafızadan";
            // 
            // frmGiris
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "frmGiris";
            this.Text = "BeldaNo Giriş";
            this.Load += new System.EventHandler(this.frmGiris_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmGiris_Closing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion

        private void frmGiris_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The target address comes from the setting "baglantiKontrolAdresi". The empty
                // catch below means a bad address or missing network never stops the form from
                // loading.
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(veri.ayar("baglantiKontrolAdresi"));             
                // servicerequest is given as the callback and is also called directly. It only
                // casts the state back to the request, so neither call reads a response.
                IAsyncResult result = request.BeginGetResponse(new AsyncCallback(servicerequest), request);
                servicerequest(result);
            }
            catch {}
            
            // This must run before the thread starts, because guncellemeKontroluYap queries the
            // local database through veriCE.
            veriCE.connectionStringOlustur();
            kanal = new Thread(new ThreadStart(guncellemeKontroluYap));
            kanal.Start();

            this.txtKullaniciAdi.Select(0, 0);
        }

        private static void servicerequest(IAsyncResult ar)
        {
            HttpWebRequest req = (HttpWebRequest)ar.AsyncState;
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            frmHakkinda f = new frmHakkinda();
            f.Show();
        }

        private void btnGiris_Click(object sender, System.EventArgs e)
        {
            // Checks run in order: empty name, empty password, a space in the name, then 'é' in
            // the name. The first failure shows its message and puts the caret at the start of the
            // box concerned; no login is attempted.
            if (this.txtKullaniciAdi.Text == "") { MessageBox.Show("Kullanıcı adını girmediniz", firma.programAdi); this.txtKullaniciAdi.Select(0, 0); }
            else if (this.txtSifre.Text == "") { MessageBox.Show("Şifreyi girmediniz", firma.programAdi); this.txtSifre.Select(0, 0); }
            else if (this.txtKullaniciAdi.Text.IndexOf(" ") >= 0) { MessageBox.Show("Kullanıcı Adı Boşluk Karakteri İçeremez", firma.programAdi); this.txtKullaniciAdi.Select(0, 0); }
            else if (this.txtKullaniciAdi.Text.IndexOf("é") >= 0) { MessageBox.Show("Kullanıcı Adı 'é' özel karakterini içeremez.", firma.programAdi); this.txtKullaniciAdi.Select(0, 0); }
            else
            {
                Refresh();
                string mesaj = "";
                string mobilGirisSifre = "0";
                string mobilGirisizni = "0";
                // The online path needs both a live connection and the "İnternetten" option.
                // Choosing "Hafızadan" always takes the offline path, even when a connection
                // exists.
                if (islemler.internetVarmi() && rdInternetten.Checked == true)
                {
                    // Single quotes are removed from both inputs before they are built into the
                    // exec string. The offline path instead doubles them, so a name containing a
                    // quote matches differently on the two paths.
                    SqlDataReader rd = veri.getdatareader("exec [spGirisKontrol] '" + this.txtKullaniciAdi.Text.Replace("'", "") + "','" + this.txtSifre.Text.Replace("'", "") + "'");
                    // Each returned row is handled in turn; zero rows means no login and no
                    // message. Columns are read by position: 0–8 and 11–13 are used, and 9 and 10
                    // are not read.
                    while (rd.Read())
                    {

                        firma.kullaniciAdi = this.txtKullaniciAdi.Text;
                        firma.sifre = this.txtSifre.Text;

                        firma.firmaid = Convert.ToInt32(rd[0]);
                        firma.subeid = Convert.ToInt32(rd[1].ToString());
                        firma.kullaniciid = Convert.ToInt32(rd[2].ToString());

                        mobilGirisSifre = rd[3].ToString();
                        mobilGirisizni = rd[4].ToString();
                        firma.demoKalanGun = rd[5].ToString();
                        firma.demomu = rd[6].ToString();

                        firma.gorevi = "Plasiyer";

                        mesaj = rd[7].ToString();
                        firma.muhasebe = "1";
                        firma.personel = rd[8].ToString();
                        firma.hastane = rd[11].ToString();
                        firma.otel = rd[12].ToString();
                        firma.yurt = rd[13].ToString();

                        firma.programAdi = "Norvidex Ticari Plus Mobile";


                        // Column 3 equal to "0" means the column 7 message is shown, the reader is
                        // closed and login stops. Otherwise any non-empty message is shown as a
                        // notice, and the data refresh runs while the reader is still open.
                        if (mobilGirisSifre == "0") { MessageBox.Show(mesaj, firma.programAdi); rd.Close(); return; }
                        if (mesaj != "") { MessageBox.Show(mesaj, firma.programAdi); }
                        verileriCekVeGirisYap();
                    }
                    rd.Close();

                }
                else
                {
                    // This prompt appears only when the internet option is chosen but no
                    // connection is available; answering No cancels the login.
                    if (rdInternetten.Checked == true && MessageBox.Show("Şuan internete bağlanılamıyor. İnternetsiz offline veritabanı ile giriş yapmak istiyor musunuz? En son giriş yaptığınızdaki güncel bilgilerinizle işlem yapabileceksiniz. İnternet geldiğinde sistem otomatik olarak bilgilerinizi sunucuya yükleyecektir.", firma.programAdi, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) { return; }
                    string sifreOzeti = islemler.sifreOzeti(this.txtKullaniciAdi.Text, this.txtSifre.Text);
                    // A row count is checked first, so getdatarow below is only reached when at
                    // least one matching row exists.
                    if (Convert.ToInt16(veriCE.getdatacell("Select count(*) from tblFirmaBilgileri where kullaniciAdi = '" + this.txtKullaniciAdi.Text.Replace("'", "''") + "' and sifre = '" + sifreOzeti + "'")) == 0) { MessageBox.Show("Giriş Başarısız. Bunun nedeni şunlar olabilir:\n1- Kullanıcı adı veya şifrenizi yanlış girmiş olmanız\n2- İnternetsiz giriş yapmaya çalıştığınızdan offline veritabanında bilgilerinizin bulunmaması."); return; }
                    DataRow rw = veriCE.getdatarow("Select * from tblFirmaBilgileri where kullaniciAdi = '" + this.txtKullaniciAdi.Text.Replace("'", "''") + "' and sifre = '" + sifreOzeti + "'");

                    firma.kullaniciAdi = this.txtKullaniciAdi.Text;
                    firma.firmaid = Convert.ToInt32(rw["firmaid"]);
                    firma.subeid = Convert.ToInt32(rw["subeid"]);
                    firma.kullaniciid = Convert.ToInt32(rw["kullaniciid"]);

                    mobilGirisizni = rw["mobilGirisizni"].ToString();
                    firma.demoKalanGun = rw["kalanGun"].ToString();
                    firma.demomu = rw["demomu"].ToString();

                    firma.gorevi = "Plasiyer";

                    firma.programAdi = "Norvidex Ticari Plus Mobile";

                    firmaBilgileri.engellimi = mobilGirisizni;
                    firmaBilgileri.firmaAdiSoyadi = rw["firmaAdiSoyadi"].ToString();

                    subeBilgileri.adres = rw["subeAdresi"].ToString();
                    subeBilgileri.tel = rw["tel"].ToString();
                    subeBilgileri.gsm = rw["gsm"].ToString();
                    subeBilgileri.fax = rw["fax"].ToString();
                    subeBilgileri.subeAdi = rw["subeAdi"].ToString();


                    // Access is refused when mobilGirisizni is "0", or when demomu is "1" and
                    // kalanGun is negative. For example, kalanGun "-3" blocks login, while "0"
                    // still lets the user in.
                    if (mobilGirisizni == "0") { MessageBox.Show("Giriş İzniniz bulunmamaktadır.", firma.programAdi); }
                    else if (firma.demomu == "1" && Convert.ToInt32(firma.demoKalanGun) < 0) { MessageBox.Show("Demo Süreniz Bitmiş. Norvidex Yazılım ile irtibata Geçiniz\n(000)000-00-00 - (000)000-00-01\nwww.vendor.example", firma.programAdi); }
                    else
                    {
                        // Offline, values are loaded from what is already stored locally; the
                        // online path calls the Guncelle variants first.
                        ayarlar.ayarlariDegiskenlereAktar();
                        yetkiler.yetkileriDegiskenlereAktar();
                        guncelle.yazdirmaKoordinatlariniDegiskenlereAktar();

                        frmAna2 f = new frmAna2();
                        f.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Called once for each online login row. It refreshes local data from the server step by
        /// step, then opens frmAna2 without closing this form.
        /// </summary>
        private void verileriCekVeGirisYap()
        {
            p1.Value = 0;
            // Overrides the designer Maximum of 11. The increments below add up to exactly 14
            // (1+1+1+1+3+2+1+1+1+1+1). Adding a step without raising this value would push Value
            // past Maximum, and ProgressBar rejects that with an exception.
            p1.Maximum = 14;
            // This runs on the UI thread, so each Refresh is what repaints the bar between the
            // blocking calls.
            Refresh();
            // Records a login of type 'Mobil' for the current user id on the server.
            veri.cmd("exec spKullaniciGirisiYapildi 'Mobil', " + firma.kullaniciid + "");

            p1.Value = p1.Value + 1;
            Refresh();

            // tablolariOlustur comes before every data refresh, so later steps run after it.
            guncelle.tablolariOlustur();
            p1.Value = p1.Value + 1;
            Refresh();

            guncelle.firmaVerileriniGuncelle();
            p1.Value = p1.Value + 1;
            Refresh();

            guncelle.subeVerileriniGuncelle();
            p1.Value = p1.Value + 1;
            Refresh();

            guncelle.stokkartVerileriniGuncelle();
            p1.Value = p1.Value + 1;
            p1.Value = p1.Value + 1;
            p1.Value = p1.Value + 1;
            Refresh();

            guncelle.cariBilgileriVerileriniGuncelle();
            p1.Value = p1.Value + 1;
            p1.Value = p1.Value + 1;
            Refresh();

            ayarlar.ayarlariGuncelle();
            p1.Value = p1.Value + 1;
            Refresh();

            yetkiler.yetkileriGuncelle();
            p1.Value = p1.Value + 1;
            Refresh();

            guncelle.yazdirmaKoordinatlariniGuncelle();
            p1.Value = p1.Value + 1;
            Refresh();

            // Runs after yazdirmaKoordinatlariniGuncelle, so it loads the coordinates that were
            // just refreshed.
            guncelle.yazdirmaKoordinatlariniDegiskenlereAktar();
            p1.Value = p1.Value + 1;
            Refresh();

            guncelle.BankaPosBilgileriniGuncelle();
            p1.Value = p1.Value + 1;
            Refresh();

            frmAna2 f = new frmAna2();
            f.Show();
        }

        private void frmGiris_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the kanal thread and does nothing without a connection. Each exception is
        /// swallowed, so a failed check never reaches the user.
        /// </summary>
        private void guncellemeKontroluYap()
        {
            try
            {
                //Uygulama Güncelleme
                if (islemler.internetVarmi() == false) { return; }
                byte yeniGuncellemeVarmi = 0;
                SqlDataReader rd = veri.getdatareader("Select * from tblGuncelleme Where ortam = 'Mobil'");
                // The flag is set to 1 for each server row and cleared if that guncellemeNo exists
                // locally. The loop stops at the first number missing locally. For example, if the
                // server has 5 and 6 and the local table has only 5, row 6 leaves the flag at 1.
                while (rd.Read())
                {
                    yeniGuncellemeVarmi = 1;
                    SqlCeDataReader rd2 = veriCE.getdatareader("select * from tblGuncellemekontrol where guncellemeNo ='" + rd["guncellemeNo"].ToString().Replace("'", "''") + "'");
                    while (rd2.Read()) { yeniGuncellemeVarmi = 0; }
                    rd2.Close();
                    if (yeniGuncellemeVarmi == 1) { break; }
                }
                rd.Close();
                if (yeniGuncellemeVarmi == 1)
                {
                    try
                    {
                        // Starts the updater from the application folder, then exits this
                        // application. If starting it fails, the application keeps running.
                        System.Diagnostics.Process.Start(veriCE.StartupPath + "\\Oto Güncelleme Mobil.exe", "");
                        Application.DoEvents();
                        Application.Exit();
                    }
                    catch (Exception) { }

                }
            }
            catch (Exception) { }
        }
      
        private void label3_ParentChanged(object sender, EventArgs e)
        {

        }
    }

    /// <summary>
    /// Pairs the two integer ids cariid and _cariid.
    /// </summary>
    class cCariid
    {
        public int cariid = 0;
        public int _cariid = 0;

        public cCariid(int cariid, int _cariid)
        {
            this.cariid = cariid;
            this._cariid = _cariid;
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 for a null string and throws FormatException for non-numeric
        /// text.
        /// </summary>
        public cCariid(string cariid, string _cariid)
        {
            this.cariid = Convert.ToInt32(cariid);
            this._cariid = Convert.ToInt32(_cariid);
        }
    } 
}
