using System;
using System.Windows.Forms;

namespace BeldaNo
{
    public class frmAna2 : Form
    {
        public frmAna2() { throw new NotImplementedException("#7"); }
    }
}
