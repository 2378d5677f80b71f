/*
 * Shows the about screen. The constructor puts firma.programAdi in one label and "Sürüm" followed
 * by Application.ProductVersion, the running assembly's version, in the other. The only menu item,
 * Kapat, closes the form.
 */
using System;
using System.Windows.Forms;

namespace BeldaNo
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class frmHakkinda : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem btnKapat;
        private System.Windows.Forms.Label lblProgramAdi;
        private System.Windows.Forms.Label lblSurum;


        public frmHakkinda()
        {
            InitializeComponent();
            lblProgramAdi.Text = firma.programAdi;
            lblSurum.Text = "Sürüm " + Application.ProductVersion;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btnKapat = new System.Windows.Forms.MenuItem();
            this.lblProgramAdi = new System.Windows.Forms.Label();
            this.lblSurum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.btnKapat);
            // 
            // btnKapat
            // 
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // lblProgramAdi
            // 
            this.lblProgramAdi.Location = new System.Drawing.Point(5, 40);
            this.lblProgramAdi.Name = "lblProgramAdi";
            this.lblProgramAdi.Size = new System.Drawing.Size(230, 40);
            this.lblProgramAdi.TabIndex = 0;
            this.lblProgramAdi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblProgramAdi.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSurum
            // 
            this.lblSurum.Location = new System.Drawing.Point(5, 90);
            this.lblSurum.Name = "lblSurum";
            this.lblSurum.Size = new System.Drawing.Size(230, 20);
            this.lblSurum.TabIndex = 1;
            this.lblSurum.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmHakkinda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblSurum);
            this.Controls.Add(this.lblProgramAdi);
            this.Menu = this.mainMenu1;
            this.Name = "frmHakkinda";
            this.Text = "Hakkında";
            this.ResumeLayout(false);
        }
        #endregion

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
