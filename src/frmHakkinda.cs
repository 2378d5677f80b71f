using System;
using System.Windows.Forms;

namespace BeldaNo
{
    public class frmHakkinda : Form
    {
        public frmHakkinda() { throw new NotImplementedException("#7"); }
    }
}
