using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;

namespace BeldaNo
{
    /// <summary>
    /// The handheld's local database. Each call opens its own connection, so a second thread can
    /// read while a form reads. Values of new SQL go in as @p0, @p1, ... in the order given.
    /// </summary>
    class veriCE
    {
        public static string StartupPath = Path.GetDirectoryName(typeof(veriCE).Assembly.Location);
        public static string connectionString = "";

        /// <summary>
        /// Points at BeldaNo.sdf beside the program; the handheld's database comes with its tables,
        /// so they are made here when missing.
        /// </summary>
        public static void connectionStringOlustur()
        {
            connectionString = "Data Source=" + Path.Combine(StartupPath, "BeldaNo.sdf") + ";Default Timeout=30";
            guncelle.tablolariOlustur();
        }

        private static SqlCeConnection baglantiAc()
        {
            SqlCeConnection baglanti = new SqlCeConnection(connectionString);
            baglanti.Open();
            return baglanti;
        }

        private static SqlCeCommand komutOlustur(SqlCeConnection baglanti, string sql, object[] degerler)
        {
            SqlCeCommand komut = new SqlCeCommand(sql, baglanti);
            for (int i = 0; i < degerler.Length; i++)
                komut.Parameters.AddWithValue("@p" + i, degerler[i] ?? DBNull.Value);
            return komut;
        }

        public static SqlCeDataReader getdatareader(string sql, params object[] degerler)
        {
            return komutOlustur(baglantiAc(), sql, degerler).ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The first cell as text; "" when there is no row or the cell is NULL.
        /// </summary>
        public static string getdatacell(string sql, params object[] degerler)
        {
            using (SqlCeConnection baglanti = baglantiAc())
            {
                object deger = komutOlustur(baglanti, sql, degerler).ExecuteScalar();
                return deger == null ? "" : deger.ToString();
            }
        }

        /// <summary>
        /// The first row; throws when there is none.
        /// </summary>
        public static DataRow getdatarow(string sql, params object[] degerler)
        {
            DataTable tablo = new DataTable();
            using (SqlCeConnection baglanti = baglantiAc())
                new SqlCeDataAdapter(komutOlustur(baglanti, sql, degerler)).Fill(tablo);
            return tablo.Rows[0];
        }

        public static void cmd(string sql, params object[] degerler)
        {
            using (SqlCeConnection baglanti = baglantiAc())
                komutOlustur(baglanti, sql, degerler).ExecuteNonQuery();
        }
    }
}
