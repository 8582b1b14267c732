using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.Ogolne;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Kryteria raportu dla okna wyniku: tabela nagłówka eksportu i te same kryteria w jednym wierszu opisu.
    /// </summary>
    internal class KryteriaRaportu
    {
        private readonly DataTable _tabela = new DataTable { Prefix = TypDanychExport.FiltrRaportu.ToString() };
        private string _opis = "";

        public KryteriaRaportu(DateTime dataOd, DateTime dataDo)
        {
            _tabela.Columns.Add("", typeof(string));
            _tabela.Columns.Add("", typeof(string));
            Dodaj("Data od : ", dataOd.ToShortDateString());
            Dodaj("Data do : ", dataDo.ToShortDateString());
        }

        public void Dodaj(string nazwa, string wartosc)
        {
            _tabela.Rows.Add(nazwa, wartosc);
            _opis += nazwa + wartosc + "    |    ";
        }

        /// <summary>
        /// Okno wyniku otwiera się w tym samym oknie co formatka raportu.
        /// </summary>
        public void PokazWynik(Form formatka, DataTable dane, FmRaporty.TypRaportu typ)
        {
            FmWynikRaportu raport = new FmWynikRaportu(dane, _tabela, typ, _opis);
            raport.TopLevel = false;
            raport.Parent = formatka.Parent;
            raport.BringToFront();
            raport.Show();
        }
    }
}
