/*
 * Starts the program by running frmGiris as the main form on a single-threaded apartment thread.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("BeldaNo.Tests")]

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
