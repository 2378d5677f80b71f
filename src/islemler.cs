/*
 * Helpers for a Windows CE forms app: a TCP reachability probe whose host and port come from
 * veri.ayar, KeyPress filters for numeric text boxes, a converter that spells a whole number in
 * Turkish words, a salted PBKDF2 password digest, and a combo box item type. The key filters are
 * meant to be attached as KeyPress handlers. The combo helpers expect every item in the box to be
 * a ComboboxItem.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.WindowsCE.Forms;
namespace BeldaNo
{
    class islemler
    {
        /// <summary>
        /// Any failure to open a TCP connection to the configured host and port counts as no
        /// internet.
        /// </summary>
        public static bool internetVarmi() {
            try {
                // The constructor opens the connection itself. A port setting that isn't numeric
                // throws in Convert.ToInt32 and also ends in the catch as false.
                TcpClient client = new TcpClient(veri.ayar("internetKontrolSunucusu"), Convert.ToInt32(veri.ayar("internetKontrolPortu")));
                client.Close();
                return true;
            } catch { return false; } 
        }
        public static void klavyeKontrol_double(object sender, KeyPressEventArgs e) {
            // KeyChar is a single character, so this loop runs exactly once.
            char[] harflerim = e.KeyChar.ToString().ToCharArray();
            for (int i = 0; i < harflerim.Length; i++)
            {
                // Digits, backspace (8), comma and dot pass through, a comma typed as the point;
                // Handled = true drops any other key.
                if ((harflerim[i] > '9' || harflerim[i] < '0') && harflerim[i] != '\b' && (harflerim[i] != ',') && harflerim[i] != '.')
                {
                    e.Handled = true;
                }
                else {
                    if (harflerim[i] == ',') e.KeyChar = '.';
                }
            }
        }
        /// <summary>
        /// Like klavyeKontrol_double, but only digits and backspace pass, with no decimal
        /// separator.
        /// </summary>
        public static void klavyeKontrol_int(object sender, KeyPressEventArgs e)
        {
            char[] harflerim = e.KeyChar.ToString().ToCharArray();
            for (int i = 0; i < harflerim.Length; i++)
            {
                if ((harflerim[i] > '9' || harflerim[i] < '0') && harflerim[i] != '\b')
                {
                    e.Handled = true;
                }
            }
        }
        public static string sayiyiYaziyacevir(string sayı) {
            // Separators are removed rather than parsed, so "1.250" reads as 1250 and "12,5" as
            // 125.
            sayı = sayı.Replace(",", "").Replace(".", "");
            int KELIMEUZUNLUGU = 18;
            string[] ilkler = { "", "bir", "iki", "üç", "dört", "beş", "altı", "yedi", "sekiz", "dokuz" };
            string[] onlar = { "", "on", "yirmi", "otuz", "kırk", "elli", "altmış", "yetmiş", "seksen", "doksan" };
            string[] uclar = { "katrilyon", "trilyon", "milyar", "milyon", "bin", "" };
            int[] intler = new int[3];
            string yazi = "";
            string yazitamamı = "";
            int i;
            // Eighteen digits give six groups of three, one for each entry of uclar, from
            // katrilyon down to the unnamed units group.
            sayı = sayı.PadLeft(KELIMEUZUNLUGU, '0');
            for (i = 0; i <= KELIMEUZUNLUGU / 3 - 1; i++)
            {
                // For example, 1250 pads to fifteen zeros followed by 1250. Group 4 is "001",
                // which gives "bir" + "bin". Group 5 is "250", which gives "ikiyüz" + "elli". The
                // result is "bin ikiyüzelli".
                intler[0] = int.Parse(sayı.Substring(i * 3, 1));
                intler[1] = int.Parse(sayı.Substring((i * 3) + 1, 1));
                intler[2] = int.Parse(sayı.Substring((i * 3) + 2, 1));
                if (intler[0] == 0) yazitamamı = "";
                else
                    if (intler[0] == 1) yazitamamı = "yüz";
                    else yazitamamı = ilkler[intler[0]] + "yüz";

                yazitamamı += onlar[intler[1]] + ilkler[intler[2]];

                if (yazitamamı != "") yazitamamı += uclar[i];
                // Turkish says "bin", not "bir bin", for one thousand. Only the thousands group
                // can produce "birbin".
                if (i > 1 && yazitamamı == "birbin") yazitamamı = "bin";
                if (yazitamamı != "") yazi = yazi + yazitamamı + " ";
            }
            // Empty or all-zero input pads to zeros only and reads as "sıfır".
            if (yazi.Trim() == "") yazi = "sıfır";
            return yazi.Trim();
        }
        /// <summary>
        /// The password as the local database keeps it for the offline login: PBKDF2 salted with
        /// the user name, in Base64, so that the device holds no password in clear text.
        /// </summary>
        public static string sifreOzeti(string kullaniciAdi, string sifre)
        {
            // The salt is "BeldaNo:" plus the user name, with 10000 iterations and 32 bytes. The
            // same name and password always give the same string, so a stored value can be
            // compared directly. A changed user name no longer matches its stored digest.
            using (Rfc2898DeriveBytes ozet = new Rfc2898DeriveBytes(sifre, Encoding.UTF8.GetBytes("BeldaNo:" + kullaniciAdi), 10000))
                return Convert.ToBase64String(ozet.GetBytes(32));
        }
    }
    /// <summary>
    /// Pairs a stored value with display text. ToString returns Text because a ComboBox shows each
    /// item's ToString.
    /// </summary>
    class ComboboxItem
    {
        private object _value;
        private string _text;

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public ComboboxItem(object Value, string Text)
        {
            this.Value = Value;
            this.Text = Text;
        }
        public override string ToString()
        {
            return this.Text;
        }
        /// <summary>
        /// Selects the first item whose Value.ToString() equals value. Without a match, the current
        /// selection stays as it is.
        /// </summary>
        public static void setValue(ComboBox cmb, string value)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                if ((cmb.Items[i] as ComboboxItem).Value.ToString() == value)
                {
                    cmb.SelectedIndex = i;
                    break;
                }
            }
        }
        public static string getSelectedValue(ComboBox cmb)
        {
            try
            {
                // "0" means nothing is selected. Callers can't tell this apart from an item whose
                // value is "0".
                if (cmb.SelectedIndex == -1) return "0";
                return (cmb.SelectedItem as ComboboxItem).Value.ToString();
            }
            catch (Exception)
            {
                return "0";
            }
        }
        public static object getSelectedValue_object(ComboBox cmb)
        {
            try
            {
                // With no selection this returns the string "0", not a number.
                if (cmb.SelectedIndex == -1) return "0";
                return (cmb.SelectedItem as ComboboxItem).Value;
            }
            catch (Exception)
            {
                return "0";
            }
        }
        public static bool seciliMetinKontrolu(ComboBox cmb)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                // This is an exact, case-sensitive match against the text shown or typed in the
                // box.
                if ((cmb.Items[i] as ComboboxItem).Text == cmb.Text)
                {
                    return true;
                }
            }
            return false;
        }
    }

}
