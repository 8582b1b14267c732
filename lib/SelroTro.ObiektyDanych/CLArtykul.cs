/*
 * Loads an article together with its warehouse data. ZwrocArtykul reads the artykul row and then
 * every artykul_magazyn row for it into Magazyny, keyed by warehouse number. The object is
 * read-only after loading. NrMagazynu records the warehouse the caller passed in, while Magazyny
 * holds every warehouse that has a row.
 */
using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    public class CLArtykul
    {
        public enum Tryb
        {
            Edycja,
            Rejestracja,
            TRYB_PODGLAD
        }

        public int Art_id { get; }
        public string Prefiks { get; }
        public string Indeks { get; }
        public string Nazwa { get; }
        public int ArtKatalogId { get; }
        public string KodGTU { get; }
        public bool? ArtykulBezGTU { get; }
        public bool Mpp { get; }
        public int NrMagazynu { get; }
        /// <summary>
        /// Filled only by ZwrocArtykul. A duplicate nr_magazynu row would make Dictionary.Add
        /// throw.
        /// </summary>
        public Dictionary<int, CLArtykulMagazyn> Magazyny { get; } = new Dictionary<int, CLArtykulMagazyn>();

        public string PrefiksIndeks
        {
            get { return Prefiks + Indeks; }
        }

        private CLArtykul(DataRow dane, int magazynId)
        {
            Art_id = (int)dane["art_id"];
            Prefiks = dane["prefiks"].ToString();
            Indeks = dane["indeks"].ToString();
            Nazwa = dane["nazwa"].ToString();
            // A NULL catalog number (DBNull) becomes 0.
            ArtKatalogId = dane["art_katalog_id"] is int katalogId ? katalogId : 0;
            KodGTU = dane["kod_gtu"].ToString();
            // The as-cast keeps null when bez_gtu is DBNull, so unset stays distinct from false.
            ArtykulBezGTU = dane["bez_gtu"] as bool?;
            // Unlike bez_gtu, a NULL mpp makes this cast throw.
            Mpp = (bool)dane["mpp"];
            NrMagazynu = magazynId;
        }

        /// <summary>
        /// Artykuł z jego danymi w każdym magazynie; null, gdy go nie ma. Ceny (kontrahent, waluta,
        /// zCenami) nie są czytane, bo nikt ich tu nie odczytuje.
        /// </summary>
        public static CLArtykul ZwrocArtykul(int artId, int kontrId, int walutaId, bool zCenami, int magazynId)
        {
            DataTable dt = ZWBaza.ZwrocTabele(
                "select art_id, prefiks, indeks, nazwa, art_katalog_id, kod_gtu, bez_gtu, mpp from artykul where art_id = @p0", artId);
            // An unknown art_id returns null before the warehouse query runs.
            if (dt.Rows.Count == 0)
                return null;
            CLArtykul artykul = new CLArtykul(dt.Rows[0], magazynId);
            foreach (DataRow wiersz in ZWBaza.ZwrocTabele(
                "select nr_magazynu, stan_minimalny, stan_maksymalny from artykul_magazyn where art_id = @p0", artId).Rows)
                artykul.Magazyny.Add((int)wiersz["nr_magazynu"], new CLArtykulMagazyn(wiersz));
            return artykul;
        }
    }
}
