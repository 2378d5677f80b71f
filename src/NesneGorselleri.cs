using System;
using System.Drawing;
using System.Windows.Forms;

namespace BeldaNo
{
    class NesneGorselleri
    {
        /// <summary>
        /// Every control inside kontrol that has a Tag is highlighted while it has the focus; the
        /// Tag's second digit picks its key filter: 2 decimal numbers, 1 whole numbers.
        /// </summary>
        public static void kontrolEkle(Control kontrol)
        {
            foreach (Control nesne in kontrol.Controls)
            {
                if (nesne.Tag != null && nesne.Tag.ToString().Length > 1)
                {
                    Color eskiRenk = nesne.BackColor;
                    nesne.GotFocus += delegate { nesne.BackColor = Color.LightYellow; };
                    nesne.LostFocus += delegate { nesne.BackColor = eskiRenk; };
                    char tip = nesne.Tag.ToString()[1];
                    if (tip == '2') nesne.KeyPress += islemler.klavyeKontrol_double;
                    else if (tip == '1') nesne.KeyPress += islemler.klavyeKontrol_int;
                }
                kontrolEkle(nesne);
            }
        }
    }
}
