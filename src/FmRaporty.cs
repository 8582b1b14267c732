/*
 * Shows a tile list of report launchers, grouped by area, and limited to the reports the current
 * user may open. The chosen report opens as a form embedded inside this module. The object-taking
 * constructor fills the shared name table, then builds the list from permission checks, then maps
 * upper-cased display names to list items. That order matters because adding an item reads the
 * name table and the map reads the finished list. Double-clicking reads the report type stored in
 * the item's Tag and builds the matching form. Typed keys build a search string in a read-only box
 * that selects matching items, and Escape closes embedded forms before the module itself.
 */
namespace SelroTro.Raporty
{
    using SelroTro.Artykuly;
    using SelroTro.FormatkiOgolne;
    using SelroTro.Kontrahenci;
    using SelroTro.ModulBazowy;
    using SelroTro.ObiektyDanych;
    using SelroTro.Ogolne;
    using SelroTro.RaportRezerwacji;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class FmRaporty : FmModulBazowy
    {
        /// <summary>
        /// Shared by every instance and rebuilt each time the object-taking constructor runs. It
        /// supplies both the tile captions and, through ZapamietajMapeRaportow, the search keys, so
        /// any report type passed to DodajRaport must have an entry here.
        /// </summary>
        public static Dictionary<TypRaportu, string> nazwaRaportu;
        /// <summary>
        /// Maps each item's caption in upper case to its list item, so the search handler can test
        /// substrings without touching the ListView. It is filled only by ZapamietajMapeRaportow,
        /// after the list is complete.
        /// </summary>
        private Dictionary<string, ListViewItem> _ListaSkladnikow;
        /// <summary>
        /// Used only to fetch the caption of the deleted-documents report by message number.
        /// </summary>
        private CLKomunikaty Teksty = new CLKomunikaty();
        /// <summary>
        /// Read-only, so its text changes only through the key handlers of this form. Each change
        /// triggers reselection in edWyszukiwanie_TextChanged.
        /// </summary>
        private TextBox edWyszukiwanie;
        /// <summary>
        /// Each item's Tag holds its TypRaportu, its key is the enum name and its group is a
        /// GrupyRaportow name.
        /// </summary>
        private ListView lvRaporty;
        private ColumnHeader columnHeader1;
        private ImageList imageList1;
        private IContainer components;

        /// <summary>
        /// Sets only the module metadata and the view. Neither the name table nor the list is
        /// built, and the search map stays unassigned; those come from the other constructor.
        /// </summary>
        public FmRaporty()
        {
            this.InitializeComponent();
            this.KonstruktorModulu();
            // Tile view is set after InitializeComponent, so it overrides whatever view the
            // designer left.
            this.lvRaporty.View = System.Windows.Forms.View.Tile;
        }

        public FmRaporty(object o)
        {
            this.InitializeComponent();
            this.KonstruktorModulu();
            // KonstruktorModulu runs first so that Nazwa is already set when it is copied into the
            // window caption.
            base.Text = base.Nazwa;
            // Must precede StworzListeRaportow, because every DodajRaport call indexes
            // nazwaRaportu by report type.
            this.WypelnijSlownikNazw();
            this.StworzListeRaportow();
            // Runs last, since it snapshots the items that exist at that moment; items added later
            // would not be searchable.
            this.ZapamietajMapeRaportow();
            this.lvRaporty.View = System.Windows.Forms.View.Tile;
        }

        /// <summary>
        /// Registers the module's identity with the base class: name, description, version, code,
        /// module type and the icon taken from the base icon list under the key "Raport".
        /// </summary>
        private void KonstruktorModulu()
        {
            base.Nazwa = "Raporty";
            base.Opis = "Moduł raportów";
            base.Wersja = "1.0";
            base.Instalacja = true;
            base.Kod = "RWW";
            base.TypModulu = "Raport";
            base.Ikona = base.ListaIkon["Raport"];
        }

        /// <summary>
        /// Builds a fresh table of Polish captions for each report type, replacing any table left
        /// by an earlier instance. Every entry is a literal except the deleted-documents caption,
        /// which comes from the message catalogue.
        /// </summary>
        private void WypelnijSlownikNazw()
        {
            nazwaRaportu = new Dictionary<TypRaportu, string>
            {
                { TypRaportu.SprzedazNaDzien, "Wartość sprzedaży" },
                { TypRaportu.SprzedazDok, "Dokumenty sprzedaży" },
                { TypRaportu.WartoscDok, "Wartość dokumentów" },
                { TypRaportu.ArtykulyNierotujace, "Artykuły nierotujące" },
                { TypRaportu.UtraconaSprzedaz, "Utracona sprzedaż" },
                { TypRaportu.StanyMag, "Raport stanów magazynowych" },
                { TypRaportu.RaportCalosciowy, "Raport całościowy" },
                { TypRaportu.Wierzytelnosci, "Raport wierzytelności" },
                { TypRaportu.Zobowiazania, "Raport zobowiązań" },
                { TypRaportu.DokumentyPlatnosci, "Dokumenty płatności" },
                { TypRaportu.SprzedazGrupyTowarowej, "Raport sprzedaży grupy towarowej" },
                { TypRaportu.RaportRabaty, "Zestawienie rabatów" },
                { TypRaportu.DokumentyWgTras, "Dokumenty wg tras" },
                { TypRaportu.ZablokowaniKontr, "Zablokowani kontrahenci" },
                { TypRaportu.ArtSprzedazDzien, "Raport sprzedaży artykułów na dzień" },
                { TypRaportu.RaportRezerwacji, "Raport rezerwacji" },
                { TypRaportu.RaportUprawnieniaUzytkownikow, "Uprawnienia użytkowników" },
                { TypRaportu.ZestawienieZakupow, "Zestawienie zakupów" },
                { TypRaportu.ZestawienieWzPozycje, "Zestawienie dokumentów WZ z pozycjami" },
                { TypRaportu.EksportKontrahentow, "Eksport kontrahentów" },
                { TypRaportu.ZestawienieWZ, "Zestawienie dokumentów WZ" },
                { TypRaportu.DokumentyMM, "Dokumenty MM" },
                { TypRaportu.RaportObrotyPracownikow, "Raport obroty pracowników" },
                { TypRaportu.RaportZastepnikow, "Raport zastępników" },
                { TypRaportu.KosztSprzedazy, "Koszt sprzedaży" },
                { TypRaportu.ZamowieniaInternetowe, "Log sprawdzeń stanu/ceny" },
                { TypRaportu.RaportZamowien, "Raport zamówień" },
                { TypRaportu.SkasowaneDokumenty, this.Teksty.ZwrocTekst(1652) },
                { TypRaportu.RaportDokumentyWgPrefiks, "Raport dokumentów księgowych wg prefiksów" },
                { TypRaportu.FakturyRozneDatyDostawy, "Raport faktury z róznymi datami dostawy (rozliczenie Vat)" },
                { TypRaportu.DokumentyXpertis, "Raport dokumentów z numerami Xpertis" },
                { TypRaportu.RaportZgodnoscStanow, "Raport zgodność stanów" },
                { TypRaportu.WierzytelnosciZest, "Raport wierzytelności (zestawienie)" },
                { TypRaportu.SprzedazKomisowa, "Raport sprzedaży komisowej" },
                { TypRaportu.LogowaniePB, "Raport logowania użytkowników do PB" },
                { TypRaportu.Wyprzedaz, "Raport pozycji z wyprzedaży" },
                { TypRaportu.RemanentBledneKody, "Remanent - błędne kody kreskowe" },
                { TypRaportu.RaportZakupyZwroty, "Raport zakupy-zwroty" },
                { TypRaportu.RaportTowaruNaLokalizacje, "Raport towaru na lokalizację" },
                { TypRaportu.RaportWydanieTowaru, "Raport wydania towaru przez pracownika" },
                { TypRaportu.RaportKodyGTUNaDokumentach, "Raport kodów GTU na dokumentach" },
                { TypRaportu.RaportArtGtuMpp, "Raport artykułów posiadających kod GTU / znacznik MPP" },
                { TypRaportu.MotoProfit, "Raport Moto Profit" }
            };
        }

        /// <summary>
        /// Creates six named groups, then evaluates every permission before adding any item. Two
        /// kinds of check are used: a CLAkcja built from a code and read through Enabled, or
        /// SprawdzUprawnienieNaWszystkichFiliach, which requires the code on every branch. Items
        /// appear in each group in the order their if blocks run below, not in enum order.
        /// </summary>
        private void StworzListeRaportow()
        {
            // Group keys are the enum names, so DodajRaport can find a group again with
            // grupa.ToString().
            this.lvRaporty.Groups.Add(GrupyRaportow.SPRZEDAZ.ToString(), "Sprzedaż");
            this.lvRaporty.Groups.Add(GrupyRaportow.OBROT.ToString(), "Obrót");
            this.lvRaporty.Groups.Add(GrupyRaportow.MAGAZYN.ToString(), "Magazyn");
            this.lvRaporty.Groups.Add(GrupyRaportow.OGOLNE.ToString(), "Ogólne");
            this.lvRaporty.Groups.Add(GrupyRaportow.ROZLICZENIA.ToString(), "Rozliczenia");
            this.lvRaporty.Groups.Add(GrupyRaportow.WMS.ToString(), "WMS");

            CLAkcja akcjaWartoscSprzedazy = new CLAkcja("RWS");
            CLAkcja akcjaDokumentySprzedazy = new CLAkcja("RDS");
            CLAkcja akcjaWartoscDokumentow = new CLAkcja("RWD");
            CLAkcja akcjaNierotujace = new CLAkcja("RAN");
            CLAkcja akcjaUtraconaSprzedaz = new CLAkcja("RUS");
            CLAkcja akcjaDokumentyPlatnosci = new CLAkcja("RDP");
            CLAkcja akcjaGrupyTowarowe = new CLAkcja("RGT");
            // Reports checked this way appear only when the user holds the code on every branch,
            // or is an admin. The CLAkcja checks in between follow whatever rule that class
            // applies.
            bool stanyMagazynowe = this.SprawdzUprawnienieNaWszystkichFiliach("RSM");
            bool raportCalosciowy = this.SprawdzUprawnienieNaWszystkichFiliach("RRC");
            CLAkcja akcjaWierzytelnosci = new CLAkcja("RWI");
            CLAkcja akcjaZobowiazania = new CLAkcja("RZO");
            bool rabaty = this.SprawdzUprawnienieNaWszystkichFiliach("RAB");
            CLAkcja akcjaDokumentyWgTras = new CLAkcja("RZS");
            CLAkcja akcjaZablokowaniKontr = new CLAkcja("RZK");
            bool artSprzedazDzien = this.SprawdzUprawnienieNaWszystkichFiliach("RAD");
            CLAkcja akcjaWierzytelnosciZest = new CLAkcja("RWY");
            bool rezerwacje = this.SprawdzUprawnienieNaWszystkichFiliach("RRZ");
            CLAkcja akcjaUprawnienia = new CLAkcja("RUU");
            bool zestawienieZakupow = this.SprawdzUprawnienieNaWszystkichFiliach("RZZ");
            CLAkcja akcjaWzPozycje = new CLAkcja("RAP");
            bool eksportKontrahentow = this.SprawdzUprawnienieNaWszystkichFiliach("REK");
            CLAkcja akcjaZestawienieWZ = new CLAkcja("RWZ");
            bool dokumentyMM = this.SprawdzUprawnienieNaWszystkichFiliach("DMM");
            CLAkcja akcjaObrotyKP = new CLAkcja("RKP");
            CLAkcja akcjaObrotyKA = new CLAkcja("RKA");
            bool zastepniki = this.SprawdzUprawnienieNaWszystkichFiliach("RTZ");
            bool kosztSprzedazy = this.SprawdzUprawnienieNaWszystkichFiliach("RKD");
            bool zamowieniaInternetowe = this.SprawdzUprawnienieNaWszystkichFiliach("RRI");
            bool raportZamowien = this.SprawdzUprawnienieNaWszystkichFiliach("RNZ");
            bool skasowaneSD = this.SprawdzUprawnienieNaWszystkichFiliach("RSD");
            bool skasowaneSR = this.SprawdzUprawnienieNaWszystkichFiliach("RSR");
            bool skasowaneUP = this.SprawdzUprawnienieNaWszystkichFiliach("RUP");
            bool zakupyZwroty = this.SprawdzUprawnienieNaWszystkichFiliach("RZR");
            CLAkcja akcjaPrefiksy = new CLAkcja("RPD");
            bool rozneDatyDostawy = this.SprawdzUprawnienieNaWszystkichFiliach("RRV");
            bool dokumentyXpertis = this.SprawdzUprawnienieNaWszystkichFiliach("RNX");
            CLAkcja akcjaKomis = new CLAkcja("RSO");
            bool wyprzedaz = this.SprawdzUprawnienieNaWszystkichFiliach("RWR");
            bool towarNaLokalizacje = this.SprawdzUprawnienieNaWszystkichFiliach("RTL");
            bool wydanieTowaru = this.SprawdzUprawnienieNaWszystkichFiliach("RTW");
            bool kodyGtu = this.SprawdzUprawnienieNaWszystkichFiliach("RKG");
            bool artGtuMpp = this.SprawdzUprawnienieNaWszystkichFiliach("RAG");
            bool motoProfit = this.SprawdzUprawnienieNaWszystkichFiliach("RMP");
            CLAkcja akcjaBledneKody = new CLAkcja("RBK");

            // When the consignment flag is off, Enabled is forced to false before the check
            // further down. The consignment report then needs both the flag and the RSO
            // permission.
            if (!CLOgolne.Komis)
            {
                akcjaKomis.Enabled = false;
            }

            // The stock-consistency report has no permission code and is shown to admins only; the
            // same rule applies to the login report further down.
            if (CLUzytkownik.Uzytkownik.Admin)
            {
                this.DodajRaport(TypRaportu.RaportZgodnoscStanow, GrupyRaportow.MAGAZYN);
            }
            if (akcjaZestawienieWZ.Enabled)
            {
                this.DodajRaport(TypRaportu.ZestawienieWZ, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaWartoscSprzedazy.Enabled)
            {
                this.DodajRaport(TypRaportu.SprzedazNaDzien, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaDokumentySprzedazy.Enabled)
            {
                this.DodajRaport(TypRaportu.SprzedazDok, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaWartoscDokumentow.Enabled)
            {
                this.DodajRaport(TypRaportu.WartoscDok, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaNierotujace.Enabled)
            {
                this.DodajRaport(TypRaportu.ArtykulyNierotujace, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaUtraconaSprzedaz.Enabled)
            {
                this.DodajRaport(TypRaportu.UtraconaSprzedaz, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaDokumentyPlatnosci.Enabled)
            {
                this.DodajRaport(TypRaportu.DokumentyPlatnosci, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaGrupyTowarowe.Enabled)
            {
                this.DodajRaport(TypRaportu.SprzedazGrupyTowarowej, GrupyRaportow.SPRZEDAZ);
            }
            if (stanyMagazynowe)
            {
                this.DodajRaport(TypRaportu.StanyMag, GrupyRaportow.MAGAZYN);
            }
            if (raportCalosciowy)
            {
                this.DodajRaport(TypRaportu.RaportCalosciowy, GrupyRaportow.OGOLNE);
            }
            if (akcjaWierzytelnosci.Enabled)
            {
                this.DodajRaport(TypRaportu.Wierzytelnosci, GrupyRaportow.ROZLICZENIA);
            }
            if (akcjaZobowiazania.Enabled)
            {
                this.DodajRaport(TypRaportu.Zobowiazania, GrupyRaportow.ROZLICZENIA);
            }
            if (rabaty)
            {
                this.DodajRaport(TypRaportu.RaportRabaty, GrupyRaportow.OGOLNE);
            }
            if (akcjaDokumentyWgTras.Enabled)
            {
                this.DodajRaport(TypRaportu.DokumentyWgTras, GrupyRaportow.OGOLNE);
            }
            if (akcjaZablokowaniKontr.Enabled)
            {
                this.DodajRaport(TypRaportu.ZablokowaniKontr, GrupyRaportow.OGOLNE);
            }
            if (artSprzedazDzien)
            {
                this.DodajRaport(TypRaportu.ArtSprzedazDzien, GrupyRaportow.SPRZEDAZ);
            }
            if (rezerwacje)
            {
                this.DodajRaport(TypRaportu.RaportRezerwacji, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaUprawnienia.Enabled)
            {
                this.DodajRaport(TypRaportu.RaportUprawnieniaUzytkownikow, GrupyRaportow.OGOLNE);
            }
            if (zestawienieZakupow)
            {
                this.DodajRaport(TypRaportu.ZestawienieZakupow, GrupyRaportow.OGOLNE);
            }
            if (akcjaWzPozycje.Enabled)
            {
                this.DodajRaport(TypRaportu.ZestawienieWzPozycje, GrupyRaportow.OGOLNE);
            }
            if (eksportKontrahentow)
            {
                this.DodajRaport(TypRaportu.EksportKontrahentow, GrupyRaportow.OGOLNE);
            }
            if (dokumentyMM)
            {
                this.DodajRaport(TypRaportu.DokumentyMM, GrupyRaportow.MAGAZYN);
            }
            // One report covers two permission codes, so holding either one is enough to list it.
            if (akcjaObrotyKP.Enabled || akcjaObrotyKA.Enabled)
            {
                this.DodajRaport(TypRaportu.RaportObrotyPracownikow, GrupyRaportow.SPRZEDAZ);
            }
            if (zastepniki)
            {
                this.DodajRaport(TypRaportu.RaportZastepnikow, GrupyRaportow.OGOLNE);
            }
            if (kosztSprzedazy)
            {
                this.DodajRaport(TypRaportu.KosztSprzedazy, GrupyRaportow.SPRZEDAZ);
            }
            if (zamowieniaInternetowe)
            {
                this.DodajRaport(TypRaportu.ZamowieniaInternetowe, GrupyRaportow.SPRZEDAZ);
            }
            if (raportZamowien)
            {
                this.DodajRaport(TypRaportu.RaportZamowien, GrupyRaportow.OGOLNE);
            }
            // The deleted-documents report is listed when any of the three codes passes on all
            // branches.
            if (skasowaneSD || skasowaneSR || skasowaneUP)
            {
                this.DodajRaport(TypRaportu.SkasowaneDokumenty, GrupyRaportow.SPRZEDAZ);
            }
            if (zakupyZwroty)
            {
                this.DodajRaport(TypRaportu.RaportZakupyZwroty, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaPrefiksy.Enabled)
            {
                this.DodajRaport(TypRaportu.RaportDokumentyWgPrefiks, GrupyRaportow.SPRZEDAZ);
            }
            if (rozneDatyDostawy)
            {
                this.DodajRaport(TypRaportu.FakturyRozneDatyDostawy, GrupyRaportow.SPRZEDAZ);
            }
            if (dokumentyXpertis)
            {
                this.DodajRaport(TypRaportu.DokumentyXpertis, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaWierzytelnosciZest.Enabled)
            {
                this.DodajRaport(TypRaportu.WierzytelnosciZest, GrupyRaportow.ROZLICZENIA);
            }
            if (akcjaKomis.Enabled)
            {
                this.DodajRaport(TypRaportu.SprzedazKomisowa, GrupyRaportow.SPRZEDAZ);
            }
            if (CLUzytkownik.Uzytkownik.Admin)
            {
                this.DodajRaport(TypRaportu.LogowaniePB, GrupyRaportow.OGOLNE);
            }
            if (wyprzedaz)
            {
                this.DodajRaport(TypRaportu.Wyprzedaz, GrupyRaportow.SPRZEDAZ);
            }
            if (akcjaBledneKody.Enabled)
            {
                this.DodajRaport(TypRaportu.RemanentBledneKody, GrupyRaportow.MAGAZYN);
            }
            if (towarNaLokalizacje)
            {
                this.DodajRaport(TypRaportu.RaportTowaruNaLokalizacje, GrupyRaportow.WMS);
            }
            if (wydanieTowaru)
            {
                this.DodajRaport(TypRaportu.RaportWydanieTowaru, GrupyRaportow.WMS);
            }
            if (kodyGtu)
            {
                this.DodajRaport(TypRaportu.RaportKodyGTUNaDokumentach, GrupyRaportow.OGOLNE);
            }
            if (artGtuMpp)
            {
                this.DodajRaport(TypRaportu.RaportArtGtuMpp, GrupyRaportow.OGOLNE);
            }
            if (motoProfit)
            {
                this.DodajRaport(TypRaportu.MotoProfit, GrupyRaportow.OGOLNE);
            }
        }

        /// <summary>
        /// Adds one tile using the enum name as the key, the caption from nazwaRaportu as the text
        /// and image 0, the only image in imageList1. If the type has no caption, the dictionary
        /// indexer throws KeyNotFoundException.
        /// </summary>
        private void DodajRaport(TypRaportu typ, GrupyRaportow grupa)
        {
            ListViewItem item = this.lvRaporty.Items.Add(typ.ToString(), nazwaRaportu[typ], 0);
            // The double-click handler reads this Tag back to choose the form to open.
            item.Tag = typ;
            // Looks up the group by the same string StworzListeRaportow used to create it.
            item.Group = this.lvRaporty.Groups[grupa.ToString()];
        }

        /// <summary>
        /// Takes the first selected item, casts its Tag back to TypRaportu and builds the matching
        /// report form. Types without a case leave form null, so nothing opens. Each successful
        /// double-click creates a new form instance, so the same report can be open more than once.
        /// </summary>
        private void lvRaporty_DoubleClick(object sender, EventArgs e)
        {
            Form form = null;
            switch ((TypRaportu)this.lvRaporty.SelectedItems[0].Tag)
            {
                case TypRaportu.SprzedazNaDzien:
                    form = new FmSprzedazDzien();
                    break;

                case TypRaportu.SprzedazDok:
                    form = new FmDokumentySprzed();
                    break;

                case TypRaportu.WartoscDok:
                    form = new FmWartoscDok();
                    break;

                case TypRaportu.ArtykulyNierotujace:
                    form = new FmArtNierotujace();
                    break;

                case TypRaportu.UtraconaSprzedaz:
                    form = new FmSprzedazUtracona();
                    break;

                case TypRaportu.StanyMag:
                    form = new FmStanyMagazynowe();
                    break;

                case TypRaportu.RaportCalosciowy:
                    form = new FmRaportCaloscowy();
                    break;

                case TypRaportu.Wierzytelnosci:
                    // Receivables and liabilities share one form class; the report type passed in
                    // tells it which of the two to show.
                    form = new FmRozliczenia(TypRaportu.Wierzytelnosci);
                    break;

                case TypRaportu.Zobowiazania:
                    form = new FmRozliczenia(TypRaportu.Zobowiazania);
                    break;

                case TypRaportu.DokumentyPlatnosci:
                    form = new FmRaportDokumentyPlatnosc();
                    break;

                case TypRaportu.SprzedazGrupyTowarowej:
                    form = new FmRaportSpGrupTow();
                    break;

                case TypRaportu.RaportRabaty:
                    form = new FmRaportGrupRab();
                    break;

                case TypRaportu.UsunietePozycjeWZ:
                    form = new FmRaportSkasowanePozWZ();
                    break;

                case TypRaportu.DokumentyWgTras:
                    form = new FmDokumentyWgTras();
                    break;

                case TypRaportu.ZablokowaniKontr:
                    form = new FmZablokowaniKontr();
                    break;

                case TypRaportu.ArtSprzedazDzien:
                    form = new FmArtSprzedazDzien();
                    break;

                case TypRaportu.RaportRezerwacji:
                {
                    // A contractor picker is shown modally before the reservation report can open.
                    // OK and Ignore both continue to the report with whatever
                    // ZwrocWybranegoKontrahenta returns; any other result, such as closing the
                    // dialog, opens nothing.
                    FmWyborKontr kontr = new FmWyborKontr(0);
                    kontr.ShowDialog();
                    if ((kontr.DialogResult != DialogResult.OK) && (kontr.DialogResult != DialogResult.Ignore))
                    {
                        form = null;
                        break;
                    }
                    form = new FmRaportRezerwacji(kontr.ZwrocWybranegoKontrahenta());
                    break;
                }
                case TypRaportu.RaportUprawnieniaUzytkownikow:
                    form = new FmUprawnieniaUzytkownikow();
                    break;

                case TypRaportu.ZestawienieZakupow:
                    form = new FmZestawienieZakupow();
                    break;

                case TypRaportu.ZestawienieWzPozycje:
                    form = new FmRaportZestawienieWzPozycje();
                    break;

                case TypRaportu.EksportKontrahentow:
                    form = new FmEksportKontrahentow();
                    break;

                case TypRaportu.ZestawienieWZ:
                {
                    FmZestawienieWZ zwz = new FmZestawienieWZ();
                    // This form and the two others below receive FmWynikRaportu.EksportDoPlikuCSV
                    // as a delegate, so their CSV export goes through that shared routine.
                    zwz.UstawMetodeEksportuDoCSV(new FmZestawienieWZ.DEksportDoPlikuCSV(FmWynikRaportu.EksportDoPlikuCSV));
                    form = zwz;
                    break;
                }
                case TypRaportu.DokumentyMM:
                {
                    FmDokumentyMM cm = new FmDokumentyMM();
                    cm.UstawMetodeEksportuDoCSV(new FmDokumentyMM.DEksportDoPlikuCSV(FmWynikRaportu.EksportDoPlikuCSV));
                    form = cm;
                    break;
                }
                case TypRaportu.RaportObrotyPracownikow:
                    form = new FmObrotyPracownikow();
                    break;

                case TypRaportu.RaportZastepnikow:
                    form = new FmZastepniki();
                    break;

                case TypRaportu.KosztSprzedazy:
                    form = new FmKosztSprzedazy();
                    break;

                case TypRaportu.ZamowieniaInternetowe:
                    form = new FmZamowieniaInternet();
                    break;

                case TypRaportu.RaportZamowien:
                    form = new FmRaportZamowien();
                    break;

                case TypRaportu.SkasowaneDokumenty:
                    form = new FmSkasowaneDokumenty();
                    break;

                case TypRaportu.RaportDokumentyWgPrefiks:
                    form = new FmRaportDokumentyPrefiksy();
                    break;

                case TypRaportu.FakturyRozneDatyDostawy:
                {
                    FmRaportFakturaVatDataDostawy ydostawy = new FmRaportFakturaVatDataDostawy();
                    ydostawy.UstawMetodeEksportuDoCSV(new FmRaportFakturaVatDataDostawy.DEksportDoPlikuCSV(FmWynikRaportu.EksportDoPlikuCSV));
                    form = ydostawy;
                    break;
                }
                case TypRaportu.DokumentyXpertis:
                    form = new FmDokumentyXpertis();
                    break;

                case TypRaportu.RaportZgodnoscStanow:
                    form = new FmZgodnoscStanow();
                    break;

                case TypRaportu.WierzytelnosciZest:
                    form = new FmWierzytelnosciZestawienie();
                    break;

                case TypRaportu.SprzedazKomisowa:
                    form = new FmRaportKomisowy();
                    break;

                case TypRaportu.LogowaniePB:
                    form = new FmLogowanie();
                    break;

                case TypRaportu.Wyprzedaz:
                    form = new FmWyprzedaz();
                    break;

                case TypRaportu.RemanentBledneKody:
                    form = new FmRaportRemBledneKody();
                    break;

                case TypRaportu.RaportZakupyZwroty:
                    form = new FmZakupyZwroty();
                    break;

                case TypRaportu.RaportTowaruNaLokalizacje:
                    form = new FmRaportTowarNaLokalizacja();
                    break;

                case TypRaportu.RaportWydanieTowaru:
                    form = new FmRaportWydanieTowaru();
                    break;

                case TypRaportu.RaportKodyGTUNaDokumentach:
                    form = new FmRaportKodyGTUNaDokumentach();
                    break;

                case TypRaportu.RaportArtGtuMpp:
                    form = new FmRaportArtGtuMpp();
                    break;

                case TypRaportu.MotoProfit:
                    form = new FmRaportMotoProfit();
                    break;
            }
            // The form is embedded as a child control instead of opening as its own window.
            // TopLevel must be cleared before Parent is set, because WinForms refuses to add a
            // top-level form as a child control.
            if (form != null)
            {
                form.TopLevel = false;
                form.Parent = this;
                // Moves the new form to the front of the z-order, and thus to the start of the
                // Controls collection that the Escape handler scans.
                form.BringToFront();
                form.Show();
            }
        }

        /// <summary>
        /// Escape closes one embedded report per key press. It closes the first Form it finds among
        /// the child controls and returns, and it closes the module only when no report is open.
        /// Backspace is handled here rather than in KeyPress so that it can shorten the search
        /// text.
        /// </summary>
        private void FmRaporty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                foreach (Control control in base.Controls)
                {
                    if (control is Form)
                    {
                        (control as Form).Close();
                        return;
                    }
                }
                // Reached only when no child control is a Form.
                base.Close();
            }
            if (this.lvRaporty.Focused && (e.KeyCode == Keys.Back))
            {
                // The length guard keeps Substring from receiving -1 when the box is already
                // empty. For example, "rab" becomes "ra".
                if (this.edWyszukiwanie.Text.Length > 0)
                {
                    this.edWyszukiwanie.Text = this.edWyszukiwanie.Text.Substring(0, this.edWyszukiwanie.Text.Length - 1);
                }
                // Marks the key as consumed so the list does not act on Backspace itself.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the caption-to-item map from the current list items. Two items with the same
        /// caption after upper-casing would share one key, and the later item would replace the
        /// earlier one.
        /// </summary>
        private void ZapamietajMapeRaportow()
        {
            this._ListaSkladnikow = new Dictionary<string, ListViewItem>();

            foreach (ListViewItem item in lvRaporty.Items)
            {
                _ListaSkladnikow[item.Text.ToUpper()] = item;
            }
        }

        /// <summary>
        /// Appends each printable key typed while the list has focus to the search box. Backspace
        /// (8) and Escape (27) are excluded because the KeyDown handler already deals with them.
        /// </summary>
        private void FmRaporty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!lvRaporty.Focused)
            {
                return;
            }
            if ((e.KeyChar != 8) && (e.KeyChar != 27))
            {
                edWyszukiwanie.Text = edWyszukiwanie.Text + e.KeyChar.ToString();
                // Marking the key as handled keeps the ListView's own type-ahead search from also
                // moving the selection.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Re-evaluates the selection of every mapped item each time the search text changes. An
        /// empty text clears all selections. Otherwise, an item is selected when its upper-cased
        /// caption contains the upper-cased search text anywhere, so several items can be selected
        /// at once. For example, "rab" becomes "RAB", which selects "Zestawienie rabatów" because
        /// "ZESTAWIENIE RABATÓW" contains it.
        /// </summary>
        private void edWyszukiwanie_TextChanged(object sender, EventArgs e)
        {
            foreach (System.Collections.Generic.KeyValuePair<string, ListViewItem> item in _ListaSkladnikow)
            {
                if (string.IsNullOrEmpty(edWyszukiwanie.Text))
                {
                    item.Value.Selected = false;
                }
                else
                {
                    item.Value.Selected = (item.Key.Contains(edWyszukiwanie.Text.ToUpper()));
                }
            }

            // Forces the list to repaint and re-lay out so that the changed selection shows at
            // once, even while the focus may sit elsewhere.
            lvRaporty.Invalidate();
            lvRaporty.PerformLayout();
        }

        /// <summary>
        /// Admins always pass. Otherwise, the permission counts only when the number of branches
        /// where the user holds the code equals the total number of branches. For example, with 3
        /// branches, holding the code on 2 gives false and holding it on 3 gives true. Only the
        /// counts are compared, not which branches they are.
        /// </summary>
        private bool SprawdzUprawnienieNaWszystkichFiliach(string kodUprawnienia)
        {
            if (CLUzytkownik.Uzytkownik.Admin)
            {
                return true;
            }
            var filieUzytkownika = CLUzytkownik.ZwrocFilieZUprawnieniem(kodUprawnienia);
            var wszystkieFilie = CLListaFilii.ZwrocSlownikIdSkrot();
            return filieUzytkownika.Count == wszystkieFilie.Count;
        }

        /// <summary>
        /// Designer-built layout. The search box sits above the list and is read-only. The list
        /// stretches with the form on all four sides and uses an image list holding a single image,
        /// which DodajRaport uses as index 0. The double-click, key-down, key-press and
        /// text-changed handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRaporty));
            this.edWyszukiwanie = new System.Windows.Forms.TextBox();
            this.lvRaporty = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // edWyszukiwanie
            // 
            this.edWyszukiwanie.Location = new System.Drawing.Point(18, 8);
            this.edWyszukiwanie.Name = "edWyszukiwanie";
            this.edWyszukiwanie.ReadOnly = true;
            this.edWyszukiwanie.Size = new System.Drawing.Size(142, 20);
            this.edWyszukiwanie.TabIndex = 4;
            this.edWyszukiwanie.TextChanged += new System.EventHandler(this.edWyszukiwanie_TextChanged);
            // 
            // lvRaporty
            // 
            this.lvRaporty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRaporty.BackColor = System.Drawing.SystemColors.Control;
            this.lvRaporty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvRaporty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvRaporty.LargeImageList = this.imageList1;
            this.lvRaporty.Location = new System.Drawing.Point(14, 33);
            this.lvRaporty.Name = "lvRaporty";
            this.lvRaporty.Size = new System.Drawing.Size(616, 557);
            this.lvRaporty.TabIndex = 3;
            this.lvRaporty.UseCompatibleStateImageBehavior = false;
            this.lvRaporty.DoubleClick += new System.EventHandler(this.lvRaporty_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 600;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "01.png");
            // 
            // FmRaporty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(644, 599);
            this.Controls.Add(this.edWyszukiwanie);
            this.Controls.Add(this.lvRaporty);
            this.Name = "FmRaporty";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmRaporty_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FmRaporty_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The member names double as ListView group keys through ToString. Renaming a member still
        /// matches both the creation and the lookup, since both use the same call.
        /// </summary>
        public enum GrupyRaportow
        {
            SPRZEDAZ,
            OBROT,
            MAGAZYN,
            OGOLNE,
            ROZLICZENIA,
            WMS
        }

        /// <summary>
        /// Values travel through item Tags and item keys. A member can be shown only if
        /// nazwaRaportu gives it a caption and the double-click switch has a case for it. A member
        /// without a case appears in the list but opens nothing.
        /// </summary>
        public enum TypRaportu
        {
            SprzedazNaDzien,
            SprzedazDok,
            WartoscDok,
            ArtykulyNierotujace,
            UtraconaSprzedaz,
            StanyMag,
            ObrotyUzyt,
            RaportCalosciowy,
            Analiza_TOP,
            Wierzytelnosci,
            Zobowiazania,
            DokumentyPlatnosci,
            SprzedazGrupyTowarowej,
            RaportRabaty,
            UsunietePozycjeWZ,
            DokumentyWgTras,
            ZablokowaniKontr,
            ArtSprzedazDzien,
            WierzytelnosciZest,
            RaportRezerwacji,
            RaportUprawnieniaUzytkownikow,
            ZestawienieZakupow,
            ZestawienieWzPozycje,
            EksportKontrahentow,
            ZestawienieWZ,
            RaportDokumentyWgPrefiks,
            DokumentyMM,
            RaportObrotyPracownikow,
            RaportZastepnikow,
            RaportZgodnoscStanow,
            RaportZakupyZwroty,
            KosztSprzedazy,
            ZamowieniaInternetowe,
            RaportZamowien,
            SkasowaneDokumenty,
            DokumentyXpertis,
            FakturyRozneDatyDostawy,
            SprzedazKomisowa,
            LogowaniePB,
            Wyprzedaz,
            RemanentBledneKody,
            RaportWydanieTowaru,
            RaportTowaruNaLokalizacje,
            RaportKodyGTUNaDokumentach,
            RaportArtGtuMpp,
            MotoProfit
        }
    }
}
