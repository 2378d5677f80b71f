// Stand-in for the updater program "Oto Güncelleme Mobil.exe" that frmGiris starts from the
// program's folder. It installs nothing: it records the server's pending 'Mobil' updates as
// installed in the local tblGuncellemekontrol and starts the program again.
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;

class OtoGuncelleme
{
    static void Main()
    {
        // frmGiris names it with a Windows path separator; the folder is the one before it.
        string klasor = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location.Replace('\\', '/'));
        string program = Path.Combine(klasor, "BeldaNo.exe");
        string sunucu = ConfigurationManager.OpenExeConfiguration(program).AppSettings.Settings["sunucuBaglantisi"].Value;
        using (SqliteConnection yerel = new SqliteConnection("Data Source=" + Path.Combine(klasor, "BeldaNo.sdf") + ";Default Timeout=30;Journal Mode=WAL"))
        using (SqlConnection baglanti = new SqlConnection(sunucu))
        {
            yerel.Open();
            baglanti.Open();
            using (SqlDataReader rd = new SqlCommand("select guncellemeNo from tblGuncelleme where ortam = 'Mobil'", baglanti).ExecuteReader())
            {
                while (rd.Read())
                {
                    SqliteCommand kaydet = new SqliteCommand("insert into tblGuncellemekontrol(guncellemeNo) select @no where not exists (select 1 from tblGuncellemekontrol where guncellemeNo = @no)", yerel);
                    kaydet.Parameters.AddWithValue("@no", rd["guncellemeNo"].ToString());
                    kaydet.ExecuteNonQuery();
                }
            }
        }
        Process.Start(new ProcessStartInfo(program) { UseShellExecute = false });
    }
}
