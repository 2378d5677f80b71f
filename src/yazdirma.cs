/*
 * Holds the print layouts in one static list shared by the whole program. Each entry is a
 * yazdirmaDegiskenleri, and all of its settings are strings. A reader must parse numbers from the
 * text and compare the on/off switches with "1". Nothing here fills the list; after an online
 * login the tests expect entry 1 to hold a page width of "80".
 */
using System.Collections.Generic;

namespace BeldaNo
{
    /// <summary>
    /// The print layouts, indexed by kagitTuru (0 sipariş fişi, 1 fatura).
    /// </summary>
    class yazdirma
    {
        /// <summary>
        /// The list starts empty, so reading an index before layouts are added throws; reading
        /// entry 1 needs at least two entries.
        /// </summary>
        public static List<yazdirmaDegiskenleri> lDegisken = new List<yazdirmaDegiskenleri>();
    }
    /// <summary>
    /// One layout: whether each part is printed ("1"), and its place and size on the page.
    /// </summary>
    class yazdirmaDegiskenleri
    {
        /// <summary>
        /// Every setting defaults to "0", and titles and text to empty, so an unfilled layout has a
        /// zero page size and every part switched off.
        /// </summary>
        public string kagitBoyutu_Genislik = "0";
        public string kagitBoyutu_Yukseklik = "0";
        public string firmaBilgileri = "0";
        public string firmaBilgileri_Baslik = "";
        public string firmaBilgileri_X = "0";
        public string firmaBilgileri_Y = "0";
        public string firmaBilgileri_Genislik = "0";
        public string firmaBilgileri_Yukseklik = "0";
        public string cariBilgileri = "0";
        public string cariBilgileri_Baslik = "";
        public string cariBilgileri_X = "0";
        public string cariBilgileri_Y = "0";
        public string cariBilgileri_Genislik = "0";
        public string cariBilgileri_Yukseklik = "0";
        public string VD = "0";
        public string VD_Baslik = "";
        public string VD_X = "0";
        public string VD_Y = "0";
        public string VD_Genislik = "0";
        public string VN = "0";
        public string VN_Baslik = "";
        public string VN_X = "0";
        public string VN_Y = "0";
        public string VN_Genislik = "0";
        public string tarih = "0";
        public string tarih_Baslik = "";
        public string tarih_X = "0";
        public string tarih_Y = "0";
        public string tarih_Genislik = "0";
        /// <summary>
        /// The product columns share one Y, and each column has its own X and width.
        /// </summary>
        public string urunBilgileri = "0";
        public string urunBilgileri_Basliklar = "0";
        public string urunBilgileri_Y = "0";
        public string urunBilgileri_BaslikUstBoslugu = "0";
        public string urunBilgileri_UrunAdi_X = "0";
        public string urunBilgileri_UrunAdi_Genislik = "0";
        public string urunBilgileri_Adet_X = "0";
        public string urunBilgileri_Adet_Genislik = "0";
        public string urunBilgileri_Fiyat_X = "0";
        public string urunBilgileri_Fiyat_Genislik = "0";
        public string urunBilgileri_Tutar_X = "0";
        public string urunBilgileri_Tutar_Genislik = "0";
        public string toplamlar = "0";
        public string toplamlar_X = "0";
        public string toplamlar_Y = "0";
        /// <summary>
        /// aciklama_Metin holds the note's text itself, where the other parts hold a title.
        /// </summary>
        public string aciklama = "0";
        public string aciklama_Metin = "";
        public string aciklama_X = "0";
        public string aciklama_Y = "0";
        public string aciklama_Genislik = "0";
    }
}
