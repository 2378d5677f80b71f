// Stand-in for SQL Server Compact (System.Data.SqlServerCe), a native Windows engine that does not
// run here. The same calls run on a SQLite file through Mono.Data.Sqlite; the SQL Server Compact
// forms that the program's SQL uses are turned into SQLite's: "top (n)" into a LIMIT, len() into
// length(), and + beside a quoted string into ||, the string join. The file keeps a WAL journal, so
// that, as in SQL Server Compact, a reader left open does not hold off other connections' writes;
// a date given as text for a DATETIME column is stored as ISO 8601 text (see TarihleriCevir).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal SqliteConnection baglanti;
        public SqlCeConnection(string connectionString) { baglanti = new SqliteConnection(connectionString + ";Journal Mode=WAL"); }
        public void Open() { baglanti.Open(); }
        public void Close() { baglanti.Close(); }
        public void Dispose() { baglanti.Dispose(); }
    }

    public class SqlCeParameterCollection
    {
        private SqliteCommand komut;
        internal SqlCeParameterCollection(SqliteCommand komut) { this.komut = komut; }
        public void AddWithValue(string ad, object deger) { komut.Parameters.AddWithValue(ad, deger); }
    }

    public class SqlCeCommand : IDisposable
    {
        internal SqliteCommand komut;
        public SqlCeCommand(string sql, SqlCeConnection baglanti)
        {
            komut = new SqliteCommand(TarihleriCevir(SqliteSql(sql), baglanti.baglanti), baglanti.baglanti);
            Parameters = new SqlCeParameterCollection(komut);
        }
        public SqlCeParameterCollection Parameters { get; private set; }
        public int ExecuteNonQuery() { return komut.ExecuteNonQuery(); }
        public object ExecuteScalar() { return komut.ExecuteScalar(); }
        public SqlCeDataReader ExecuteReader(CommandBehavior davranis) { return new SqlCeDataReader(komut.ExecuteReader(davranis)); }
        public void Dispose() { komut.Dispose(); }

        /// <summary>
        /// Rewrites outside the quoted strings only; "a + ' ' + b" becomes "a || ' ' || b", while
        /// "bakiye + (5)" and "max(x) + 1" stay additions.
        /// </summary>
        internal static string SqliteSql(string sql)
        {
            string[] parcalar = Regex.Split(sql, "('(?:[^']|'')*')");
            string limit = "";
            for (int i = 0; i < parcalar.Length; i += 2)
            {
                string p = Regex.Replace(parcalar[i], @"\blen\s*\(", "length(", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"\btop\s*\(\s*(\d+)\s*\)|\btop\s+(\d+)", m => { limit = " limit " + m.Groups[1].Value + m.Groups[2].Value; return ""; }, RegexOptions.IgnoreCase);
                if (i > 0) p = Regex.Replace(p, @"^(\s*)\+", "$1||");
                if (i < parcalar.Length - 1) p = Regex.Replace(p, @"\+(\s*)$", "||$1");
                parcalar[i] = p;
            }
            return string.Concat(parcalar) + limit;
        }

        /// <summary>
        /// SQL Server Compact reads a quoted text given for a datetime column as a date in the
        /// culture's format. In "insert into t(kolonlar) values(...)" each such value of a DATETIME
        /// column becomes ISO 8601 text, which SQLite sorts and compares as dates and
        /// Mono.Data.Sqlite reads back as a DateTime.
        /// </summary>
        internal static string TarihleriCevir(string sql, SqliteConnection baglanti)
        {
            Match ekle = Regex.Match(sql, @"^\s*insert\s+into\s+\[?(\w+)\]?\s*\(([^)]*)\)\s*values\s*\((.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!ekle.Success)
                return sql;
            HashSet<string> tarihKolonlari = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (SqliteCommand bilgi = new SqliteCommand("pragma table_info(" + ekle.Groups[1].Value + ")", baglanti))
            using (SqliteDataReader oku = bilgi.ExecuteReader())
                while (oku.Read())
                    if (string.Equals(oku["type"].ToString(), "DATETIME", StringComparison.OrdinalIgnoreCase))
                        tarihKolonlari.Add(oku["name"].ToString());
            string[] kolonlar = ekle.Groups[2].Value.Replace("[", "").Replace("]", "").Split(',');
            string[] parcalar = Regex.Split(ekle.Groups[3].Value, "('(?:[^']|'')*')");
            int sira = 0;
            for (int i = 0; i < parcalar.Length; i++)
            {
                DateTime tarih;
                if (i % 2 == 0)
                    sira += parcalar[i].Split(',').Length - 1;
                else if (sira < kolonlar.Length && tarihKolonlari.Contains(kolonlar[sira].Trim()) && DateTime.TryParse(parcalar[i].Trim('\''), out tarih))
                    parcalar[i] = "'" + tarih.ToString("yyyy-MM-dd HH:mm:ss", Globalization.CultureInfo.InvariantCulture) + "'";
            }
            return sql.Substring(0, ekle.Groups[3].Index) + string.Concat(parcalar) + sql.Substring(ekle.Groups[3].Index + ekle.Groups[3].Length);
        }
    }

    public class SqlCeDataReader : IDisposable
    {
        internal SqliteDataReader okuyucu;
        internal SqlCeDataReader(SqliteDataReader okuyucu) { this.okuyucu = okuyucu; }
        public bool Read() { return okuyucu.Read(); }
        public object this[string ad] { get { return okuyucu[ad]; } }
        public void Close() { okuyucu.Close(); }
        public void Dispose() { okuyucu.Dispose(); }
    }

    public class SqlCeDataAdapter
    {
        private SqlCeCommand komut;
        public SqlCeDataAdapter(SqlCeCommand komut) { this.komut = komut; }
        public int Fill(DataTable tablo) { return new SqliteDataAdapter(komut.komut).Fill(tablo); }
    }
}
