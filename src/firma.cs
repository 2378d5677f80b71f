/*
 * Session-wide values kept in public static fields: program name, user name and password, firm,
 * branch and user ids, and firm and branch details, all empty or zero until other code sets them.
 */
namespace BeldaNo
{
    class firma
    {
        public static string programAdi = "BeldaNo";
        public static string kullaniciAdi = "";
        public static string sifre = "";
        /// <summary>
        /// firmaid filters the transactions that frmAna2 lists, and kullaniciid keys each
        /// tblAyarlar row that ayarlar reads or writes.
        /// </summary>
        public static int firmaid = 0;
        public static int subeid = 0;
        public static int kullaniciid = 0;
        public static string demoKalanGun = "";
        public static string demomu = "";
        public static string gorevi = "";
        public static string muhasebe = "";
        public static string personel = "";
        public static string hastane = "";
        public static string otel = "";
        public static string yurt = "";
    }
    class firmaBilgileri
    {
        public static string engellimi = "";
        public static string firmaAdiSoyadi = "";
    }
    class subeBilgileri
    {
        public static string adres = "";
        public static string tel = "";
        public static string gsm = "";
        public static string fax = "";
        public static string subeAdi = "";
    }
}
