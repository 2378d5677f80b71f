using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace BeldaNo
{
    /// <summary>
    /// The firm's central SQL Server. Each call opens its own connection, so the copy can run while
    /// a reader of the login is still open. Values of new SQL go in as @p0, @p1, ... in order.
    /// </summary>
    class veri
    {
        /// <summary>
        /// A setting of the program's configuration file (BeldaNo.exe.config beside the program).
        /// </summary>
        public static string ayar(string ad)
        {
            return ConfigurationManager.OpenExeConfiguration(typeof(veri).Assembly.Location).AppSettings.Settings[ad].Value;
        }

        private static SqlCommand komutOlustur(SqlConnection baglanti, string sql, object[] degerler)
        {
            SqlCommand komut = new SqlCommand(sql, baglanti);
            for (int i = 0; i < degerler.Length; i++)
                komut.Parameters.AddWithValue("@p" + i, degerler[i] ?? DBNull.Value);
            return komut;
        }

        public static SqlDataReader getdatareader(string sql, params object[] degerler)
        {
            SqlConnection baglanti = new SqlConnection(ayar("sunucuBaglantisi"));
            baglanti.Open();
            return komutOlustur(baglanti, sql, degerler).ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static void cmd(string sql, params object[] degerler)
        {
            using (SqlConnection baglanti = new SqlConnection(ayar("sunucuBaglantisi")))
            {
                baglanti.Open();
                komutOlustur(baglanti, sql, degerler).ExecuteNonQuery();
            }
        }
    }
}
