using System;
using System.Windows.Forms;

namespace BeldaNo
{
    public class frmHizlicariekle : Form
    {
        public frmTicaret _frmTicaret = null;
        public frmHizlicariekle() { throw new NotImplementedException("#7"); }
    }
}
