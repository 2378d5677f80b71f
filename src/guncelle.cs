/*
 * Keeps the handheld's local database in line with the central server. tablolariOlustur creates
 * the local schema, and each ...Guncelle method pulls one kind of data for the current firm,
 * branch or user. Four of them go through tabloKopyala, which deletes the chosen local rows and
 * then inserts the server's rows, reading through veri and writing through veriCE. Rows made on
 * the handheld carry stokid or cariid 0, and the product and customer copies keep those rows out
 * of their deletes. firmaVerileriniGuncelle must run before subeVerileriniGuncelle, and
 * yazdirmaKoordinatlariniGuncelle before yazdirmaKoordinatlariniDegiskenlereAktar, because the
 * second step of each pair reads what the first wrote.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace BeldaNo
{
    /// <summary>
    /// Builds the local tables and copies the firm's data from the central server into them.
    /// </summary>
    class guncelle
    {
        /// <summary>
        /// Each entry is a table name and its column list, appended as written to "create table if
        /// not exists". Several tables pair a server id with an underscore-prefixed local id, such
        /// as stokid and _stokid.
        /// </summary>
        private static string[] tablolar = {
            "tblFirmaBilgileri(kullaniciAdi TEXT, sifre TEXT, firmaid INTEGER, subeid INTEGER, kullaniciid INTEGER, mobilGirisizni TEXT, kalanGun INTEGER, demomu TEXT, firmaAdiSoyadi TEXT, subeAdi TEXT, subeAdresi TEXT, tel TEXT, gsm TEXT, fax TEXT)",
            "tblCariBilgileri(cariid INTEGER, _cariid INTEGER, firmaid INTEGER, adi TEXT, soyadi TEXT, adres TEXT, tel TEXT, gsm TEXT, fax TEXT, vergiDaire TEXT, vergiNo TEXT, bakiye REAL, bakiyeDurumu TEXT)",
            "tblStokkart(stokid INTEGER, _stokid INTEGER, firmaid INTEGER, stokkodu TEXT, rfidEtiketi TEXT, urunAdi TEXT, alisFiyat REAL, satisFiyat REAL, kdv INTEGER, kdvTipi TEXT, canliStok REAL, aktifmi TEXT)",
            "tblStokFiyatlari(fiyatid INTEGER, fiyatAdi TEXT, stokid INTEGER, _stokid INTEGER, indirimliFiyat REAL, doviz TEXT, firmaid INTEGER)",
            "tblStokkartBirimleri(stokid INTEGER, _stokid INTEGER, birimAdi TEXT, katsayi REAL, barkod TEXT)",
            "tblTicaretAyrinti(ticaretAyrintiid INTEGER, _ticaretAyrintiid INTEGER, cariid INTEGER, _cariid INTEGER, adiSoyadi TEXT, odemeTuru TEXT, islemTarihi DATETIME, islemSaati TEXT, islemTuru TEXT, belgeNo TEXT, faturaNo TEXT, irsaliyeNo TEXT, vergiDaire TEXT, vergiNo TEXT, adres TEXT, faturaAciklamasi TEXT, islemAciklamasi TEXT, araTop REAL, kdvTop REAL, yuzdeisk REAL, iskonto REAL, genelTop REAL, hesabaislendimi TEXT, firmaid INTEGER, subeid INTEGER, kullaniciid INTEGER)",
            "tblTicaret(ticaretid INTEGER, _ticaretid INTEGER, ticaretAyrintiid INTEGER, _ticaretAyrintiid INTEGER, stokid INTEGER, _stokid INTEGER, barkod TEXT, urunAdi TEXT, miktar REAL, birim TEXT, katsayi REAL, birimFiyat REAL, kdv INTEGER, kdvTipi TEXT, araTop REAL, kdvTop REAL, toplam REAL, isk1 REAL, firmaid INTEGER, subeid INTEGER, kullaniciid INTEGER)",
            "tblAcikHesap(_acikHesapid INTEGER, ticaretAyrintiid INTEGER, _ticaretAyrintiid INTEGER, cariid INTEGER, _cariid INTEGER, kayitTarihi DATETIME, odemeTarihi DATETIME, borc REAL, alacak REAL, islemTuru TEXT, islemTuru2 TEXT, aciklama TEXT, belgeNo TEXT, bankaislemid INTEGER, yeri TEXT, firmaid INTEGER, subeid INTEGER, kullaniciid INTEGER)",
            "tblBankaislemleri(bankaislemid INTEGER, _bankaislemid INTEGER, bankaHesapid INTEGER, krediKartid INTEGER, posid INTEGER, taksitSayisi INTEGER, aylikTaksitTutari REAL, cekSenetid INTEGER, _cekSenetid INTEGER, cariBankaHesapid INTEGER, cariid INTEGER, _cariid INTEGER, tutar REAL, doviz TEXT, dovizKuru REAL, ayrinti TEXT, islemTuru TEXT, islemTarihi DATETIME, firmaid INTEGER, subeid INTEGER, kullaniciid INTEGER, servereYuklendimi INTEGER)",
            "tblBankaPosTaksit(posTaksitid INTEGER, posid INTEGER, posAdi TEXT, adi TEXT, bankaHesapid INTEGER, taksitSayisi INTEGER, aylikOran REAL, firmaid INTEGER)",
            "tblGuncellemekontrol(guncellemeNo TEXT)",
            "tblAyarlar(kullaniciid INTEGER, ayarAdi TEXT, deger TEXT)",
            "tblYetkiler(kullaniciid INTEGER, yetkiAdi TEXT, deger TEXT)",
            "tblYazdirmaKoordinatlari(firmaid INTEGER, kagitTuru INTEGER, degiskenAdi TEXT, deger TEXT)" };

        /// <summary>
        /// Creates each local table that is missing; tables and rows that exist stay as they are.
        /// </summary>
        public static void tablolariOlustur()
        {
            // A table that already exists is skipped whole, so a column added to its entry here
            // does not reach an existing database.
            foreach (string tablo in tablolar)
                veriCE.cmd("create table if not exists " + tablo);
        }

        /// <summary>
        /// Replaces the local rows that yerelKosul picks with the rows of the same table on the
        /// server that sunucuKosul picks; both conditions read deger as @p0.
        /// </summary>
        public static void tabloKopyala(string tablo, string kolonlar, string yerelKosul, string sunucuKosul, object deger)
        {
            // Deleting before inserting means a row removed on the server since the last copy
            // disappears locally too.
            veriCE.cmd("delete from " + tablo + " where " + yerelKosul, deger);
            // Only the count of names matters here: "stokid,_stokid,birimAdi" gives three names
            // and so the placeholders @p0, @p1 and @p2.
            string[] kolonListesi = kolonlar.Split(',');
            string[] parametreler = new string[kolonListesi.Length];
            for (int i = 0; i < parametreler.Length; i++)
                parametreler[i] = "@p" + i;
            string ekle = "insert into " + tablo + "(" + kolonlar + ") values(" + string.Join(", ", parametreler) + ")";
            // deger is @p0 in both conditions. The server reader stays open while each row is
            // written through veriCE, which opens its own connection for each call.
            using (SqlDataReader rd = veri.getdatareader("select " + kolonlar + " from " + tablo + " where " + sunucuKosul, deger))
            {
                while (rd.Read())
                {
                    object[] degerler = new object[kolonListesi.Length];
                    // The select lists the same columns in the same order as the insert, so
                    // GetValues fills degerler in the order of its placeholders.
                    rd.GetValues(degerler);
                    veriCE.cmd(ekle, degerler);
                }
            }
        }

        /// <summary>
        /// Rebuilds the current user's local login row, with the firm name and mobilGirisizni taken
        /// from the server and the other values from firma.
        /// </summary>
        public static void firmaVerileriniGuncelle()
        {
            // With no matching row the loop does not run and firmaBilgileri keeps its earlier
            // values; with several rows, the last one wins.
            using (SqlDataReader rd = veri.getdatareader("select f.firmaAdiSoyadi, k.mobilGirisizni from tblFirmalar f, tblKullanicilar k where f.firmaid = k.firmaid and k.kullaniciid = @p0", firma.kullaniciid))
            {
                while (rd.Read())
                {
                    firmaBilgileri.firmaAdiSoyadi = rd["firmaAdiSoyadi"].ToString();
                    firmaBilgileri.engellimi = rd["mobilGirisizni"].ToString();
                }
            }
            // Matching on either the id or the name removes any older row for this login before
            // the insert.
            veriCE.cmd("delete from tblFirmaBilgileri where kullaniciid = @p0 or kullaniciAdi = @p1", firma.kullaniciid, firma.kullaniciAdi);
            // sifre gets what islemler.sifreOzeti returns for the name and password. The branch
            // columns stay empty until subeVerileriniGuncelle fills them.
            veriCE.cmd("insert into tblFirmaBilgileri(kullaniciAdi, sifre, firmaid, subeid, kullaniciid, mobilGirisizni, kalanGun, demomu, firmaAdiSoyadi) values(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                firma.kullaniciAdi, islemler.sifreOzeti(firma.kullaniciAdi, firma.sifre), firma.firmaid, firma.subeid, firma.kullaniciid, firmaBilgileri.engellimi, firma.demoKalanGun, firma.demomu, firmaBilgileri.firmaAdiSoyadi);
        }

        public static void subeVerileriniGuncelle()
        {
            // The last matching row wins, and with none subeBilgileri keeps its earlier values.
            // The update below only finds the row that firmaVerileriniGuncelle inserted.
            using (SqlDataReader rd = veri.getdatareader("select subeAdi, subeAdresi, tel, gsm, fax from tblSubeler where subeid = @p0", firma.subeid))
            {
                while (rd.Read())
                {
                    subeBilgileri.subeAdi = rd["subeAdi"].ToString();
                    subeBilgileri.adres = rd["subeAdresi"].ToString();
                    subeBilgileri.tel = rd["tel"].ToString();
                    subeBilgileri.gsm = rd["gsm"].ToString();
                    subeBilgileri.fax = rd["fax"].ToString();
                }
            }
            veriCE.cmd("update tblFirmaBilgileri set subeAdi = @p0, subeAdresi = @p1, tel = @p2, gsm = @p3, fax = @p4 where kullaniciid = @p5",
                subeBilgileri.subeAdi, subeBilgileri.adres, subeBilgileri.tel, subeBilgileri.gsm, subeBilgileri.fax, firma.kullaniciid);
        }

        /// <summary>
        /// Units are copied first because their local delete looks up stokid in the local
        /// tblStokkart. While that table still holds the old products, the units of products
        /// dropped on the server are removed as well.
        /// </summary>
        public static void stokkartVerileriniGuncelle()
        {
            tabloKopyala("tblStokkartBirimleri", "stokid,_stokid,birimAdi,katsayi,barkod", "stokid != 0 and stokid in (select stokid from tblStokkart where firmaid = @p0)", "stokid in (select stokid from tblStokkart where firmaid = @p0)", firma.firmaid);
            // stokid != 0 in the local conditions keeps the products, units and prices added on
            // the handheld, while the server side takes all of the firm's rows.
            tabloKopyala("tblStokFiyatlari", "fiyatid,fiyatAdi,stokid,_stokid,indirimliFiyat,doviz,firmaid", "firmaid = @p0 and stokid != 0", "firmaid = @p0", firma.firmaid);
            tabloKopyala("tblStokkart", "stokid,_stokid,firmaid,stokkodu,rfidEtiketi,urunAdi,alisFiyat,satisFiyat,kdv,kdvTipi,canliStok,aktifmi", "firmaid = @p0 and stokid != 0", "firmaid = @p0", firma.firmaid);
        }

        public static void cariBilgileriVerileriniGuncelle()
        {
            // cariid != 0 spares customers added by frmHizlicariekle, whose cariid is 0.
            tabloKopyala("tblCariBilgileri", "cariid,_cariid,firmaid,adi,soyadi,adres,tel,gsm,fax,vergiDaire,vergiNo,bakiye,bakiyeDurumu", "firmaid = @p0 and cariid != 0", "firmaid = @p0", firma.firmaid);
        }

        public static void BankaPosBilgileriniGuncelle()
        {
            // The local conditions have no id filter, so all of the firm's local rows are
            // replaced.
            tabloKopyala("tblBankaPosTaksit", "posTaksitid,posid,posAdi,adi,bankaHesapid,taksitSayisi,aylikOran,firmaid", "firmaid = @p0", "firmaid = @p0", firma.firmaid);
        }

        public static void yazdirmaKoordinatlariniGuncelle()
        {
            // Only fills the local table; yazdirmaKoordinatlariniDegiskenlereAktar reads it
            // afterwards.
            tabloKopyala("tblYazdirmaKoordinatlari", "firmaid,kagitTuru,degiskenAdi,deger", "firmaid = @p0", "firmaid = @p0", firma.firmaid);
        }

        /// <summary>
        /// Fills yazdirma.lDegisken, indexed by kagitTuru (0 sipariş fişi, 1 fatura), from the
        /// firm's stored layout rows; each row sets the field of its name.
        /// </summary>
        public static void yazdirmaKoordinatlariniDegiskenlereAktar()
        {
            // The list is built apart and assigned at the end, so the old list stays in use until
            // the read finishes.
            List<yazdirmaDegiskenleri> liste = new List<yazdirmaDegiskenleri>();
            using (SqlCeDataReader oku = veriCE.getdatareader("select kagitTuru, degiskenAdi, deger from tblYazdirmaKoordinatlari where firmaid = @p0", firma.firmaid))
            {
                while (oku.Read())
                {
                    int kagitTuru = Convert.ToInt32(oku["kagitTuru"]);
                    // Pads the list with empty entries up to kagitTuru. A first row with kagitTuru
                    // 1 adds two entries, and entry 0 keeps default fields until its own rows
                    // arrive.
                    while (liste.Count <= kagitTuru)
                        liste.Add(new yazdirmaDegiskenleri());
                    // GetField looks up a public field by its exact name; an unknown degiskenAdi
                    // gives null and the row is skipped. The value is set as a string, so each
                    // matched field must be a string field.
                    System.Reflection.FieldInfo alan = typeof(yazdirmaDegiskenleri).GetField(oku["degiskenAdi"].ToString());
                    if (alan != null)
                        alan.SetValue(liste[kagitTuru], oku["deger"].ToString());
                }
            }
            yazdirma.lDegisken = liste;
        }
    }
}
