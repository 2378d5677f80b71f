/*
 * Keeps per-user settings as public static string fields and stores them as name/value rows in
 * tblAyarlar, keyed by firma.kullaniciid, which must be set before any call. Writing goes through
 * ayarla_manuel, which replaces the row locally through veriCE, updates the matching field, and
 * repeats the replace on the server through veri. Loading reads the local rows and uses reflection
 * to set each field whose name equals the row's ayarAdi. ayarlariGuncelle runs
 * guncelle.tabloKopyala on the table before loading.
 */
using System;
using System.Data.SqlServerCe;
using System.Reflection;

namespace BeldaNo
{
    /// <summary>
    /// The logged-in user's settings: a field for each that the code reads, stored by name in the
    /// local tblAyarlar and, when the server answers, in the server's.
    /// </summary>
    class ayarlar
    {
        /// <summary>
        /// Every field starts at "0" and is set by name from stored rows, so a field's name must
        /// match its ayarAdi exactly; if a field is renamed, its stored value is never read.
        /// </summary>
        public static string Faturasız_Satış_Fiyatı = "0";
        public static string Faturasız_Satış_Arama_Tipi = "0";
        public static string Faturasız_Satış_Miktar_Otomatik = "0";
        public static string Faturasız_Satış_Oto_Yazdır = "0";
        public static string Faturasız_Satış_Stok_Kontrolleri_Tipi = "0";
        public static string Faturalı_Satış_Fiyatı = "0";
        public static string Faturalı_Satış_Arama_Tipi = "0";
        public static string Faturalı_Satış_Miktar_Otomatik = "0";
        public static string Faturalı_Satış_Oto_Yazdır = "0";
        public static string Faturalı_Satış_Stok_Kontrol_Tipi = "0";
        public static string Faturasız_Alış_Arama_Tipi = "0";
        public static string Faturasız_Alış_Miktar_Otomatik = "0";
        public static string Faturasız_Alış_Oto_Yazdır = "0";
        public static string Faturalı_Alış_Arama_Tipi = "0";
        public static string Faturalı_Alış_Miktar_Otomatik = "0";
        public static string Faturalı_Alış_Oto_Yazdır = "0";
        public static string İade_Satış_Fiyatı = "0";
        public static string İade_Satış_Arama_Tipi = "0";
        public static string İade_Satış_Miktar_Otomatik = "0";
        public static string İade_Satış_Oto_Yazdır = "0";
        public static string İade_Alış_Arama_Tipi = "0";
        public static string İade_Alış_Miktar_Otomatik = "0";
        public static string İade_Alış_Oto_Yazdır = "0";
        public static string Teklif_Fiyatı = "0";
        public static string Teklif_Arama_Tipi = "0";
        public static string Sipariş_Arama_Tipi = "0";
        public static string Yazıcı_Portu = "0";
        public static string Baud_Rate = "0";
        /// <summary>
        /// Stores the value under ad for the user, sets the field of that name if there is one,
        /// and stores it on the server too when the server answers.
        /// </summary>
        public static void ayarla_manuel(string ad, string deger)
        {
            // The delete followed by the insert acts as a replace, which keeps one row per user
            // and setting name whether or not a row existed.
            veriCE.cmd("delete from tblAyarlar where kullaniciid = @p0 and ayarAdi = @p1", firma.kullaniciid, ad);
            veriCE.cmd("insert into tblAyarlar(kullaniciid, ayarAdi, deger) values(@p0, @p1, @p2)", firma.kullaniciid, ad, deger);
            alanaYaz(ad, deger);
            // Without a connection the value stays only in the local table and the field, and the
            // server row keeps its old value.
            if (islemler.internetVarmi())
            {
                veri.cmd("delete from tblAyarlar where kullaniciid = @p0 and ayarAdi = @p1", firma.kullaniciid, ad);
                veri.cmd("insert into tblAyarlar(kullaniciid, ayarAdi, deger) values(@p0, @p1, @p2)", firma.kullaniciid, ad, deger);
            }
        }

        private static void alanaYaz(string ad, string deger)
        {
            // GetField matches only a public field with the exact, case-sensitive name; for an
            // unknown name it returns null and the value is dropped without notice.
            FieldInfo alan = typeof(ayarlar).GetField(ad);
            if (alan != null)
                alan.SetValue(null, deger);
        }

        public static void ayarlariDegiskenlereAktar()
        {
            using (SqlCeDataReader oku = veriCE.getdatareader("select ayarAdi, deger from tblAyarlar where kullaniciid = @p0", firma.kullaniciid))
            {
                // Rows are applied in reader order, and a setting with no row keeps its current
                // field value instead of resetting to "0".
                while (oku.Read())
                    alanaYaz(oku["ayarAdi"].ToString(), oku["deger"].ToString());
            }
        }

        public static void ayarlariGuncelle()
        {
            // The copy has to run before the load, so the fields reflect whatever tblAyarlar holds
            // after it.
            guncelle.tabloKopyala("tblAyarlar", "kullaniciid,ayarAdi,deger", "kullaniciid = @p0", "kullaniciid = @p0", firma.kullaniciid);
            ayarlariDegiskenlereAktar();
        }
    }
}
