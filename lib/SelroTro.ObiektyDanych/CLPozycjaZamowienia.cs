/*
 * Holds one supplier-order line until Zapisz inserts it into pozycja_zamowienia for the given
 * warehouse. Database failures come back as false instead of an exception, so callers must check
 * the result.
 */
using System.Data.Common;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Pozycja zamówienia do dostawcy; kontrId -1: pozycja nie jest dla odbiorcy.
    /// </summary>
    public class CLPozycjaZamowienia
    {
        private readonly int _artId;
        private readonly int _zamId;
        private readonly decimal _ilosc;
        private readonly int _rabat;
        private readonly decimal _cena;
        private readonly string _rodzaj;
        private readonly string _uwagi;
        private readonly int _kontrId;
        private readonly decimal _iloscSprzedazna;

        /// <summary>
        /// zamId is the id of the order header, such as CLZamowienie.Zam_id after its Zapisz.
        /// </summary>
        public CLPozycjaZamowienia(int artId, int zamId, decimal ilosc, int rabat, decimal cena, string rodzaj, string uwagi, int kontrId, decimal iloscSprzedazna)
        {
            _artId = artId;
            _zamId = zamId;
            _ilosc = ilosc;
            _rabat = rabat;
            _cena = cena;
            _rodzaj = rodzaj;
            _uwagi = uwagi;
            _kontrId = kontrId;
            _iloscSprzedazna = iloscSprzedazna;
        }

        public bool Zapisz(int magazynId)
        {
            try
            {
                // nullif stores kontr_id as NULL for -1 (for example, -1 gives NULL and 42 gives
                // 42). The parameters follow the column list in order.
                ZWBaza.Wykonaj(
                    "insert into pozycja_zamowienia (zam_id, art_id, nr_magazynu, ilosc, cena, rabat, rodzaj, uwagi, kontr_id, ilosc_sprzedazna) " +
                    "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, nullif(@p8, -1), @p9)",
                    _zamId, _artId, magazynId, _ilosc, _cena, _rabat, _rodzaj, _uwagi, _kontrId, _iloscSprzedazna);
                return true;
            }
            catch (DbException)
            {
                return false;
            }
        }
    }
}
