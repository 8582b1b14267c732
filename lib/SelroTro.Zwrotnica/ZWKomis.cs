using System.Data;
using System.Net;

namespace SelroTro.Zwrotnica
{
    public class ZWKomis
    {
        /// <summary>
        /// Towar komisowy: pozycje WZ wydane ze stanu komisowego i niesprzedane reszty przyjęć
        /// komisowych. filtr: 0 wszystkie (resztę artykułu niesie jego pierwsza WZ, osobny wiersz
        /// stanu ma tylko artykuł bez WZ), 1 tylko wydane (stan 0), 2 tylko niesprzedane (stan > 0).
        /// </summary>
        public DataTable ZaladujRaportKomisowy(int filtr)
        {
            return ZWBaza.ZwrocTabele(
                "select r.*, a.prefiks, a.indeks, a.nazwa, am.lokalizacja from (" +
                " select p.art_id, d.numer numer_wz, p.ilosc ilosc_na_wz," +
                "  case when @p0 = 0 and row_number() over (partition by p.art_id order by d.numer, d.data_wystawienia, p.poz_id) = 1" +
                "  then (select coalesce(sum(s.ilosc_na_stanie), 0) from pozycja s join dokument_mag sd on sd.dokmag_id = s.dokmag_id" +
                "   where sd.rodzaj = '(' and s.ilosc_na_stanie > 0 and s.art_id = p.art_id) else 0 end ilosc_na_stanie," +
                "  p.cena, u.nazwisko_imie, d.data_wystawienia data_przyjecia_na_stan, d.nr_magazynu" +
                " from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id left join uzytkownik u on u.uzyt_id = d.uzyt_id" +
                " where d.rodzaj = 'W' and p.komis = 'T' and @p0 <> 2" +
                " union all" +
                " select p.art_id, null, null, p.ilosc_na_stanie, p.cena, null, null, d.nr_magazynu" +
                " from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id" +
                " where d.rodzaj = '(' and p.ilosc_na_stanie > 0 and @p0 <> 1" +
                " and (@p0 = 2 or not exists (select 1 from pozycja w join dokument_mag wd on wd.dokmag_id = w.dokmag_id" +
                "  where wd.rodzaj = 'W' and w.komis = 'T' and w.art_id = p.art_id))) r" +
                " join artykul a on a.art_id = r.art_id" +
                " left join artykul_magazyn am on am.art_id = r.art_id and am.nr_magazynu = r.nr_magazynu" +
                " order by r.art_id, r.numer_wz, r.data_przyjecia_na_stan", filtr);
        }

        /// <summary>
        /// Pyta usługę sieciową dostawcy o wartość komisu klienta; odpowiedź "całkowita|niesprzedana"
        /// albo pusty tekst, gdy usługa odmówiła lub nie odpowiedziała.
        /// </summary>
        public string ZwrocWartoscKomisu(string fiks, string cyvedor, string pin, string adresWS)
        {
            using (WebClient klient = new WebClient())
            {
                klient.QueryString.Add("fiks", fiks);
                klient.QueryString.Add("cyvedor", cyvedor);
                klient.QueryString.Add("pin", pin);
                try
                {
                    return klient.DownloadString(adresWS);
                }
                catch (WebException)
                {
                    return "";
                }
            }
        }
    }
}
