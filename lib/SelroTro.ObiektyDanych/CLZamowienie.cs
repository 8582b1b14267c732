/*
 * Creates a supplier order header in a single INSERT ... SELECT. The statement draws the id from
 * the sequence, builds the number from it, picks the current branch's main warehouse, and returns
 * the stored values into Zam_id, Numer and MagazynGlowny. Those properties keep their defaults
 * until Zapisz returns true. Order lines are then saved one by one with CLPozycjaZamowienia.
 */
using System;
using System.Data;
using System.Data.Common;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Zamówienie do dostawcy. Zapisz nadaje numer ZD/zam_id/rok i magazyn główny aktualnej filii.
    /// </summary>
    public class CLZamowienie
    {
        private readonly int _dostawcaId;
        private readonly string _nazwaDostawcy;
        private readonly CLUzytkownik _uzytkownik;

        public int Zam_id { get; private set; }
        public string Numer { get; private set; }
        public int MagazynGlowny { get; private set; }

        public CLZamowienie(int dostawcaId, string nazwaDostawcy, CLUzytkownik uzytkownik)
        {
            _dostawcaId = dostawcaId;
            _nazwaDostawcy = nazwaDostawcy;
            _uzytkownik = uzytkownik;
        }

        public bool Zapisz()
        {
            try
            {
                // nextval is drawn once in subquery s, so the same n serves as zam_id and inside
                // the number. For example, n = 57 gives "ZD/57/" followed by the current year.
                DataRow wiersz = ZWBaza.ZwrocTabele(
                    "insert into zamowienie (zam_id, numer, dostawca_id, dostawca_nazwa, uzyt_id, nr_magazynu) " +
                    "select n, 'ZD/' || n || '/' || to_char(now(), 'YYYY'), @p0, @p1, @p2, " +
                    "(select nr_magazynu from magazyn where filia_id = @p3 and glowny limit 1) " +
                    "from (select nextval('zamowienie_zam_id_seq')::int n) s returning zam_id, numer, nr_magazynu",
                    _dostawcaId, _nazwaDostawcy, _uzytkownik.Uzyt_id, CLOgolne.AktualnieWybranaFilia).Rows[0];
                Zam_id = (int)wiersz["zam_id"];
                Numer = wiersz["numer"].ToString();
                MagazynGlowny = (int)wiersz["nr_magazynu"];
                return true;
            }
            catch (DbException)
            {
                return false;
            }
        }
    }
}
