using System;
using System.Windows.Forms;

namespace BeldaNo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmGiris());
        }
    }
}
