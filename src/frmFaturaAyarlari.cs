using System;
using System.Windows.Forms;

namespace BeldaNo
{
    public class frmFaturaAyarlari : Form
    {
        public DateTimePicker dtFaturaTarihi, dtislemtarihi;
        public TextBox txtislemSaati, txtFaturaNo, txtirsaliyeNo, txtbelgeNo, txtFaturaAciklamasi, txtislemAciklamasi;
        public RadioButton rdHesabaislensin, rdHesabaislenmesin;
        public frmFaturaAyarlari() { throw new NotImplementedException("#7"); }
    }
}
