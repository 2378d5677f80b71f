using System;
using System.Windows.Forms;

namespace BeldaNo
{
    public class frmHizliUrunekle : Form
    {
        public frmTicaret _frmTicaret = null;
        public frmHizliUrunekle() { throw new NotImplementedException("#7"); }
    }
    class cStokid
    {
        public cStokid(int stokid, int _stokid) { throw new NotImplementedException("#7"); }
    }
}
