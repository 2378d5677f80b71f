/*
 * Keeps the logged-in user's permissions as a static name-to-value map. yetkileriGuncelle runs
 * guncelle.tabloKopyala for the user's tblYetkiler rows, then yetkileriDegiskenlereAktar rebuilds
 * the map from the local table.
 */
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace BeldaNo
{
    /// <summary>
    /// The logged-in user's permissions, by name.
    /// </summary>
    class yetkiler
    {
        public static Dictionary<string, string> liste = new Dictionary<string, string>();

        public static void yetkileriGuncelle()
        {
            guncelle.tabloKopyala("tblYetkiler", "kullaniciid,yetkiAdi,deger", "kullaniciid = @p0", "kullaniciid = @p0", firma.kullaniciid);
            yetkileriDegiskenlereAktar();
        }

        public static void yetkileriDegiskenlereAktar()
        {
            // Clearing first drops names left from an earlier user; a repeated name keeps the last
            // row's value.
            liste.Clear();
            using (SqlCeDataReader oku = veriCE.getdatareader("select yetkiAdi, deger from tblYetkiler where kullaniciid = @p0", firma.kullaniciid))
            {
                while (oku.Read())
                    liste[oku["yetkiAdi"].ToString()] = oku["deger"].ToString();
            }
        }
    }
}
