using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWDokument
    {
        public string ObliczPrzychodyRozchody(int artId, int magazynId, bool przychodyRozchody, bool wz, bool rz, bool pozostalo, bool wzdBraki)
        {
            throw new NotImplementedException();
        }

        public DataTable ZwrocWzRaport(DateTime dataOd, DateTime dataDo, int obslugaId, char akcja, bool nieprzypisane, int kontrId, bool fiks, int[] filie, int? sprzedawcaId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Wiersz dokument_sp dokumentu dokId; tylkoZatwierdzone pomija korektę wprowadzaną (status 'W').
        /// </summary>
        public DataTable ZaladujNaglowekDokumentu(int dokId, bool tylkoZatwierdzone)
        {
            return ZWBaza.ZwrocTabele("select * from dokument_sp where doksp_id = @p0 and (not @p1 or status is distinct from 'W')",
                dokId, tylkoZatwierdzone);
        }

        /// <summary>
        /// Dokumenty zbiorcze (korekty, paragony) są w dokument_sp jak pozostałe.
        /// </summary>
        public DataTable ZaladujNaglowekDokumentuZbiorcza(int dokId)
        {
            return ZaladujNaglowekDokumentu(dokId, false);
        }
    }
}
