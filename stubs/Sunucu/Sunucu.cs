// Stand-in for the firm's central SQL Server. It listens on 127.0.0.1 at the port given on its
// command line and speaks as much TDS as Mono's System.Data.SqlClient uses: PRELOGIN (no
// encryption), LOGIN7 (any login), SQL batches and sp_executesql calls with int, nvarchar and
// float parameters. Statements run on a SQLite file (the second argument, or sunucu.db beside it),
// made from seed.sql on the first start. "exec [name] args" runs the SQL text that tblProsedurler
// keeps for that name, with the arguments bound to its parameters in order. Every column goes back
// as nvarchar; errors go back as TDS errors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

class Sunucu
{
    static string baglantiMetni;
    static readonly byte[] harmanlama = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    static void Main(string[] args)
    {
        string klasor = AppDomain.CurrentDomain.BaseDirectory;
        string dosya = args.Length > 1 ? args[1] : Path.Combine(klasor, "sunucu.db");
        bool yeni = !File.Exists(dosya);
        baglantiMetni = "Data Source=" + dosya + ";Default Timeout=30";
        if (yeni)
            using (SqliteConnection baglanti = Ac())
                new SqliteCommand(File.ReadAllText(Path.Combine(klasor, "seed.sql")), baglanti).ExecuteNonQuery();
        TcpListener dinleyici = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        dinleyici.Start();
        Console.WriteLine("Sunucu hazır: " + args[0]);
        while (true)
        {
            TcpClient istemci = dinleyici.AcceptTcpClient();
            new Thread(() => Hizmet(istemci)) { IsBackground = true }.Start();
        }
    }

    static SqliteConnection Ac()
    {
        SqliteConnection baglanti = new SqliteConnection(baglantiMetni);
        baglanti.Open();
        return baglanti;
    }

    static void Hizmet(TcpClient istemci)
    {
        using (istemci)
        using (NetworkStream akis = istemci.GetStream())
        {
            try
            {
                byte tip;
                byte[] mesaj;
                while ((mesaj = MesajOku(akis, out tip)) != null)
                {
                    if (tip == 0x12) Gonder(akis, OnGirisCevabi());
                    else if (tip == 0x10) Gonder(akis, GirisCevabi());
                    else if (tip == 0x01) Gonder(akis, Calistir(Encoding.Unicode.GetString(mesaj, BitConverter.ToInt32(mesaj, 0), mesaj.Length - BitConverter.ToInt32(mesaj, 0)), new Dictionary<string, object>()));
                    else if (tip == 0x03) Gonder(akis, RpcCalistir(mesaj));
                    else if (tip != 0x06) return;
                }
            }
            catch (IOException) { }
        }
    }

    static byte[] Oku(Stream akis, int uzunluk)
    {
        byte[] tampon = new byte[uzunluk];
        for (int okunan = 0; okunan < uzunluk; )
        {
            int n = akis.Read(tampon, okunan, uzunluk - okunan);
            if (n <= 0) return null;
            okunan += n;
        }
        return tampon;
    }

    /// <summary>
    /// One message, joined from its packets; null when the client is gone or does not speak TDS.
    /// </summary>
    static byte[] MesajOku(Stream akis, out byte tip)
    {
        MemoryStream mesaj = new MemoryStream();
        tip = 0;
        while (true)
        {
            byte[] baslik = Oku(akis, 8);
            if (baslik == null || Array.IndexOf(new byte[] { 0x01, 0x03, 0x06, 0x10, 0x12 }, baslik[0]) < 0) return null;
            tip = baslik[0];
            byte[] veri = Oku(akis, ((baslik[2] << 8) | baslik[3]) - 8);
            if (veri == null) return null;
            mesaj.Write(veri, 0, veri.Length);
            if ((baslik[1] & 1) != 0) return mesaj.ToArray();
        }
    }

    static void Gonder(Stream akis, byte[] yuk)
    {
        byte paketNo = 1;
        for (int i = 0; i == 0 || i < yuk.Length; i += 4088)
        {
            int n = Math.Min(4088, yuk.Length - i);
            byte[] paket = new byte[n + 8];
            paket[0] = 0x04;
            paket[1] = (byte)(i + n >= yuk.Length ? 1 : 0);
            paket[2] = (byte)((n + 8) >> 8);
            paket[3] = (byte)(n + 8);
            paket[6] = paketNo++;
            Array.Copy(yuk, i, paket, 8, n);
            akis.Write(paket, 0, paket.Length);
        }
    }

    static byte[] OnGirisCevabi()
    {
        return new byte[] {
            0x00, 0, 26, 0, 6,  0x01, 0, 32, 0, 1,  0x02, 0, 33, 0, 1,  0x03, 0, 34, 0, 0,  0x04, 0, 34, 0, 1,  0xFF,
            11, 0, 0, 0, 0, 0,  0x02,  0x00,  0x00 };
    }

    static void BVarchar(BinaryWriter y, string metin)
    {
        y.Write((byte)metin.Length);
        y.Write(Encoding.Unicode.GetBytes(metin));
    }

    static void Jeton(BinaryWriter y, byte jeton, Action<BinaryWriter> icerik)
    {
        MemoryStream ic = new MemoryStream();
        icerik(new BinaryWriter(ic));
        y.Write(jeton);
        y.Write((ushort)ic.Length);
        y.Write(ic.ToArray());
    }

    static void Done(BinaryWriter y, ushort durum, ushort komut, long sayi)
    {
        y.Write((byte)0xFD);
        y.Write(durum);
        y.Write(komut);
        y.Write(sayi);
    }

    static byte[] GirisCevabi()
    {
        MemoryStream m = new MemoryStream();
        BinaryWriter y = new BinaryWriter(m);
        Jeton(y, 0xE3, j => { j.Write((byte)1); BVarchar(j, "master"); BVarchar(j, "master"); });
        Jeton(y, 0xAD, j => { j.Write((byte)1); j.Write(new byte[] { 0x74, 0, 0, 4 }); BVarchar(j, "Sunucu"); j.Write(new byte[] { 11, 0, 0, 0 }); });
        Jeton(y, 0xE3, j => { j.Write((byte)4); BVarchar(j, "4096"); BVarchar(j, "4096"); });
        Jeton(y, 0xE3, j => { j.Write((byte)7); j.Write((byte)5); j.Write(harmanlama); j.Write((byte)0); });
        Done(y, 0, 0, 0);
        return m.ToArray();
    }

    /// <summary>
    /// sp_executesql: the statement, its declarations, then the named values.
    /// </summary>
    static byte[] RpcCalistir(byte[] mesaj)
    {
        BinaryReader o = new BinaryReader(new MemoryStream(mesaj));
        o.ReadBytes(o.ReadInt32() - 4);
        o.ReadBytes(6);
        List<string> adlar = new List<string>();
        List<object> degerler = new List<object>();
        while (o.BaseStream.Position < o.BaseStream.Length)
        {
            adlar.Add(Encoding.Unicode.GetString(o.ReadBytes(o.ReadByte() * 2)));
            o.ReadByte();
            byte tip = o.ReadByte();
            if (tip == 0xE7 || tip == 0xA7 || tip == 0xEF || tip == 0xAF)
            {
                o.ReadBytes(7);
                ushort uzunluk = o.ReadUInt16();
                byte[] metin = uzunluk == 0xFFFF ? null : o.ReadBytes(uzunluk);
                degerler.Add(metin == null ? (object)DBNull.Value : (tip == 0xE7 || tip == 0xEF ? Encoding.Unicode : Encoding.UTF8).GetString(metin));
            }
            else
            {
                o.ReadByte();
                byte uzunluk = o.ReadByte();
                byte[] b = o.ReadBytes(uzunluk);
                if (uzunluk == 0) degerler.Add(DBNull.Value);
                else if (tip == 0x6D) degerler.Add(uzunluk == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0));
                else if (uzunluk == 8) degerler.Add(BitConverter.ToInt64(b, 0));
                else if (uzunluk == 4) degerler.Add(BitConverter.ToInt32(b, 0));
                else if (uzunluk == 2) degerler.Add(BitConverter.ToInt16(b, 0));
                else degerler.Add(b[0]);
            }
        }
        Dictionary<string, object> parametreler = new Dictionary<string, object>();
        for (int i = 2; i < adlar.Count; i++)
            parametreler[adlar[i]] = degerler[i];
        return Calistir((string)degerler[0], parametreler);
    }

    /// <summary>
    /// "exec [name] 'a', 2" becomes the procedure's text with its parameters bound to the
    /// arguments in order.
    /// </summary>
    static string ProsedurMu(string sql, Dictionary<string, object> parametreler)
    {
        Match m = Regex.Match(sql, @"^\s*exec(?:ute)?\s+\[?(\w+)\]?\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!m.Success) return sql;
        string[] tanim = null;
        using (SqliteConnection baglanti = Ac())
        {
            SqliteCommand komut = new SqliteCommand("select parametreler, metin from tblProsedurler where ad = @ad", baglanti);
            komut.Parameters.AddWithValue("@ad", m.Groups[1].Value);
            using (SqliteDataReader oku = komut.ExecuteReader())
                if (oku.Read()) tanim = new[] { oku.GetString(0), oku.GetString(1) };
        }
        if (tanim == null) throw new Exception("Could not find stored procedure '" + m.Groups[1].Value + "'.");
        string[] adlar = tanim[0].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        MatchCollection argumanlar = Regex.Matches(m.Groups[2].Value, @"N?'((?:[^']|'')*)'|([^,\s]+)");
        // A bare numeric argument always becomes a double in this stub, while SQL Server types a
        // literal such as 2 as int; a quoted argument stays text.
        for (int i = 0; i < adlar.Length && i < argumanlar.Count; i++)
        {
            Match a = argumanlar[i];
            string ad = adlar[i].Trim();
            if (a.Groups[1].Success) parametreler[ad] = a.Groups[1].Value.Replace("''", "'");
            else if (a.Groups[2].Value.StartsWith("@")) parametreler[ad] = parametreler[a.Groups[2].Value];
            else parametreler[ad] = double.Parse(a.Groups[2].Value, CultureInfo.InvariantCulture);
        }
        return tanim[1];
    }

    static byte[] Calistir(string sql, Dictionary<string, object> parametreler)
    {
        MemoryStream m = new MemoryStream();
        BinaryWriter y = new BinaryWriter(m);
        try
        {
            sql = ProsedurMu(sql, parametreler);
            using (SqliteConnection baglanti = Ac())
            {
                SqliteCommand komut = new SqliteCommand(sql, baglanti);
                foreach (KeyValuePair<string, object> p in parametreler)
                    if (sql.Contains(p.Key)) komut.Parameters.AddWithValue(p.Key, p.Value);
                using (SqliteDataReader oku = komut.ExecuteReader())
                {
                    if (oku.FieldCount == 0)
                    {
                        Done(y, 0x10, 0xC3, oku.RecordsAffected);
                        return m.ToArray();
                    }
                    y.Write((byte)0x81);
                    y.Write((ushort)oku.FieldCount);
                    for (int i = 0; i < oku.FieldCount; i++)
                    {
                        y.Write(0);
                        y.Write((ushort)1);
                        y.Write((byte)0xE7);
                        y.Write((ushort)8000);
                        y.Write(harmanlama);
                        BVarchar(y, oku.GetName(i));
                    }
                    long satir = 0;
                    while (oku.Read())
                    {
                        satir++;
                        y.Write((byte)0xD1);
                        for (int i = 0; i < oku.FieldCount; i++)
                        {
                            object deger = oku.GetValue(i);
                            if (deger is DBNull) { y.Write((ushort)0xFFFF); continue; }
                            // Each value, a date or a number too, goes back as its
                            // invariant-culture text, where SQL Server sends typed values.
                            byte[] metin = Encoding.Unicode.GetBytes(Convert.ToString(deger, CultureInfo.InvariantCulture));
                            y.Write((ushort)metin.Length);
                            y.Write(metin);
                        }
                    }
                    Done(y, 0x10, 0xC1, satir);
                }
            }
        }
        catch (Exception hata)
        {
            m.SetLength(0);
            Jeton(y, 0xAA, j =>
            {
                // Every error goes back as number 50000, state 1, class 16, whatever its cause,
                // while SQL Server sends each error's own number and class; a missing procedure
                // there is error 2812.
                j.Write(50000);
                j.Write((byte)1);
                j.Write((byte)16);
                j.Write((ushort)hata.Message.Length);
                j.Write(Encoding.Unicode.GetBytes(hata.Message));
                BVarchar(j, "Sunucu");
                BVarchar(j, "");
                j.Write(1);
            });
            Done(y, 0x02, 0, 0);
        }
        return m.ToArray();
    }
}
