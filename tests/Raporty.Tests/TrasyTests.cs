/*
 * Integration tests for reports that group sales documents and WZ documents by route, by delivery,
 * by customer and by delivery month. Each test opens a DaneTestowe scope, seeds shared rows
 * through Podstawa, and then either drives a form or calls a ZW query class directly. Forms are
 * driven by setting their controls through the Odbicie helpers, which reach them by field name,
 * and by invoking click or key handlers the same way. Results are read back from ContainerListView
 * items, export tables or captured CSV lines. Global CLOgolne settings that a test changes are
 * saved first and restored in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProfiBiznesRynkowy.Dostawy.Queries.Queries;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using Xunit;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class TrasyTests
    {
        /// <summary>
        /// Fixed base day from which every document date is offset. It falls on a Monday, and the
        /// delivery-day test's weekday ranges depend on that.
        /// </summary>
        private static readonly DateTime Marzec = new DateTime(2031, 3, 3);

        /// <summary>
        /// Returns the texts of the chosen sub-item columns in the order given, so one assertion
        /// can check several cells of a row.
        /// </summary>
        private static string[] Teksty(ContainerListViewItem item, params int[] kolumny)
        {
            return kolumny.Select(k => item.SubItems[k].Text).ToArray();
        }

        /// <summary>
        /// Filia z magazynem, artykuł i stawka 23%, wspólne dla danych testów.
        /// </summary>
        private sealed class Podstawa
        {
            public readonly DaneTestowe Dane;
            /// <summary>
            /// Each field holds the key that Wstaw returned for the inserted row. Later helpers use
            /// these keys as foreign keys.
            /// </summary>
            public readonly int Filia, Magazyn, Art, Vat, Uzyt;

            public Podstawa(DaneTestowe dane, string skrot)
            {
                Dane = dane;
                // The logged-in user's id is stored as uzyt_id on every document. Test 1 later
                // expects a user group captioned from this login.
                Uzyt = dane.ZalogujAdministratora("test_" + skrot);
                Filia = dane.Wstaw("filia", "filia_id", new { skrot });
                // The branch is inserted before the warehouse because the warehouse row refers to
                // Filia. Every WZ from Wz goes to this warehouse.
                Magazyn = dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = Filia, skrot });
                // Every position gets this 23% rate. The 8.05 VAT on 35 net in test 5 and the 46
                // VAT on 200 net in test 7 follow from it.
                Vat = dane.Wstaw("s_stawka_vat", "nr_stawki_vat", new { symbol = "23", procent_vat = 23m });
                Art = dane.Wstaw("artykul", "art_id", new { prefiks = "TT", indeks = skrot, nazwa = "Art " + skrot });
                // Formatki wiążą słowniki tras i sposobów płatności z listami; pusty słownik Mono odrzuca.
                dane.Wstaw("trasa", "trasa_id", new { kod = "TR" + skrot });
                dane.Wstaw("s_sposob_platnosci", "sposob_platnosci_id", new { nazwa = "SP " + skrot });
            }

            /// <summary>
            /// Inserts a customer. Route, fiks and nr_obslugi stay null unless given, and the
            /// filters in tests 2, 3 and 6 key on exactly these columns.
            /// </summary>
            public int Kontrahent(string skrot, int? trasa = null, string fiks = null, int? obsluga = null)
            {
                return Dane.Wstaw("kontrahent", "kontr_id", new { skrot, trasa_id = trasa, fiks, nr_obslugi = obsluga });
            }

            public int Sprzedaz(string numer, int kontr, DateTime data, decimal netto, string rodzaj = "F", int? sposob = null, int? filia = null)
            {
                // VAT is always stored as 23% of net, so 1000 net gets 230 VAT. The branch falls
                // back to the base branch unless another one is passed.
                return Dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj, numer, data_wystawienia = data, kontr_id = kontr,
                    filia_id = filia ?? Filia, uzyt_id = Uzyt, netto, vat = netto * 0.23m, sposob_platnosci_id = sposob });
            }

            /// <summary>
            /// WZ z pozycjami (ilość, cena, cena zakupu, akcja docelowa pozycji).
            /// </summary>
            public int Wz(string numer, int kontr, DateTime data, int? doksp, string docelowo, params object[][] pozycje)
            {
                // The document is inserted first because each position row needs its dokmag_id.
                // doksp links the WZ to a sale, and null leaves it unlinked.
                int id = Dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "W", numer, nr_magazynu = Magazyn, kontr_id = kontr,
                    data_wystawienia = data, uzyt_id = Uzyt, doksp_id = doksp, docelowo });
                foreach (object[] p in pozycje)
                    Dane.Wstaw("pozycja", "poz_id", new { dokmag_id = id, art_id = Art, ilosc = (decimal)p[0], cena = (decimal)p[1],
                        cena_zakupu = (decimal)p[2], nr_stawki_vat = Vat, docelowo = (string)p[3] });
                return id;
            }
        }

        /// <summary>
        /// Builds a position array for Wz. Its decimal parameters turn integer literals such as
        /// Poz(2, 500, 400) into boxed decimals, so the (decimal) unboxing in Wz works.
        /// </summary>
        private static object[] Poz(decimal ilosc, decimal cena, decimal zakup = 0, string docelowo = "N")
        {
            return new object[] { ilosc, cena, zakup, docelowo };
        }

        private static ContainerListViewItem Grupa(ContainerListView lista, string tekst)
        {
            // Finds a top-level group by its caption. Single throws if the caption is missing or
            // appears twice, so the test also fails on duplicate groups.
            return lista.Items.ToList().Single(i => i.Text == tekst);
        }

        [Fact]
        public void DokumentyWgTras_SprzedazWgTrasZMarzaINettoBruttoPodCtrlB()
        {
            // NettoBrutto is process-wide state that Ctrl+B flips, so it is saved here and
            // restored in finally.
            bool nettoBrutto = CLOgolne.NettoBrutto;
            using (var dane = new DaneTestowe())
            {
                var p = new Podstawa(dane, "trasy1");
                int trasaA = dane.Wstaw("trasa", "trasa_id", new { kod = "TRA1", nazwa = "Trasa A" });
                int trasaB = dane.Wstaw("trasa", "trasa_id", new { kod = "TRB1", nazwa = "Trasa B" });
                // kBez has no route, so its FC/1 sale should land in the group with an empty
                // caption.
                int kA = p.Kontrahent("KA1", trasaA), kB = p.Kontrahent("KB1", trasaB), kBez = p.Kontrahent("KC1");
                int fa = p.Sprzedaz("FA/1", kA, Marzec, 1000m);
                p.Wz("WZ/1", kA, Marzec, fa, "F", Poz(2, 500, 400));
                // PA/1 is of kind "P". It stays out of the first calculation and only shows up
                // after chbDolaczDokumentyKasowe is checked.
                p.Sprzedaz("PA/1", kA, Marzec, 100m, "P");
                int fb = p.Sprzedaz("FB/1", kB, Marzec.AddDays(1), 200m);
                p.Wz("WZ/2", kB, Marzec, fb, "F", Poz(1, 200, 150));
                p.Sprzedaz("FC/1", kBez, Marzec.AddDays(2), 50m);
                // FA/2 lies five days after Marzec, outside the up-to-Marzec+4 range, so no total
                // counts it.
                p.Sprzedaz("FA/2", kA, Marzec.AddDays(5), 70m);
                try
                {
                    CLOgolne.NettoBrutto = true;
                    var f = new FmDokumentyWgTras();
                    Pole<DateTimePicker>(f, "edDataOd").Value = Marzec;
                    Pole<DateTimePicker>(f, "edDataDo").Value = Marzec.AddDays(4);
                    Pole<CheckBox>(f, "chbFilia").Checked = true;
                    Pole<ComboBox>(f, "cbFilia").SelectedValue = p.Filia;
                    Kliknij(f, "btObliczSprzedaz_Click");
                    var lista = Pole<ContainerListView>(f, "tvRaport");

                    // Groups are expected in route-code order, with the routeless group (empty
                    // caption) after them and the Razem total row last.
                    Assert.Equal(new[] { "TRA1", "TRB1", "", "Razem" }, lista.Items.Select(i => i.Text));
                    var a = Grupa(lista, "TRA1");
                    Assert.Equal(new[] { "FA/1", "KA1" }, Teksty(a.Items.Single(), 1, 4));
                    // FA/1 sells 1000 net against WZ/1's purchase cost of 2×400 = 800. That leaves
                    // a margin of 200, which is 20% in column 6.
                    Assert.Equal(new[] { 1000m, 20m, 200m }, new[] { 2, 6, 7 }.Select(k => a.Items[0].SubItems[k].ToDecimal()));
                    Assert.Equal(1000m, a.SubItems[2].ToDecimal());
                    // Net total is 1000 + 200 + 50 = 1250. The margin is 200 + (200 − 150) + 50,
                    // where FC/1 has no WZ and counts its whole net as margin. That makes 300, or
                    // 24% of 1250.
                    Assert.Equal(new[] { 1250m, 24m, 300m }, new[] { 2, 6, 7 }.Select(k => Grupa(lista, "Razem").SubItems[k].ToDecimal()));

                    Pole<TabControl>(f, "tc").SelectedTab = Pole<TabPage>(f, "tpSp");
                    // The handler is called directly with Ctrl+B while the sales tab is selected.
                    // The assertions expect it to flip NettoBrutto and redisplay gross values.
                    Wywolaj(f, "tc_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.B));
                    Assert.False(CLOgolne.NettoBrutto);
                    Assert.Equal("Marża Brutto", lista.Columns[7].Text);
                    // The gross values are net times 1.23: 1000 → 1230 and 200 → 246. The margin
                    // percentage stays at 20. The total in the next line is 1250 × 1.23 = 1537.5.
                    Assert.Equal(new[] { 1230m, 20m, 246m }, new[] { 2, 6, 7 }.Select(k => a.SubItems[k].ToDecimal()));
                    Assert.Equal(1537.5m, Grupa(lista, "Razem").SubItems[2].ToDecimal());

                    Pole<CheckBox>(f, "chbDolaczDokumentyKasowe").Checked = true;
                    Pole<CheckBox>(f, "chbPodzialNaUzytkownikow").Checked = true;
                    // The new calculation runs while NettoBrutto is false. The group caption for
                    // the user comes from the login made by Podstawa.
                    Kliknij(f, "btObliczSprzedaz_Click");
                    var u = Grupa(lista, "Test test_trasy1");
                    Assert.Equal(new[] { "FA/1", "PA/1", "FB/1", "FC/1" }, u.Items.Select(i => i.SubItems[1].Text));
                    Wywolaj(f, "tc_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.B));
                    // The second Ctrl+B switches back to net. The user's total is 1000 + 100 + 200
                    // + 50 = 1350, with the cash document PA/1 included at 100.
                    Assert.Equal(1350m, u.SubItems[2].ToDecimal());
                    Assert.Equal(100m, u.Items[1].SubItems[2].ToDecimal());
                }
                finally
                {
                    CLOgolne.NettoBrutto = nettoBrutto;
                }
            }
        }

        [Fact]
        public void RaportDokumentyWgTras_FiltryTrasySposobuPlatnosciIFilii()
        {
            using (var dane = new DaneTestowe())
            {
                var p = new Podstawa(dane, "trasy2");
                // A second branch, so that F2/4 can be kept out by the branch filter.
                int inna = dane.Wstaw("filia", "filia_id", new { skrot = "TRI" });
                int trasa = dane.Wstaw("trasa", "trasa_id", new { kod = "TRA2" });
                int gotowka = dane.Wstaw("s_sposob_platnosci", "sposob_platnosci_id", new { nazwa = "Gotówka T" });
                int k = p.Kontrahent("KA2", trasa), kBez = p.Kontrahent("KB2");
                p.Sprzedaz("F2/1", k, Marzec, 10m, "F", gotowka);
                p.Sprzedaz("F2/2", k, Marzec, 10m);
                p.Sprzedaz("F2/3", kBez, Marzec, 10m, "F", gotowka);
                p.Sprzedaz("F2/4", k, Marzec, 10m, "F", gotowka, inna);

                // Runs the report for the single day Marzec and keeps only this test's F2/
                // numbers, so other rows in the database do not matter.
                Func<int[], int, int, string[]> numery = (filie, trasaId, sposob) => new ZWRaport()
                    .RaportDokumentyWgTras(Marzec, Marzec, filie, trasaId, sposob, false, false).AsEnumerable()
                    .Select(r => r.Field<string>("numer")).Where(n => n.StartsWith("F2/")).ToArray();
                // With no branch list, route 0 and payment method 0, nothing is filtered. The
                // documents with a route come first and routeless F2/3 comes last.
                Assert.Equal(new[] { "F2/1", "F2/2", "F2/4", "F2/3" }, numery(null, 0, 0));
                // Restricting to the base branch and the route drops F2/3, which has no route, and
                // F2/4, which is in the other branch.
                Assert.Equal(new[] { "F2/1", "F2/2" }, numery(new[] { p.Filia }, trasa, 0));
                // The payment filter keeps only the gotowka documents of the base branch, so F2/1
                // and F2/3 remain.
                Assert.Equal(new[] { "F2/1", "F2/3" }, numery(new[] { p.Filia }, 0, gotowka));
            }
        }

        [Fact]
        public void DokumentyWgTras_WzDostawyWgTrasZNumeramiSprzedazy()
        {
            using (var dane = new DaneTestowe())
            {
                var p = new Podstawa(dane, "trasy3");
                int dostawa = dane.Wstaw("dostawa", "dostawa_id", new { nazwa = "Dostawa T3", dni_dostaw = 1 });
                int inna = dane.Wstaw("dostawa", "dostawa_id", new { nazwa = "Inna T3", dni_dostaw = 1 });
                int trasaA = dane.Wstaw("trasa", "trasa_id", new { kod = "TRA3", nazwa = "Trasa A3" });
                int trasaB = dane.Wstaw("trasa", "trasa_id", new { kod = "TRB3", nazwa = "Trasa B3" });
                int trasaC = dane.Wstaw("trasa", "trasa_id", new { kod = "TRC3", nazwa = "Trasa C3" });
                // Delivery "dostawa" covers routes A and B, and "inna" covers only C. That keeps
                // W3/4 for customer kC out of the first result.
                dane.Wstaw("dostawa_trasa", "dostawa_id", new { dostawa_id = dostawa, trasa_id = trasaA });
                dane.Wstaw("dostawa_trasa", "dostawa_id", new { dostawa_id = dostawa, trasa_id = trasaB });
                dane.Wstaw("dostawa_trasa", "dostawa_id", new { dostawa_id = inna, trasa_id = trasaC });
                int kA = p.Kontrahent("KA3", trasaA), kB = p.Kontrahent("KB3", trasaB), kC = p.Kontrahent("KC3", trasaC);
                int fa = p.Sprzedaz("F3/1", kA, Marzec, 10m);
                // W3/1 is linked to sale F3/1, and the others are unlinked. W3/5 lies at Marzec+2,
                // outside the Marzec..Marzec+1 range.
                p.Wz("W3/1", kA, Marzec, fa, "F");
                p.Wz("W3/2", kA, Marzec.AddDays(1), null, "F");
                p.Wz("W3/3", kB, Marzec, null, "F");
                p.Wz("W3/4", kC, Marzec, null, "F");
                p.Wz("W3/5", kB, Marzec.AddDays(2), null, "F");

                var f = new FmDokumentyWgTras();
                Pole<DateTimePicker>(f, "edDataOdWZ").Value = Marzec;
                Pole<DateTimePicker>(f, "edDataDoWZ").Value = Marzec.AddDays(1);
                Pole<ComboBox>(f, "cbDostawy").SelectedValue = dostawa;
                Kliknij(f, "btObliczWz_Click");
                var lista = Pole<ContainerListView>(f, "tvRaportWZ");
                Assert.Equal(new[] { "Trasa A3", "Trasa B3" }, lista.Items.Select(i => i.Text));
                Assert.Equal(new[] { "W3/1", "W3/2" }, lista.Items[0].Items.Select(i => i.SubItems[1].Text));
                // Each WZ row's Tag is expected to hold the linked sale's number, or an empty
                // string when the WZ has none.
                Assert.Equal(new[] { "F3/1", "" }, lista.Items[0].Items.Select(i => i.Tag));
                Assert.Equal(new[] { "W3/3", "KB3" }, Teksty(lista.Items[1].Items.Single(), 1, 2));
                // The unlinked W3/3 row is expected to come up checked.
                Assert.Equal(CheckState.Checked, lista.Items[1].Items[0].CheckBoxState);

                // Turning on the route filter on top of the delivery narrows the result to route
                // B's group.
                Pole<CheckBox>(f, "chbTrasaWZ").Checked = true;
                Pole<ComboBox>(f, "cbTrasaWZ").SelectedValue = trasaB;
                Kliknij(f, "btObliczWz_Click");
                Assert.Equal(new[] { "Trasa B3" }, lista.Items.Select(i => i.Text));
            }
        }

        [Fact]
        public void DokumentyWgTras_DostawyTylkoZDniemTygodniaWZakresie()
        {
            using (var dane = new DaneTestowe())
            {
                new Podstawa(dane, "trasy4");
                int poniedzialek = dane.Wstaw("dostawa", "dostawa_id", new { nazwa = "Pon T4", dni_dostaw = 1 });
                // The values are day-of-week flags, matching the variable names (Monday, Sunday,
                // Wednesday with Friday). They combine with bitwise or, as 4 | 16 shows.
                int niedziela = dane.Wstaw("dostawa", "dostawa_id", new { nazwa = "Nd T4", dni_dostaw = 64 });
                int srodaPiatek = dane.Wstaw("dostawa", "dostawa_id", new { nazwa = "Śr Pt T4", dni_dostaw = 4 | 16 });
                var wlasne = new[] { poniedzialek, niedziela, srodaPiatek };

                var f = new FmDokumentyWgTras();
                var od = Pole<DateTimePicker>(f, "edDataOdWZ");
                var doDnia = Pole<DateTimePicker>(f, "edDataDoWZ");
                var dostawy = Pole<ComboBox>(f, "cbDostawy");
                // Reads the delivery ids currently offered in the combo and keeps only this test's
                // three, sorted, so unrelated deliveries are ignored.
                Func<int[]> widoczne = () => dostawy.Items.Cast<KeyValuePair<int, string>>().Select(d => d.Key).Where(wlasne.Contains).OrderBy(k => k).ToArray();

                // Marzec..Marzec+1 covers Monday and Tuesday, so only the Monday delivery is
                // offered.
                od.Value = Marzec;
                doDnia.Value = Marzec.AddDays(1);
                Assert.Equal(new[] { poniedzialek }, widoczne());
                // The end date is moved first, so the start never passes the end. Friday to Sunday
                // (Marzec+4..+6) matches the Sunday and Wednesday/Friday deliveries.
                doDnia.Value = Marzec.AddDays(6);
                od.Value = Marzec.AddDays(4);
                Assert.Equal(new[] { niedziela, srodaPiatek }, widoczne());
                // A range of Tuesday only matches none of the three deliveries.
                od.Value = Marzec.AddDays(1);
                doDnia.Value = Marzec.AddDays(1);
                Assert.Empty(widoczne());

                // Eksport WZ bez dostawy (także gdy w bazie są inne dostawy) kończy komunikat 523, zanim pojawi się okno zapisu.
                dostawy.SelectedIndex = -1;
                var okna = new List<string>();
                var zamykanie = new Timer { Interval = 300 };
                // A WinForms Timer ticks on the UI thread while a modal dialog pumps messages. It
                // records each open modal form's title and closes the form, so the click below
                // returns instead of blocking.
                zamykanie.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(o => o.Modal).ToList().ForEach(o => { okna.Add(o.Text); o.Close(); });
                zamykanie.Start();
                Pole<TabControl>(f, "tc").SelectedTab = Pole<TabPage>(f, "tpWZ");
                Kliknij(f, "btEksport_Click");
                zamykanie.Stop();
                // Exactly one modal form, titled with the application name, is expected before the
                // handler returns.
                Assert.Equal(new[] { CLOgolne.NazwaAplikacji }, okna);
            }
        }

        [Fact]
        public void ZestawienieWzPozycje_DokumentyZPozycjamiINierozliczonymi()
        {
            // AktualnieWybranaFilia is global and is set to the test branch, so it is saved and
            // restored in finally.
            int filia = CLOgolne.AktualnieWybranaFilia;
            using (var dane = new DaneTestowe())
            {
                var p = new Podstawa(dane, "trasy5");
                CLOgolne.AktualnieWybranaFilia = p.Filia;
                int k = p.Kontrahent("KA5");
                int fa = p.Sprzedaz("F5/1", k, Marzec, 10m);
                // W5/1 is unlinked, with positions 2×12.5 = 25 (G) and 1×10 = 10 (F). W5/2 is
                // linked to sale fa. W5/3 at Marzec+2 falls outside the range.
                p.Wz("W5/1", k, Marzec, null, "G", Poz(2, 12.5m, 0, "G"), Poz(1, 10, 0, "F"));
                p.Wz("W5/2", k, Marzec.AddDays(1), fa, "F", Poz(4, 2.5m));
                p.Wz("W5/3", k, Marzec.AddDays(2), null, "F", Poz(1, 1));
                try
                {
                    var f = new FmRaportZestawienieWzPozycje();
                    Pole<CheckBox>(f, "chbDataOd").Checked = true;
                    Pole<DateTimePicker>(f, "edDataOd").Value = Marzec;
                    Pole<DateTimePicker>(f, "edDataDo").Value = Marzec.AddDays(1);
                    Kliknij(f, "btWykonaj_Click");
                    var lista = Pole<ContainerListView>(f, "clvWZ");
                    Assert.Equal(new[] { "W5/1", "W5/2" }, lista.Items.Select(i => i.SubItems[0].Text));
                    var w1 = lista.Items[0];
                    // W5/1 gives net 35, VAT 35 × 0.23 = 8.05, gross 43.05, and unsettled 35
                    // because no sale is linked.
                    Assert.Equal(new[] { 35m, 8.05m, 43.05m, 35m }, new[] { 1, 2, 3, 4 }.Select(c => w1.SubItems[c].ToDecimal()));
                    Assert.Equal(new[] { "G", "KA5" }, Teksty(w1, 7, 8));
                    // Decimal commas are turned into dots so the check does not depend on the
                    // culture's separator.
                    Assert.Equal(new[] { "TT trasy5 (Art trasy5)", "25.00", "2.000", "12.50", "25.00", "G" },
                        Teksty(w1.Items[0], 0, 1, 2, 3, 4, 7).Select(t => t.Replace(',', '.')));
                    // W5/2 is linked to a sale, so its unsettled amount is 0. The totals below
                    // count only W5/1: 35 across one document.
                    Assert.Equal(0m, lista.Items[1].SubItems[4].ToDecimal());
                    Assert.Equal(35m, Pole<TextBox>(f, "tbKwotaNierozliczona").Text.ToDecimal());
                    Assert.Equal("1", Pole<TextBox>(f, "tbIloscNierozliczonychWz").Text);

                    var eksport = Pole<DataTable>(f, "dtExport");
                    // Five rows fit two document rows plus three position rows. Row 0 carries
                    // W5/1's number and row 1 carries its first position.
                    Assert.Equal(5, eksport.Rows.Count);
                    Assert.Equal("W5/1", eksport.Rows[0]["Nr dokumentu"]);
                    // The first position has net 25, gross 25 × 1.23 = 30.75 and VAT 5.75. Its
                    // unit gross is 12.5 × 1.23 = 15.375, shown as 15.38.
                    Assert.Equal(new object[] { 25m, 30.75m, 5.75m, 15.38m }, new[] { "Netto PLN", "Brutto PLN", "Vat PLN", "Cena brutto za szt." }.Select(c => eksport.Rows[1][c]));
                }
                finally
                {
                    CLOgolne.AktualnieWybranaFilia = filia;
                }
            }
        }

        [Fact]
        public void ZwrocWz_FiltryObslugiAkcjiKontrahentaFiliiISprzedawcy()
        {
            using (var dane = new DaneTestowe())
            {
                var p = new Podstawa(dane, "trasy6");
                int opiekun = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_trasy6o", nazwisko_imie = "Opiekun T6" });
                int inna = dane.Wstaw("filia", "filia_id", new { skrot = "TRI6" });
                int magazyn = dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = inna });
                // k1 and k2 share the fiks value FX6. Only k1 has the opiekun user in nr_obslugi.
                int k1 = p.Kontrahent("KA6", null, "FX6", opiekun), k2 = p.Kontrahent("KB6", null, "FX6"), k3 = p.Kontrahent("KC6");
                int fa = p.Sprzedaz("F6/1", k1, Marzec, 10m);
                p.Wz("W6/1", k1, Marzec, null, "F", Poz(1, 10, 0, "F"), Poz(1, 5, 0, "G"));
                p.Wz("W6/2", k2, Marzec, fa, "G", Poz(1, 1));
                p.Wz("W6/3", k3, Marzec.AddDays(1), null, "N", Poz(1, 1));
                p.Wz("W6/4", k3, Marzec.AddDays(5), null, "N", Poz(1, 1));
                int obcy = p.Wz("W6/5", k3, Marzec, null, "N", Poz(1, 1));
                // Wz always uses the base warehouse and user. This update moves W6/5 to the other
                // branch's warehouse and makes opiekun its issuer.
                ZWBaza.Wykonaj("update dokument_mag set nr_magazynu = @p0, uzyt_id = @p1 where dokmag_id = @p2", magazyn, opiekun, obcy);

                var zw = new ZWDokument();
                var filie = new[] { p.Filia, inna };
                // Joins the distinct W6/ numbers, sorted, into one string, so each call below can
                // be checked with one comparison.
                Func<DataTable, string> numery = dt => string.Join(",", dt.AsEnumerable().Select(r => r.Field<string>("numer")).Where(n => n.StartsWith("W6/")).Distinct().OrderBy(n => n));
                Assert.Equal("W6/1,W6/2,W6/3,W6/5", numery(zw.ZwrocWzRaport(Marzec, Marzec.AddDays(1), 0, ' ', false, int.MinValue, false, filie, null)));
                // DateTime.MinValue for both dates removes the date limit, so W6/4 at Marzec+5 is
                // included.
                Assert.Equal("W6/1,W6/2,W6/3,W6/4,W6/5", numery(zw.ZwrocWzRaport(DateTime.MinValue, DateTime.MinValue, 0, ' ', false, int.MinValue, false, filie, null)));
                // A non-zero third argument keeps documents of customers with that nr_obslugi,
                // which here means only k1's W6/1.
                Assert.Equal("W6/1", numery(zw.ZwrocWzRaport(DateTime.MinValue, DateTime.MinValue, opiekun, ' ', false, int.MinValue, false, filie, null)));
                // 'G' matches the document's own docelowo. W6/1 has a G position but is of kind F,
                // so only W6/2 remains.
                Assert.Equal("W6/2", numery(zw.ZwrocWzRaport(DateTime.MinValue, DateTime.MinValue, 0, 'G', false, int.MinValue, false, filie, null)));
                // The true flag drops W6/2, the only WZ linked to a sale.
                Assert.Equal("W6/1,W6/3,W6/4,W6/5", numery(zw.ZwrocWzRaport(DateTime.MinValue, DateTime.MinValue, 0, ' ', true, int.MinValue, false, filie, null)));
                Assert.Equal("W6/1", numery(zw.ZwrocWzRaport(DateTime.MinValue, DateTime.MinValue, 0, ' ', false, k1, false, filie, null)));
                // With the second flag, the k1 filter also takes k2, which shares k1's fiks value,
                // so W6/2 is added.
                Assert.Equal("W6/1,W6/2", numery(zw.ZwrocWzRaport(DateTime.MinValue, DateTime.MinValue, 0, ' ', false, k1, true, filie, null)));
                // Limiting to the base branch drops W6/5, which was moved to the other branch's
                // warehouse.
                Assert.Equal("W6/1,W6/2,W6/3,W6/4", numery(zw.ZwrocWzRaport(DateTime.MinValue, DateTime.MinValue, 0, ' ', false, int.MinValue, false, new[] { p.Filia }, null)));
                // With no branch list, the last argument filters by issuing user, and only W6/5
                // was reassigned to opiekun.
                Assert.Equal("W6/5", numery(zw.ZwrocWzRaport(DateTime.MinValue, DateTime.MinValue, 0, ' ', false, int.MinValue, false, null, opiekun)));
                Assert.Equal("W6/5", numery(new ZWRaport().ZwrocWzPozycjeRaport(DateTime.MinValue, DateTime.MinValue, 0, 'N', true, k3, false, inna)));

                var w1 = zw.ZwrocWzRaport(Marzec, Marzec, opiekun, ' ', false, int.MinValue, false, null, null).Rows[0];
                // W6/1's positions are split by their own docelowo: 10 of kind F and 5 of kind G,
                // which adds up to 15.
                Assert.Equal(new[] { 15m, 10m, 5m, 0m }, new[] { "dozaplaty", "dozaplatyFA", "dozaplatyPG", "dozaplatyN" }.Select(c => w1.Field<decimal>(c)));
            }
        }

        [Fact]
        public void ZestawienieWZ_GrupowaneIPlaskieZEksportamiCsv()
        {
            using (var dane = new DaneTestowe())
            {
                var p = new Podstawa(dane, "trasy7");
                int kA = p.Kontrahent("KA7"), kB = p.Kontrahent("KB7");
                p.Wz("W7/1", kA, Marzec, null, "F", Poz(1, 100));
                p.Wz("W7/2", kA, Marzec.AddDays(1), null, "F", Poz(2, 50));
                p.Wz("W7/3", kB, Marzec, null, "N", Poz(1, 10));

                var f = new FmZestawienieWZ();
                var csv = new List<List<string>>();
                // The CSV export is redirected into the list, so each export adds its lines and
                // the test reads the most recent one.
                f.UstawMetodeEksportuDoCSV((forma, linie) => csv.Add(linie));
                Pole<CheckBox>(f, "chbDataOd").Checked = true;
                Pole<DateTimePicker>(f, "edDataOd").Value = Marzec;
                Pole<DateTimePicker>(f, "edDataDo").Value = Marzec.AddDays(1);
                Pole<CheckBox>(f, "cbxFilia").Checked = true;
                Pole<ComboBox>(f, "cmbFilia").SelectedValue = p.Filia;
                var lista = Pole<ContainerListView>(f, "clvWZ");

                Pole<CheckBox>(f, "cbxGrupujKontrahentow").Checked = true;
                Kliknij(f, "btWykonaj_Click");
                Assert.Equal(new[] { "KA7", "KB7" }, lista.Items.Select(i => i.Text));
                var a = lista.Items[0];
                Assert.Equal(new[] { "W7/1", "W7/2" }, a.Items.Select(i => i.SubItems[1].Text));
                Assert.Equal("Test test_trasy7", a.Items[0].SubItems[8].Text);
                // KA7 totals are 100 + 2×50 = 200 net, 46 VAT and 246 gross. All 200 are unsettled
                // because neither WZ is linked to a sale.
                Assert.Equal(new[] { 200m, 46m, 246m, 200m }, new[] { 2, 3, 4, 5 }.Select(c => a.SubItems[c].ToDecimal()));
                Assert.Equal(7, Pole<DataTable>(f, "dtExport").Rows.Count);
                Kliknij(f, "btnEksportPodsumowan_Click");
                Assert.Equal("Kontrahent;Netto PLN;Vat PLN;Brutto PLN;Nierozliczone PLN", csv.Last()[0]);
                // Numeric fields are parsed and reformatted without decimals, so the comparison
                // does not depend on the exported number format.
                Assert.Equal(new[] { "KA7", "200", "46", "246", "200" }, csv.Last()[1].Split(';').Select((t, i) => i == 0 ? t : t.ToDecimal().ToString("0")));

                Pole<CheckBox>(f, "cbxGrupujKontrahentow").Checked = false;
                Kliknij(f, "btWykonaj_Click");
                Assert.Equal(new[] { "W7/1", "W7/2", "W7/3" }, lista.Items.Select(i => i.SubItems[1].Text));
                Assert.All(lista.Items, i => Assert.Empty(i.Items));
                Kliknij(f, "btCSV_Click");
                // The four lines are the header plus one per WZ in the flat list.
                Assert.Equal(4, csv.Last().Count);
                Assert.StartsWith("Kontrahent;Nr dokumentu;Netto PLN;", csv.Last()[0]);
                Assert.StartsWith("KA7;W7/2;100", csv.Last()[2]);
                // A data row must have as many fields as the header. Its date must appear as a
                // whole field in the current culture's short format.
                Assert.Equal(csv.Last()[0].Split(';').Length, csv.Last()[2].Split(';').Length);
                Assert.Contains(";" + Marzec.AddDays(1).ToString("d") + ";", csv.Last()[2]);
            }
        }

        [Fact]
        public void FakturyRozneDatyDostawy_RozbicieNaMiesiaceWz()
        {
            using (var dane = new DaneTestowe())
            {
                var p = new Podstawa(dane, "trasy8");
                int k = p.Kontrahent("KA8");
                int f1 = p.Sprzedaz("F8/1", k, Marzec, 0m);
                // Invoice F8/1's WZs: two in February (100 + 2×10 = 120, and 50) and one on Marzec
                // (30). W8/5 belongs to F8/3, which is issued outside the range.
                p.Wz("W8/1", k, new DateTime(2031, 2, 27), f1, "F", Poz(1, 100), Poz(2, 10));
                p.Wz("W8/2", k, new DateTime(2031, 2, 28), f1, "F", Poz(1, 50));
                p.Wz("W8/3", k, Marzec, f1, "F", Poz(1, 30));
                int f2 = p.Sprzedaz("F8/2", k, Marzec, 0m);
                p.Wz("W8/4", k, Marzec, f2, "F", Poz(1, 40));
                int f3 = p.Sprzedaz("F8/3", k, Marzec.AddDays(10), 0m);
                p.Wz("W8/5", k, new DateTime(2031, 2, 27), f3, "F", Poz(1, 40));

                var f = new FmRaportFakturaVatDataDostawy();
                var csv = new List<string>();
                // The export is captured by replacing the list each time, so csv always holds the
                // last export.
                f.UstawMetodeEksportuDoCSV((forma, linie) => csv = linie);
                Pole<DateTimePicker>(f, "edDataOd").Value = Marzec;
                Pole<DateTimePicker>(f, "edDataDo").Value = Marzec.AddDays(1);
                Kliknij(f, "btOdswiez_Click");
                var wiersze = Pole<ContainerListView>(f, "clvWZ").Items.Where(i => i.Text.StartsWith("F8/"))
                    .Select(i => string.Join("|", Enumerable.Range(0, 6).Select(c => i.SubItems[c].Text.Replace(" ", "").Replace(',', '.')))).ToArray();
                // The two February WZs merge into one row dated with the later of them: 170 net,
                // 39.10 VAT, 209.10 gross. The March WZ gets its own 30 row. F8/2, whose only WZ
                // shares the invoice's date, is not expected.
                Assert.Equal(new[] { "F8/1|2031-03-03|2031-02-28|170.00|39.10|209.10", "F8/1|2031-03-03|2031-03-03|30.00|6.90|36.90" }, wiersze);

                Kliknij(f, "btCSV_Click");
                Assert.Equal("Numer;Data wystawienia;Data dostawy;Wartość Netto;Wartosc Vat;Wartosc Brutto", csv[0]);
                // The CSV data line ends with a trailing separator and carries the same numbers as
                // the merged February row.
                Assert.Contains(csv, l => l.Replace(',', '.') == "F8/1;2031-03-03;2031-02-28;170.00;39.10;209.10;");
            }
        }
    }
}
