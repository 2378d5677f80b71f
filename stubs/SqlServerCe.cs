// Stand-in for SQL Server Compact (System.Data.SqlServerCe), a native Windows engine that does not
// run here. The same calls run on a SQLite file through Mono.Data.Sqlite; the SQL Server Compact
// forms that the program's SQL uses are turned into SQLite's: "top (n)" into a LIMIT, len() into
// length(), and + beside a quoted string into ||, the string join.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal SqliteConnection baglanti;
        public SqlCeConnection(string connectionString) { baglanti = new SqliteConnection(connectionString); }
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
            komut = new SqliteCommand(SqliteSql(sql), baglanti.baglanti);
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
