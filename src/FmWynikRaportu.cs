using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;

namespace SelroTro.Raporty
{
    public class FmWynikRaportu : Form
    {
        public class Kolumna
        {
            public string nazwa;
            public SortDataType typ;
            public bool czyIloscLubKaucja;

            public Kolumna(string nazwa, SortDataType typ, bool czyIloscLubKaucja)
            {
                this.nazwa = nazwa;
                this.typ = typ;
                this.czyIloscLubKaucja = czyIloscLubKaucja;
            }
        }

        public FmWynikRaportu(DataTable dane, DataTable naglowek, FmRaporty.TypRaportu typ, string opis)
        {
            throw new NotImplementedException();
        }

        public FmWynikRaportu(string[] dane, DataTable naglowek, FmRaporty.TypRaportu typ, string opis)
        {
            throw new NotImplementedException();
        }

        public FmWynikRaportu(string[] dane, DataTable naglowek, FmRaporty.TypRaportu typ, string opis, decimal[] stanMagazynu, bool marzaZaUslugi)
        {
            throw new NotImplementedException();
        }

        public FmWynikRaportu(string[] dane, DataTable naglowek, FmRaporty.TypRaportu typ, string opis, List<Kolumna> kolumny, string nettoBrutto, decimal wartoscMagazynu, decimal iloscTowaru, bool zamianaZnakow)
        {
            throw new NotImplementedException();
        }

        public static void EksportDoPlikuCSV(Form iParent, List<string> iDaneDoEksportu)
        {
            throw new NotImplementedException();
        }

        public static void Daj_naglowek_Raport_sprzedazy_dokumenty_RYN(ref List<string> naglowki, CLKomunikaty komunikaty)
        {
            throw new NotImplementedException();
        }

        public static void Daj_naglowek_Raport_Zestawienie_Zakupow(ref List<string> naglowki, DataTable dane)
        {
            throw new NotImplementedException();
        }
    }
}
