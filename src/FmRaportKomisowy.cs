/*
 * Builds a consignment report in a tree list, with rows either grouped under each article or under
 * each WZ number. Odswiez reads rows from ZWKomis filtered by the stock radio buttons, maps each
 * to a CLPozKomis and groups them into two dictionaries. It then calls one fill method depending
 * on the report radio button. ZbudujListe must lay out the columns first, because the fill methods
 * write sub-items by position, using ArtColumnOrder or WzColumnOrder. Each fill method also
 * rebuilds dtEksport, the table that the CSV and Excel buttons export. In the WZ view each parent
 * item carries its entries in Tag, which the print action reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Komponenty.TreeList;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmRaportKomisowy : Form
    {
        public FmRaportKomisowy()
        {
            // Teksty is created after InitializeComponent, which creates the controls, and before
            // ZbudujListe, which reads column headers from it. Moving ZbudujListe above this line
            // would leave Teksty null when the headers are built.
            InitializeComponent();
            Teksty = new Ogolne.CLKomunikaty();
            this.btZamknij.Text = Teksty.ZwrocTekst(109);      //Zamknij
            this.btOdswiez.Text = Teksty.ZwrocTekst(1444);     //Odśwież
            this.btEksportCSV.Text = Teksty.ZwrocTekst(752);   //Eksport CSV
            this.btExportExcel.Text = Teksty.ZwrocTekst(254);  //eksport excel
            this.cmiRozwin.Text = Teksty.ZwrocTekst(2115);      //rozwiń wszystkie
            this.cmiZwin.Text = Teksty.ZwrocTekst(2116);        //zwiń wszystkie;
            // Wraps the print menu item in an action so that its enabled state can be switched in
            // one place. Both fill methods and the selection handler set that state.
            anWydrukWz =  new CLAkcja("anWydrukWz", this.cmiWydrukToolStripMenuItem, null, "Wydruk lokalizacji artykułów", "Wydruk lokalizacji artykułów", "ALL");
            // Lays out only the column headers; no data is loaded until Odswiez runs.
            ZbudujListe();
        }

        /// <summary>
        /// Sub-item index of each column in the article view. The order must match the Columns.Add
        /// order in the rbArtykul branch of ZbudujListe, or values land under the wrong headers.
        /// </summary>
        private enum ArtColumnOrder
        {
            PREFIKS             = 0,
            INDEKS              = 1,
            NAZWA               = 2,
            ILOSC_NA_STANIE     = 3,
            CENA                = 4,
            NUMER_WZ            = 5,
            ILOSC               = 6,
            DATA_POBRANIA       = 7,
            UZYTKOWNIK          = 8,
        }

        /// <summary>
        /// Sub-item index of each column in the WZ view. It must match the rbNumerWZ branch of
        /// ZbudujListe in the same way.
        /// </summary>
        private enum WzColumnOrder
        {
            NUMER_WZ            = 0,
            DATA_POBRANIA       = 1,
            UZYTKOWNIK          = 2,
            PREFIKS             = 3,
            INDEKS              = 4,
            NAZWA               = 5,
            ILOSC               = 6,
            ILOSC_NA_STANIE     = 7,
            CENA                = 8,
        }

        /// <summary>
        /// One source row: a single article on a single WZ, or an article with no WZ, in which case
        /// numer_wz is empty. data_przyjecia holds DateTime.MinValue when the source value is null,
        /// and the fill methods treat that as "no date". Lokalizacja is read only when printing.
        /// </summary>
        private class CLPozKomis
        {
            public int          art_id;
            public string       numer_wz;
            public string       prefiks;
            public string       indeks;
            public string       nazwa;
            public decimal      ilosc;
            public decimal      ilosc_na_stanie;
            public string       uzytkownik;
            public DateTime     data_przyjecia;
            public decimal      cena;
            public string       Lokalizacja;
        }
        
        private Ogolne.CLKomunikaty Teksty;
        /// <summary>
        /// Export table for the current view, replaced on every fill. It stays null until the first
        /// fill, and its column order follows the view it was built for.
        /// </summary>
        private DataTable           dtEksport;
        
        /// <summary>
        /// The sequence is: rebuild the columns for the chosen layout, load, group, fill, sort,
        /// select. ZbudujListe also clears the items, so the old rows vanish before the new ones
        /// are loaded.
        /// </summary>
        private void Odswiez()
        {
            ZbudujListe();
            // Filter code passed to the loader: 0 for all rows, 1 for stock equal to 0, 2 for
            // stock above 0. The radio buttons share one group box, so at most one of these
            // assignments applies.
            int filtr = 0;      //wszystkie
            if (this.rbSprzedane.Checked) filtr = 1;    //sprzedane
            if (this.rbNiesprzedane.Checked) filtr = 2; //niesprzedane
            Ogolne.FmProgressMaly frmp = new Ogolne.FmProgressMaly();
            frmp.Pokaz();
            ZWKomis zwKomis = new ZWKomis();
            DataTable dt_towar = zwKomis.ZaladujRaportKomisowy(filtr);
            #region LINQ zapytanie - lista powiązana
            // Maps every DataRow to a CLPozKomis. Null location becomes an empty string and null
            // date becomes MinValue. A null numer_wz also turns into an empty string, because
            // DBNull's ToString gives an empty string.
            var linq = (from DataRow d in dt_towar.Rows
                        select(new CLPozKomis
                        {
                            art_id = d["art_id"].ToInt(),
                            numer_wz = d["numer_wz"].ToString(),
                            ilosc = d["ilosc_na_wz"].ToDecimal(),
                            ilosc_na_stanie = d["ilosc_na_stanie"].ToDecimal(),
                            cena = d["cena"].ToDecimal(),
                            uzytkownik = d["nazwisko_imie"].ToString(),
                            data_przyjecia = d.IsNull("data_przyjecia_na_stan") ? DateTime.MinValue : d["data_przyjecia_na_stan"].ToDateTime(),
                            prefiks = d["prefiks"].ToString(),
                            indeks = d["indeks"].ToString(),
                            nazwa = d["nazwa"].ToString(),
                            Lokalizacja = d.IsNull("lokalizacja") ? "" : d["lokalizacja"].ToString(),
                        }))
                        .ToList();
            #endregion

            
            // Every row goes into its article's list, in load order.
            Dictionary<int, List<CLPozKomis>> art_pozkomis = new Dictionary<int, List<CLPozKomis>>();

            // Only rows with a WZ number are added here. Articles with no WZ therefore appear in
            // the article view only. Example: rows (art 5, WZ "A"), (art 5, WZ "B"), (art 7, no
            // WZ) give art {5: [A, B], 7: [no WZ]} and wz {"A": [art 5], "B": [art 5]}.
            Dictionary<string, List<CLPozKomis>> wz_pozkomis = new Dictionary<string, List<CLPozKomis>>();
            foreach (CLPozKomis a in linq)
            {
                List<CLPozKomis> list_art = null;
                // Fetches the article's list, or creates and stores an empty one on the first row
                // for that id, so later rows append to the same list.
                if (!art_pozkomis.TryGetValue(a.art_id, out list_art))
                {
                    list_art = new List<CLPozKomis>();
                    art_pozkomis[a.art_id] = list_art;
                }
                list_art.Add(a);
                
                // An empty numer_wz, from null or from an empty value, keeps the row out of the WZ
                // grouping.
                if (a.numer_wz != "")
                {
                    List<CLPozKomis> list_wz = null;
                    if (!wz_pozkomis.TryGetValue(a.numer_wz, out list_wz))
                    {
                        list_wz = new List<CLPozKomis>();
                        wz_pozkomis[a.numer_wz] = list_wz;
                    }
                    list_wz.Add(a);
                }
            }

            // Both dictionaries are always built, but only the one for the chosen layout is shown.
            if (this.rbArtykul.Checked == true)
                this.WypelnijListeArt(art_pozkomis);
            if (this.rbNumerWZ.Checked == true)
                this.WypelnijListeWz(wz_pozkomis);
            
            // Sorts on the first column, which is the prefix in the article view and the WZ number
            // in the WZ view.
            tvKomis.Sort(0, true, true);
            // An empty result, such as filter 1 with nothing sold, has no visible item to select,
            // hence the guard.
            if (tvKomis.Items.Count > 0)
                tvKomis.FirstVisibleItem.ZaznaczItem();
            frmp.Zamknij();
        }

        /// <summary>
        /// Each article gets one parent item. When its first entry has a WZ number, the article
        /// also gets one child item per entry. The export table gets one row per WZ entry, or a
        /// single row for an article with no WZ.
        /// </summary>
        private void WypelnijListeArt(Dictionary<int, List<CLPozKomis>> art_pozkomis)
        {
            dtEksport = new DataTable();
            // The prefix tags the table with an export data type name for CLEksport.
            dtEksport.Prefix = Ogolne.TypDanychExport.ComArtykulNaWz.ToString();

            dtEksport.Columns.Add("Prefiks", typeof(string));                   //prefiks
            dtEksport.Columns.Add("Indeks", typeof(string));                    //indeks
            dtEksport.Columns.Add("Nazwa", typeof(string));                     //nazwa
            dtEksport.Columns.Add("Ilość na stanie", typeof(decimal));           //ilosc_na_stanie
            dtEksport.Columns.Add("Cena", typeof(decimal));                     //cena
            dtEksport.Columns.Add("Numer WZ", typeof(string));                  //wz.numer
            dtEksport.Columns.Add("Ilość pobrana", typeof(decimal));            //ilosc
            dtEksport.Columns.Add("Data pobrania", typeof(DateTime));           //data_przyjecia_na_stan
            dtEksport.Columns.Add("Użytkownik pobrał", typeof(string));         //nazwisko_imie

            tvKomis.BeginUpdate();
            tvKomis.Items.Clear();
            // Article items carry no Tag, so printing is disabled in this view.
            anWydrukWz.Enabled = false;
            foreach (int art_id in art_pozkomis.Keys)
            {
                List<CLPozKomis> pozkomis_list = art_pozkomis[art_id];
                // Prefix, index, name and price on the parent come from the first entry only. The
                // grouping key is art_id, so all entries share the same article.
                CLPozKomis first = pozkomis_list[0];
                #region Dane artykułu
                ContainerListViewItem item = tvKomis.Items.Add("");
                item.SubItems[ArtColumnOrder.PREFIKS.ToInt()].Text = first.prefiks;                 //prefiks
                item.SubItems[ArtColumnOrder.INDEKS.ToInt()].Text = first.indeks;                   //indeks
                item.SubItems[ArtColumnOrder.NAZWA.ToInt()].Text = first.nazwa;                     //nazwa
                // The parent shows the stock summed over all of the article's entries. Entries
                // with stock 3 and 2 give 5.
                decimal sumaIlosc = pozkomis_list.Sum(p => p.ilosc_na_stanie);                      //ilosc_na_stanie
                item.SubItems[ArtColumnOrder.ILOSC_NA_STANIE.ToInt()].Text = sumaIlosc.ToString();
                item.SubItems[ArtColumnOrder.CENA.ToInt()].Text = first.cena.ToString();            //cena
                
                DataRow newRow = null;
                // Only the first entry is checked here. An article whose first entry has a WZ is
                // treated as having WZ entries throughout.
                if (first.numer_wz != "")                                                       //jeżeli są pozycje sprzedane - tworzymy dodatkowe wiersze z informacją o wydaniach WZ
                {
                    bool pierwsza_j = false;                                                    //jeżeli flaga true to nie wpisujemy ponownie stanu i ceny
                    foreach (CLPozKomis pozkomis in pozkomis_list)
                    {
                        ContainerListViewItem item2 = item.Items.Add("");                       //pozycje WZ
                        // Literal indices 5 to 8 equal ArtColumnOrder NUMER_WZ to UZYTKOWNIK.
                        // Changing the enum or the column order requires changing these too.
                        item2.SubItems[5].Text = pozkomis.numer_wz;                             //wz.numer
                        item2.SubItems[6].Text = pozkomis.ilosc.ToString();                     //ilosc                        
                        if (pozkomis.data_przyjecia != DateTime.MinValue)
                            item2.SubItems[7].Text = pozkomis.data_przyjecia.ToString();        //data_przyjecia_na_stan
                        item2.SubItems[8].Text = pozkomis.uzytkownik;                           //nazwisko_imie

                        newRow = dtEksport.NewRow();
                        newRow["Prefiks"] = pozkomis.prefiks;
                        newRow["Indeks"] = pozkomis.indeks;
                        newRow["Nazwa"] = pozkomis.nazwa;

                        // Stock and price are written only on the first export row of an article,
                        // so a sum over the exported stock column counts each article once. With
                        // three WZ entries, only row one carries the total.
                        if (pierwsza_j == false)
                        {
                            newRow["Ilość na stanie"] = sumaIlosc.ToString();
                            newRow["Cena"] = pozkomis.cena.ToString();
                            pierwsza_j = true;
                        }

                        newRow["Numer WZ"] = pozkomis.numer_wz;
                        newRow["Ilość pobrana"] = pozkomis.ilosc;
                        
                        if (pozkomis.data_przyjecia != DateTime.MinValue)
                            newRow["Data pobrania"] = pozkomis.data_przyjecia;
                        newRow["Użytkownik pobrał"] = pozkomis.uzytkownik;
                        dtEksport.Rows.Add(newRow);
                    }
                }
                else
                {
                    // An article with no WZ exports a single row holding the name data and the
                    // summed stock, with no price and no WZ fields.
                    newRow = dtEksport.NewRow();
                    newRow["Prefiks"] = first.prefiks;
                    newRow["Indeks"] = first.indeks;
                    newRow["Nazwa"] = first.nazwa;
                    newRow["Ilość na stanie"] = sumaIlosc.ToString();

                    dtEksport.Rows.Add(newRow);
                }
                #endregion
            }
            tvKomis.EndUpdate();
        }

        /// <summary>
        /// Each WZ number gets one parent item showing date and user, with one child per article
        /// entry on it. The export table gets one row per entry.
        /// </summary>
        private void WypelnijListeWz(Dictionary<string, List<CLPozKomis>> wz_pozkomis)
        {
            dtEksport = new DataTable();
            dtEksport.Prefix = Ogolne.TypDanychExport.ComArtykulNaWz.ToString();
            
            dtEksport.Columns.Add("Numer WZ", typeof(string));                  //wz.numer
            dtEksport.Columns.Add("Data pobrania", typeof(DateTime));           //data_przyjecia_na_stan
            dtEksport.Columns.Add("Użytkownik pobrał", typeof(string));         //nazwisko_imie
            dtEksport.Columns.Add("Prefiks", typeof(string));                   //prefiks
            dtEksport.Columns.Add("Indeks", typeof(string));                    //indeks
            dtEksport.Columns.Add("Nazwa", typeof(string));                     //nazwa
            dtEksport.Columns.Add("Ilość na stanie", typeof(decimal));           //ilosc_na_stanie
            dtEksport.Columns.Add("Ilość pobrana", typeof(decimal));            //ilosc
            dtEksport.Columns.Add("Cena", typeof(decimal));                     //cena

            tvKomis.BeginUpdate();
            tvKomis.Items.Clear();
            // WZ parent items carry their entries in Tag, so the print action can be offered in
            // this view.
            anWydrukWz.Enabled = true;
            foreach (string numer_wz in wz_pozkomis.Keys)
            {
                List<CLPozKomis> pozkomis_list = wz_pozkomis[numer_wz];
                CLPozKomis first = pozkomis_list[0];
                #region Dane wz
                ContainerListViewItem item = tvKomis.Items.Add("");
                item.SubItems[WzColumnOrder.NUMER_WZ.ToInt()].Text = first.numer_wz;                //wz.numer
                // Date and user on the parent come from the first entry. The date cell stays blank
                // when that date is MinValue.
                if (first.data_przyjecia != DateTime.MinValue)
                    item.SubItems[WzColumnOrder.DATA_POBRANIA.ToInt()].Text = first.data_przyjecia.ToString();   //data_przyjecia_na_stan
                item.SubItems[WzColumnOrder.UZYTKOWNIK.ToInt()].Text = first.uzytkownik;            //nazwisko_imie
                // The print handler and the selection handler read the entries from here. Child
                // items get no Tag, so selecting a child disables printing.
                item.Tag = pozkomis_list;

                DataRow newRow = null;
                foreach (CLPozKomis pozkomis in pozkomis_list)
                {
                    ContainerListViewItem item2 = item.Items.Add("");                               //pozycje WZ
                    item2.SubItems[WzColumnOrder.PREFIKS.ToInt()].Text = pozkomis.prefiks;          //prefiks
                    item2.SubItems[WzColumnOrder.INDEKS.ToInt()].Text = pozkomis.indeks;            //indeks
                    item2.SubItems[WzColumnOrder.NAZWA.ToInt()].Text = pozkomis.nazwa;              //nazwa
                    // Child rows show per-entry stock, unlike the article view, which shows a sum
                    // on the parent.
                    item2.SubItems[WzColumnOrder.ILOSC_NA_STANIE.ToInt()].Text = pozkomis.ilosc_na_stanie.ToString();    //ilosc_na_stanie
                    item2.SubItems[WzColumnOrder.ILOSC.ToInt()].Text = pozkomis.ilosc.ToString();   //ilosc
                    item2.SubItems[WzColumnOrder.CENA.ToInt()].Text = pozkomis.cena.ToString();     //cena

                    newRow = dtEksport.NewRow();
                    newRow["Numer WZ"] = pozkomis.numer_wz;
                    newRow["Data pobrania"] = pozkomis.data_przyjecia;              //data_przyjecia_na_stan
                    newRow["Użytkownik pobrał"] = pozkomis.uzytkownik;              //nazwisko_imie
                    newRow["Prefiks"] = pozkomis.prefiks;                           //prefiks
                    newRow["Indeks"] = pozkomis.indeks;                             //indeks
                    newRow["Nazwa"] = pozkomis.nazwa;                               //nazwa
                    newRow["Ilość pobrana"] = pozkomis.ilosc;                       //ilosc
                    newRow["Ilość na stanie"] = pozkomis.ilosc_na_stanie.ToString(); //ilosc_na_stanie
                    newRow["Cena"] = pozkomis.cena.ToString();                      //cena
                    
                    dtEksport.Rows.Add(newRow);
                }
                #endregion
            }
            tvKomis.EndUpdate();
        }


        /// <summary>
        /// Clears both items and columns, then adds the columns for whichever report radio button
        /// is checked. SortDataType makes quantity and price columns sort as numbers and date
        /// columns as dates, not as text.
        /// </summary>
        private void ZbudujListe()
        {
            tvKomis.BeginUpdate();
            tvKomis.Items.Clear();
            tvKomis.Columns.Clear();

            if (this.rbArtykul.Checked == true)
            {
                tvKomis.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.AlphaNumeric;         //Prefiks
                tvKomis.Columns.Add(Teksty.ZwrocTekst(141), 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.AlphaNumeric;          //Indeks
                tvKomis.Columns.Add(Ogolne.ProfiResource.Nazwa, 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.AlphaNumeric;      //Nazwa
                tvKomis.Columns.Add(Teksty.ZwrocTekst(663), 90, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Decimal;               //Ilość na stanie
                tvKomis.Columns.Add(Teksty.ZwrocTekst(731), 90, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Decimal;               //Cena
                tvKomis.Columns.Add(Teksty.ZwrocTekst(442), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.AlphaNumeric;         //Numer WZ      
                tvKomis.Columns.Add(Teksty.ZwrocTekst(2112), 90, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Decimal;              //Ilość pobrana      
                tvKomis.Columns.Add(Teksty.ZwrocTekst(2113), 130, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DateTime;            //Data pobrania    
                tvKomis.Columns.Add(Teksty.ZwrocTekst(2114), 200, ContentAlignment.MiddleCenter).SortDataType = SortDataType.AlphaNumeric;        //Użytkownik pobrał   
            }

            if (this.rbNumerWZ.Checked == true)
            {
                tvKomis.Columns.Add(Teksty.ZwrocTekst(442), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.AlphaNumeric;         //Numer WZ      
                tvKomis.Columns.Add(Teksty.ZwrocTekst(2113), 130, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DateTime;            //Data pobrania    
                tvKomis.Columns.Add(Teksty.ZwrocTekst(2114), 200, ContentAlignment.MiddleCenter).SortDataType = SortDataType.AlphaNumeric;        //Użytkownik pobrał   
                tvKomis.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.AlphaNumeric;          //Prefiks
                tvKomis.Columns.Add(Teksty.ZwrocTekst(141), 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.AlphaNumeric;           //Indeks
                tvKomis.Columns.Add(Ogolne.ProfiResource.Nazwa, 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.AlphaNumeric;       //Nazwa
                tvKomis.Columns.Add(Teksty.ZwrocTekst(2112), 90, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Decimal;              //Ilość pobrana      
                tvKomis.Columns.Add(Teksty.ZwrocTekst(663), 90, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Decimal;               //Ilość na stanie     
                tvKomis.Columns.Add(Teksty.ZwrocTekst(731), 90, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Decimal;               //Cena
            }
            
            tvKomis.EndUpdate();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// CheckedChanged fires both on the button being unchecked and on the one being checked.
        /// Acting only when the sender is checked gives one refresh per switch.
        /// </summary>
        private void rbWszystkie_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
                Odswiez();
        }

        private void btOdswiez_Click(object sender, EventArgs e)
        {
            Odswiez();
        }

        /// <summary>
        /// Exports whatever table the last fill built, in that view's column order.
        /// </summary>
        private void btEksportCSV_Click(object sender, EventArgs e)
        {
            CLEksport Eksport = new CLEksport();
            Eksport.EksportujDoCSV(dtEksport, "");
        }

        private void btExportExcel_Click(object sender, EventArgs e)
        {
            CLEksport Eksport = new CLEksport();
            // A DataTable can belong to only one DataSet at a time. Adding a copy leaves dtEksport
            // free to be exported again.
            DataSet lista = new DataSet("Sprzedaż komisowa");
            lista.Tables.Add(dtEksport.Copy());
            Eksport.EksportujDoExcela(new DataSet[] {lista}, "", true);
        }

        /// <summary>
        /// Expands only top-level items. The update bracket avoids a repaint for every item.
        /// </summary>
        private void cmiRozwin_Click(object sender, EventArgs e)
        {
            tvKomis.BeginUpdate();
            foreach (ContainerListViewItem item in tvKomis.Items)
            {
                item.Expand();
            }
            tvKomis.EndUpdate();
        }

        private void cmiZwin_Click(object sender, EventArgs e)
        {
            tvKomis.BeginUpdate();
            foreach (ContainerListViewItem item in tvKomis.Items)
            {
                item.Collapse();
            }
            tvKomis.EndUpdate();
        }

        /// <summary>
        /// Switching the layout requires a full refresh. The columns and the export table both
        /// depend on the view, not just the rows.
        /// </summary>
        private void rbArtykul_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbArtykul.Checked == true)
            {
                Odswiez();
            }
        }

        private void rbNumerWZ_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbNumerWZ.Checked == true)
            {
                Odswiez();
            }
        }

        /// <summary>
        /// Gets the supplier data through ZwrocDostawceMPF and passes its consignment credentials
        /// and active web service address to ZwrocWartoscKomisu. The progress window is closed
        /// before either the error message or the result dialog appears.
        /// </summary>
        private void btWartosc_Click(object sender, EventArgs e)
        {
            Ogolne.FmProgressMaly frmp = new Ogolne.FmProgressMaly();
            frmp.Pokaz();
            ZWKomis zwKomis = new ZWKomis();
            CLDostawcaOnLine DostawcaMPF = CLDostawcaOnLine.ZwrocDostawceMPF(-1);
            string xml = zwKomis.ZwrocWartoscKomisu(DostawcaMPF.KomisFiks, DostawcaMPF.KomisCyvedor, DostawcaMPF.KomisPin, 
                DostawcaMPF.ZwrocAktywnyAdresWS());
            frmp.Zamknij();
            // An empty reply shows text 2130 as an error and opens no dialog.
            if (!xml.IsNotEmpty())
            {
                this.Teksty.Blad(2130);
                return;
            }
            FmWartoscKomisu FormaWartoscKomisu = new FmWartoscKomisu(xml);
            FormaWartoscKomisu.ShowDialog();
        }

        private CLAkcja anWydrukWz;

        /// <summary>
        /// Prints the locations of the entries on the selected WZ. Only WZ-view parent items have a
        /// list in Tag; anything else returns without action.
        /// </summary>
        private void cmiWydrukToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            if (tvKomis.SelectedItems == null || tvKomis.SelectedItems.Count == 0)
                return;
            List<CLPozKomis> items = tvKomis.SelectedItems[0].Tag as List<CLPozKomis>;
            if (items == null)
                return;

            Ogolne.FmProgressMaly frmp = new Ogolne.FmProgressMaly();
            try
            {
                frmp.Pokaz();
                // The header takes the WZ number from the first entry. All entries in a Tag list
                // share that number, because they were grouped by it.
                var naglowek = new RaportKomisowyNaglowek
                {  
                    WybranyDokumentNumer = items[0].numer_wz,
                };
                var pozycje = new List<RaportKomisowyPozycja>();
                // Positions are numbered from 1 in list order. Three entries get Lp 1, 2 and 3.
                int lp = 1;
                foreach (CLPozKomis row in items)
                {
                    pozycje.Add(new RaportKomisowyPozycja()
                        {
                            Lp              = lp,
                            Prefiks         = row.prefiks,
                            Indeks          = row.indeks,
                            Ilosc           = row.ilosc,
                            Lokalizacja     = row.Lokalizacja,
                            Nazwa           = row.nazwa,
                        });
                    lp++;
                }
                // Closing the progress window here keeps it from staying open over the modal
                // preview. The finally block covers an exception thrown while the positions are
                // built.
                frmp.Zamknij();
                var form = new FmRaportKomisowyLokalizacjaPodglad(naglowek, pozycje);
                form.ShowDialog();
            }
            finally
            {
                frmp.Zamknij();
            }                
        }

        /// <summary>
        /// Enables printing only when the first selected item holds a non-empty entry list. That is
        /// true only for a WZ-view parent, so the menu item matches what the print handler can use.
        /// </summary>
        private void tvKomis_SelectedItemsChanged(object sender, EventArgs e)
        {
            anWydrukWz.Enabled = tvKomis.SelectedItems != null && tvKomis.SelectedItems.Count > 0
                && tvKomis.SelectedItems[0].Tag is List<CLPozKomis> && ((List<CLPozKomis>)tvKomis.SelectedItems[0].Tag).Count > 0;
        }
    }
}
