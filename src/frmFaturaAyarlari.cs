/*
 * Shows the invoice and document fields as public controls that the caller reads and fills
 * directly. The constructor hooks focus highlighting onto every tagged text box. Each Tag is
 * "001", and its second character '0' selects neither key filter, so the boxes accept any text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace BeldaNo
{
    /// <summary>
    /// The invoice and document details of one frmTicaret transaction. frmTicaret keeps one and shows it
    /// again, so Tamam and closing only hide it.
    /// </summary>
    public class frmFaturaAyarlari : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem btnTamam;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtislemtarihi;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtislemSaati;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtbelgeNo;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtFaturaNo;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtirsaliyeNo;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.DateTimePicker dtFaturaTarihi;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtFaturaAciklamasi;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtislemAciklamasi;
        /// <summary>
        /// Both radio buttons have the form as their parent, so checking one clears the other;
        /// Hesaba işlensin starts checked.
        /// </summary>
        public System.Windows.Forms.RadioButton rdHesabaislensin;
        public System.Windows.Forms.RadioButton rdHesabaislenmesin;


        public frmFaturaAyarlari()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since the controls and their Tags exist only after
            // it runs.
            NesneGorselleri.kontrolEkle(this);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btnTamam = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.dtislemtarihi = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtislemSaati = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtbelgeNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFaturaNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtirsaliyeNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtFaturaTarihi = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFaturaAciklamasi = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtislemAciklamasi = new System.Windows.Forms.TextBox();
            this.rdHesabaislensin = new System.Windows.Forms.RadioButton();
            this.rdHesabaislenmesin = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.btnTamam);
            // 
            // btnTamam
            // 
            this.btnTamam.Text = "Tamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 20);
            this.label1.Text = "İşlem Tarihi";
            // 
            // dtislemtarihi
            // 
            this.dtislemtarihi.Location = new System.Drawing.Point(105, 3);
            this.dtislemtarihi.Name = "dtislemtarihi";
            this.dtislemtarihi.Size = new System.Drawing.Size(130, 22);
            this.dtislemtarihi.TabIndex = 1;
            this.dtislemtarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 20);
            this.label2.Text = "İşlem Saati";
            // 
            // txtislemSaati
            // 
            this.txtislemSaati.Location = new System.Drawing.Point(105, 28);
            this.txtislemSaati.Name = "txtislemSaati";
            this.txtislemSaati.Size = new System.Drawing.Size(130, 21);
            this.txtislemSaati.TabIndex = 2;
            this.txtislemSaati.Tag = "001";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 20);
            this.label3.Text = "Belge No";
            // 
            // txtbelgeNo
            // 
            this.txtbelgeNo.Location = new System.Drawing.Point(105, 52);
            this.txtbelgeNo.Name = "txtbelgeNo";
            this.txtbelgeNo.Size = new System.Drawing.Size(130, 21);
            this.txtbelgeNo.TabIndex = 3;
            this.txtbelgeNo.Tag = "001";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 20);
            this.label4.Text = "Fatura No";
            // 
            // txtFaturaNo
            // 
            this.txtFaturaNo.Location = new System.Drawing.Point(105, 76);
            this.txtFaturaNo.Name = "txtFaturaNo";
            this.txtFaturaNo.Size = new System.Drawing.Size(130, 21);
            this.txtFaturaNo.TabIndex = 4;
            this.txtFaturaNo.Tag = "001";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 20);
            this.label5.Text = "İrsaliye No";
            // 
            // txtirsaliyeNo
            // 
            this.txtirsaliyeNo.Location = new System.Drawing.Point(105, 100);
            this.txtirsaliyeNo.Name = "txtirsaliyeNo";
            this.txtirsaliyeNo.Size = new System.Drawing.Size(130, 21);
            this.txtirsaliyeNo.TabIndex = 5;
            this.txtirsaliyeNo.Tag = "001";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(5, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 20);
            this.label6.Text = "Fatura Tarihi";
            // 
            // dtFaturaTarihi
            // 
            this.dtFaturaTarihi.Location = new System.Drawing.Point(105, 124);
            this.dtFaturaTarihi.Name = "dtFaturaTarihi";
            this.dtFaturaTarihi.Size = new System.Drawing.Size(130, 22);
            this.dtFaturaTarihi.TabIndex = 6;
            this.dtFaturaTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(5, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 20);
            this.label7.Text = "Fatura Açıklaması";
            // 
            // txtFaturaAciklamasi
            // 
            this.txtFaturaAciklamasi.Location = new System.Drawing.Point(105, 149);
            this.txtFaturaAciklamasi.Name = "txtFaturaAciklamasi";
            this.txtFaturaAciklamasi.Size = new System.Drawing.Size(130, 21);
            this.txtFaturaAciklamasi.TabIndex = 7;
            this.txtFaturaAciklamasi.Tag = "001";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(5, 175);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 20);
            this.label8.Text = "İşlem Açıklaması";
            // 
            // txtislemAciklamasi
            // 
            this.txtislemAciklamasi.Location = new System.Drawing.Point(105, 173);
            this.txtislemAciklamasi.Name = "txtislemAciklamasi";
            this.txtislemAciklamasi.Size = new System.Drawing.Size(130, 21);
            this.txtislemAciklamasi.TabIndex = 8;
            this.txtislemAciklamasi.Tag = "001";
            // 
            // rdHesabaislensin
            // 
            this.rdHesabaislensin.Location = new System.Drawing.Point(5, 200);
            this.rdHesabaislensin.Name = "rdHesabaislensin";
            this.rdHesabaislensin.Size = new System.Drawing.Size(115, 20);
            this.rdHesabaislensin.TabIndex = 9;
            this.rdHesabaislensin.Text = "Hesaba işlensin";
            this.rdHesabaislensin.Checked = true;
            // 
            // rdHesabaislenmesin
            // 
            this.rdHesabaislenmesin.Location = new System.Drawing.Point(120, 200);
            this.rdHesabaislenmesin.Name = "rdHesabaislenmesin";
            this.rdHesabaislenmesin.Size = new System.Drawing.Size(115, 20);
            this.rdHesabaislenmesin.TabIndex = 10;
            this.rdHesabaislenmesin.Text = "Hesaba işlenmesin";
            // 
            // frmFaturaAyarlari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.rdHesabaislenmesin);
            this.Controls.Add(this.rdHesabaislensin);
            this.Controls.Add(this.txtislemAciklamasi);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtFaturaAciklamasi);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtFaturaTarihi);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtirsaliyeNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFaturaNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtbelgeNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtislemSaati);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtislemtarihi);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "frmFaturaAyarlari";
            this.Text = "Fatura Ayarları";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmFaturaAyarlari_Closing);
            this.ResumeLayout(false);
        }
        #endregion

        private void btnTamam_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void frmFaturaAyarlari_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps the instance and its entered values alive for the next
            // Show.
            e.Cancel = true;
            this.Hide();
        }
    }
}
