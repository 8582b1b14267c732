/*
 * Integration tests for the discount, permission, purchase, customer-export and login reports.
 * Each test seeds rows through DaneTestowe inside a using block, then either builds a report form
 * or calls a report method directly, and checks the list cells or DataTable rows it gets back.
 * Form controls and private handlers are reached by name through Pole and Kliknij. Naglowki and
 * Komorka let a ContainerListView be read as cells addressed by row label and column header.
 * CLOgolne.KsztaltowanieCenyRabat is a static switch that changes the discount report's columns,
 * so each test that builds that report sets it first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using Xunit;
using static Raporty.Tests.WynikRaportuTests;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class RabatyTests
    {
        /// <summary>
        /// Binding flags for private instance methods, used to call the form's CSV builder by
        /// reflection in ZestawienieZakupow_OpcjeZawezajaISumuja.
        /// </summary>
        private const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Header texts in column order, so a position in this array is the SubItems position of
        /// that column in every row.
        /// </summary>
        private static string[] Naglowki(ContainerListView lista)
        {
            return lista.Columns.Select(k => k.Text).ToArray();
        }

        private static ContainerListViewSubItem Komorka(ContainerListView lista, string wiersz, string kolumna)
        {
            // Array.IndexOf gives -1 when no header has exactly this text, so callers pass the
            // full header, including generated ones such as the price-range columns.
            int k = Array.IndexOf(Naglowki(lista), kolumna);
            // The row is matched on its first cell; Single throws when the label is missing or
            // appears twice, so a duplicated row fails the test.
            return lista.Items.Single(w => w.SubItems[0].Text == wiersz).SubItems[k];
        }

        [Fact]
        public void ZestawienieRabatow_WlasnyRabatKontrahentaPrzedRabatemProfilu()
        {
            // K1 has its own 5 on group A, while profile 7 gives A 3 and B 2.5. K2 shares profile
            // 7 but is inactive, and K3 has no profile. The three rows therefore cover an own
            // value, a profile value and no value at all.
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_rab");
                int grA = dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRS_A" });
                int grB = dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRS_B" });
                // A group with rodzaj 2 is seeded only to check that it gets no column.
                dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRS_Z", rodzaj = (short)2 });
                int k1 = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRS_K1", nr_profilu_rabat = 7 });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRS_K2", nr_profilu_rabat = 7, aktywny = false });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRS_K3" });
                dane.Wstaw("rabat_kontrahenta", "kontr_id", new { kontr_id = k1, gr_id = grA, wartosc = 5m });
                dane.Wstaw("rabat_profilu", "gr_id", new { nr_profilu_rabat = 7, gr_id = grA, wartosc = 3m });
                dane.Wstaw("rabat_profilu", "gr_id", new { nr_profilu_rabat = 7, gr_id = grB, wartosc = 2.5m });
                // Off, so the report builds one column per group, with no price-range or rotation
                // columns; the setting is static and stays as set for later tests.
                CLOgolne.KsztaltowanieCenyRabat = false;

                var lista = Pole<ContainerListView>(new FmRaportGrupRab(), "tvRabaty");

                Assert.DoesNotContain("TRS_Z", Naglowki(lista));
                // K1/A shows its own 5.00 instead of the profile's 3.00, and it is not painted
                // red.
                Assert.Equal(5m.ToString("0.00"), Komorka(lista, "TRS_K1", "TRS_A").Text);
                Assert.NotEqual(Color.Red, Komorka(lista, "TRS_K1", "TRS_A").ForeColor);
                // K1 has no own value for group B, so the profile's 2.50 appears there.
                Assert.Equal(2.5m.ToString("0.00"), Komorka(lista, "TRS_K1", "TRS_B").Text);
                // K2 has no own discounts, so its A value 3.00 comes from profile 7 and is
                // expected in red; the inactive flag shows as N in the Aktywny column.
                Assert.Equal(Color.Red, Komorka(lista, "TRS_K2", "TRS_A").ForeColor);
                Assert.Equal(3m.ToString("0.00"), Komorka(lista, "TRS_K2", "TRS_A").Text);
                Assert.Equal("N", Komorka(lista, "TRS_K2", "Aktywny").Text);
                // K3 has neither own nor profile discounts, so its cell holds the plain text 0,
                // not a formatted 0.00.
                Assert.Equal("0", Komorka(lista, "TRS_K3", "TRS_B").Text);
            }
        }

        [Fact]
        public void ZestawienieRabatow_KsztaltowanieCenyPrzedzialyIRotacjeSwojejGrupy()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_rab");
                int grA = dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRK_A" });
                int grB = dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRK_B" });
                // Range A covers prices 10 to 50 in group A; range B belongs to group B and gets
                // no customer discount.
                int przA = dane.Wstaw("przedzial_cenowy", "przedzial_cenowy_id", new { gr_id = grA, cena_od = 10m, cena_do = 50m });
                int przB = dane.Wstaw("przedzial_cenowy", "przedzial_cenowy_id", new { gr_id = grB, cena_od = 0m, cena_do = 10m });
                int rotA = dane.Wstaw("rotacja", "rot_id", new { przedzial_cenowy_id = przA, nazwa_rotacji = "Szybka" });
                dane.Wstaw("rotacja", "rot_id", new { przedzial_cenowy_id = przB, nazwa_rotacji = "Wolna" });
                int k = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRK_K", nr_profilu_rabat = 4 });
                // Two own discounts on the same range: 8 with no rotation and 12.5 for rotation
                // Szybka, so each must land in its own column.
                dane.Wstaw("rabat_kontrahenta", "kontr_id", new { kontr_id = k, gr_id = grA, przedzial_cenowy_id = przA, wartosc = 8m });
                dane.Wstaw("rabat_kontrahenta", "kontr_id", new { kontr_id = k, gr_id = grA, przedzial_cenowy_id = przA, rot_id = rotA, wartosc = 12.5m });
                dane.Wstaw("rabat_profilu", "gr_id", new { nr_profilu_rabat = 4, gr_id = grA, wartosc = 3m });
                // Profile 5 is not the customer's profile 4, so its 6 on group B must not show up.
                dane.Wstaw("rabat_profilu", "gr_id", new { nr_profilu_rabat = 5, gr_id = grB, wartosc = 6m });
                CLOgolne.KsztaltowanieCenyRabat = true;

                ContainerListView lista;
                // The switch is static, so it is reset in finally even if building the form
                // throws; later tests then see the plain column layout.
                try
                {
                    lista = Pole<ContainerListView>(new FmRaportGrupRab(), "tvRabaty");
                }
                finally
                {
                    CLOgolne.KsztaltowanieCenyRabat = false;
                }

                // Range header built from the group name and the bounds in 0.00 format, e.g.
                // TRK_A-->FROM:10.00-TO:50.00; a rotation column appends Rotacja: and the rotation
                // name to it.
                string przedzial = "TRK_A-->FROM:" + 10m.ToString("0.00") + "-TO:" + 50m.ToString("0.00");
                // Only headers starting with TRK_A are compared, and in this order: the group
                // column, then the range column, then the range-with-rotation column.
                Assert.Equal(new[] { "TRK_A", przedzial, przedzial + "Rotacja: Szybka" }, Naglowki(lista).Where(n => n.StartsWith("TRK_A")));
                Assert.Equal(8m.ToString("0.00"), Komorka(lista, "TRK_K", przedzial).Text);
                Assert.Equal(12.5m.ToString("0.00"), Komorka(lista, "TRK_K", przedzial + "Rotacja: Szybka").Text);
                // The plain group column still shows profile 4's 3.00 in red, while the customer's
                // own values sit only in the range columns.
                Assert.Equal(3m.ToString("0.00"), Komorka(lista, "TRK_K", "TRK_A").Text);
                Assert.Equal(Color.Red, Komorka(lista, "TRK_K", "TRK_A").ForeColor);
                // Group B's 6 belongs to profile 5, so TRK_K shows 0.
                Assert.Equal("0", Komorka(lista, "TRK_K", "TRK_B").Text);
            }
        }

        [Fact]
        public void UprawnieniaUzytkownikow_AdministratorAUprawnionyWFiliiPInnyX()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_rab");
                int filia = dane.Wstaw("filia", "filia_id", new { skrot = "TRU1" });
                int inna = dane.Wstaw("filia", "filia_id", new { skrot = "TRU2" });
                // One permission is granted to three users: u1 in the selected branch, u2 only in
                // another branch, and u3 in the selected branch but inactive.
                int upr = dane.Wstaw("uprawnienie", "nr_uprawnienia", new { kod = "TRU", opis = "Test uprawnień" });
                int u1 = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "trt_p", nazwisko_imie = "TRU Uprawniony" });
                int u2 = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "trt_x", nazwisko_imie = "TRU Inna filia", nr_profilu = 3 });
                int u3 = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "trt_n", nazwisko_imie = "TRU Nieaktywny", aktywny = false });
                dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = u1, nr_uprawnienia = upr, filia_id = filia });
                dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = u2, nr_uprawnienia = upr, filia_id = inna });
                dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = u3, nr_uprawnienia = upr, filia_id = filia });

                var fm = new FmUprawnieniaUzytkownikow();
                // The selected branch decides which grants show as P; a grant held only in another
                // branch shows as x.
                Pole<ComboBox>(fm, "cbFilia").SelectedValue = filia;
                Kliknij(fm, "btPrzelicz_Click");
                var lista = Pole<ContainerListView>(fm, "tvUprawnienia");

                // Rows are labelled with the permission description followed by its code in
                // parentheses; the administrator's column is headed Test test_rab.
                Assert.Equal("P", Komorka(lista, "Test uprawnień(TRU)", "TRU Uprawniony").Text);
                Assert.Equal("x", Komorka(lista, "Test uprawnień(TRU)", "TRU Inna filia").Text);
                // The administrator gets A without any uzytkownik_uprawnienie row.
                Assert.Equal("A", Komorka(lista, "Test uprawnień(TRU)", "Test test_rab").Text);
                Assert.DoesNotContain("TRU Nieaktywny", Naglowki(lista));

                // With the active-only box cleared, recomputing must add the inactive user's
                // column. The same lista reference is read again, so the form is expected to
                // refill the existing control.
                Pole<CheckBox>(fm, "chbTylkoAktywni").Checked = false;
                Kliknij(fm, "btPrzelicz_Click");
                Assert.Equal("P", Komorka(lista, "Test uprawnień(TRU)", "TRU Nieaktywny").Text);
            }
        }

        /// <summary>
        /// Seeds two suppliers, two currencies (TEU with rate 4) and three articles: X1 under the
        /// given manager, X2 marked as regeneration, and X3, a service with prefix TRU. PZ1 and PZ2
        /// come from D1 with supplier invoices FV1 and FV2; PZ1 was bought on 8 Jan but issued on
        /// 10 Jan. PZ3 comes from D2 in TEU and has no supplier invoice. Net values: PZ1 20, PZ2 30
        /// + 100, PZ3 5 + 7.
        /// </summary>
        private static int[] WstawZakupy(DaneTestowe dane, int managerId)
        {
            int d1 = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRZ_D1", rodzaj = "D" });
            int d2 = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRZ_D2", rodzaj = "D" });
            int pln = dane.Wstaw("waluta", "nr_waluty", new { symbol = "TPL" });
            int eur = dane.Wstaw("waluta", "nr_waluty", new { symbol = "TEU", kurs = 4m });
            int a1 = dane.Wstaw("artykul", "art_id", new { prefiks = "TRZ", indeks = "X1", nazwa = "Tłok", manager_uzyt_id = managerId });
            int a2 = dane.Wstaw("artykul", "art_id", new { prefiks = "TRZ", indeks = "X2", nazwa = "Wkład", regeneracja = true });
            int a3 = dane.Wstaw("artykul", "art_id", new { prefiks = "TRU", indeks = "X3", nazwa = "Transport", usluga = true });
            int pz1 = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "Z", numer = "PZ1", kontr_id = d1, data_wystawienia = new DateTime(2030, 1, 10), data_zakupu = new DateTime(2030, 1, 8), nr_faktury_dostawcy = "FV1", nr_waluty = pln });
            int pz2 = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "Z", numer = "PZ2", kontr_id = d1, data_wystawienia = new DateTime(2030, 1, 12), nr_faktury_dostawcy = "FV2", nr_waluty = pln });
            int pz3 = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "Z", numer = "PZ3", kontr_id = d2, data_wystawienia = new DateTime(2030, 1, 15), nr_waluty = eur, kurs = 4m });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = pz1, art_id = a1, ilosc = 2m, cena_zakupu = 10m });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = pz2, art_id = a1, ilosc = 3m, cena_zakupu = 10m });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = pz2, art_id = a2, ilosc = 1m, cena_zakupu = 100m });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = pz3, art_id = a1, ilosc = 1m, cena_zakupu = 5m });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = pz3, art_id = a3, ilosc = 1m, cena_zakupu = 7m });
            // Only the supplier ids are returned; currencies and articles are checked through the
            // report output.
            return new[] { d1, d2 };
        }

        [Fact]
        public void ZestawienieZakupow_DostawcyZFakturamiWDrzewieIPodsumowaniu()
        {
            using (var dane = new DaneTestowe())
            {
                int[] dostawcy = WstawZakupy(dane, dane.ZalogujAdministratora("test_rab"));
                // The form is embedded in a FmRaporty parent, so its result form is added to that
                // parent's controls, where the test then finds it.
                var fm = new FmZestawienieZakupow { TopLevel = false, Parent = new FmRaporty(null) };
                // Suppliers go straight into the form's private dictionary, keyed by id with the
                // short name as value.
                var lista = Pole<System.Collections.Generic.Dictionary<int, string>>(fm, "listaKontrahent");
                lista.Add(dostawcy[0], "TRZ_D1");
                lista.Add(dostawcy[1], "TRZ_D2");
                Pole<CheckBox>(fm, "chbDostawca").Checked = true;
                Pole<DateTimePicker>(fm, "edDataOd").Value = new DateTime(2030, 1, 1);
                Pole<DateTimePicker>(fm, "edDataDo").Value = new DateTime(2030, 1, 31);

                Kliknij(fm, "btGeneruj_Click");
                var wynik = fm.Parent.Controls.OfType<FmZestawienieZakupowWynik>().Single();
                var pozycje = Pole<ContainerListView>(wynik, "clvWynikiRaportu");
                string[] kolumny = Naglowki(pozycje);
                int numer = Array.IndexOf(kolumny, "Numer"), wartosc = Array.IndexOf(kolumny, "Wartość netto");

                // Rows come grouped by supplier: D1's X1 and X2, then D2's X3 and X1.
                Assert.Equal(new[] { "X1", "X2", "X3", "X1" }, pozycje.Items.Select(w => w.SubItems[Array.IndexOf(kolumny, "Indeks")].Text));
                // D1's X1 spans two invoices, so its number cell shows ... and its children list
                // FV1 and FV2. PZ2's X2 shows FV2, and both PZ3 rows, which have no supplier
                // invoice, show the document number.
                Assert.Equal(new[] { "...", "FV2", "PZ3", "PZ3" }, pozycje.Items.Select(w => w.SubItems[numer].Text));
                Assert.Equal(new[] { "FV1", "FV2" }, pozycje.Items[0].Items.Select(w => w.SubItems[numer].Text));
                Assert.Equal("TEU", pozycje.Items[3].SubItems[Array.IndexOf(kolumny, "Waluta")].Text);
                var suma = Pole<ContainerListView>(wynik, "clvSuma").Items[0];
                // Total 162 = 20 + 30 + 100 + 5 + 7; the TEU items count at face value here, not
                // multiplied by the rate 4.
                Assert.Equal(Formatowanie.DajWartosc(162m), suma.SubItems[wartosc].Text);
                Assert.Equal(new[] { "TRZ_D1", "TRZ_D2" }, suma.Items.Select(w => w.Text));
                // D1's subtotal is 150 = 20 + 30 + 100.
                Assert.Equal(Formatowanie.DajWartosc(150m), suma.Items[0].SubItems[wartosc].Text);
            }
        }

        [Fact]
        public void ZestawienieZakupow_OpcjeZawezajaISumuja()
        {
            using (var dane = new DaneTestowe())
            {
                int manager = dane.ZalogujAdministratora("test_rab");
                WstawZakupy(dane, manager);
                // Wraps RaportZestawieniZakupow with no supplier filter, prefixes TRZ and TRU, and
                // an end date of 31 Jan. The lambda parameters name the flags in call order, and
                // the tenth argument stays false.
                Func<DateTime, int, bool, bool, bool, bool, bool, DataTable> raport = (od, man, wgZakupu, podsumowanie, bezRegeneracji, pln, uslugi) =>
                    new ZWRaport().RaportZestawieniZakupow(new int[0], "'TRZ','TRU'", od, new DateTime(2030, 1, 31), man, wgZakupu, podsumowanie, bezRegeneracji, pln, false, uslugi);
                // Renders each row as Indeks:Ilosc, trimming trailing zeros and then a dangling
                // separator, so 5.00 becomes 5.
                Func<DataTable, string> indeksy = dt => string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["Indeks"] + ":" + r["Ilosc"].ToString().TrimEnd('0').TrimEnd('.', ',')));
                // 9 Jan falls between PZ1's purchase date (8 Jan) and its issue date (10 Jan),
                // which is what separates the two date modes.
                var od = new DateTime(2030, 1, 9);

                // By issue date PZ1 counts, so D1's X1 is 2 + 3 = 5.
                Assert.Equal("X3:1,X1:1,X1:5,X2:1", indeksy(raport(od, 0, false, false, false, false, false)));
                // By purchase date PZ1 drops out and D1's X1 is 3; PZ2 and PZ3 have no purchase
                // date and still appear.
                Assert.Equal("X3:1,X1:1,X1:3,X2:1", indeksy(raport(od, 0, true, false, false, false, false)));
                // The manager filter keeps only X1, the one article with that manager.
                Assert.Equal("X1:1,X1:5", indeksy(raport(od, manager, false, false, true, false, false)));
                // The services flag keeps only the service X3.
                Assert.Equal("X3:1", indeksy(raport(od, 0, false, false, false, false, true)));
                // With PLN conversion PZ3's X1 becomes 1 × 5 × 4 = 20, while D1's X1 stays 5 × 10
                // = 50.
                var pln = raport(od, 0, false, false, true, true, false);
                Assert.Equal(new[] { 20m, 50m }, pln.Rows.Cast<DataRow>().Where(r => (string)r["Prefiks"] == "TRZ").Select(r => (decimal)r["Suma wartości netto PLN"]));
                var podsumowanie = raport(od, 0, false, true, false, false, false);
                // The summary mode drops the per-article and per-document columns and groups by
                // prefix: here one TRU row and two TRZ rows.
                Assert.False(podsumowanie.Columns.Contains("Indeks") || podsumowanie.Columns.Contains("Numer"));
                Assert.Equal(new[] { "TRU", "TRZ", "TRZ" }, podsumowanie.Rows.Cast<DataRow>().Select(r => (string)r["Prefiks"]));
                // The private CSV builder is called on a fresh form with the summary table. Its
                // first line is the header, and its second is the TRU row, with 7 kept in TEU and
                // an empty supplier field.
                var csv = (System.Collections.Generic.List<string>)typeof(FmZestawienieZakupow).GetMethod("Daj_Dane_Dla_CSV", Prywatne)
                    .Invoke(new FmZestawienieZakupow(), new object[] { podsumowanie });
                Assert.Equal(new[] { "Prefiks;Ilosc;Waluta;Wartość netto;Dostawca;", string.Format("TRU;1;TEU;{0:### ### ##0.00};;", 7m) }, csv.Take(2));
            }
        }

        [Fact]
        public void EksportKontrahentow_OpiekunAktywniIDostawcyDlaAdministratora()
        {
            using (var dane = new DaneTestowe())
            {
                // The administrator is the account owner of TRE_1 to TRE_3. TRE_2 is inactive,
                // TRE_3 is a supplier, and TRE_4 belongs to another user.
                int opiekun = dane.ZalogujAdministratora("test_rab");
                int inny = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "trt_o" });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRE_1", nr_obslugi = opiekun, nip = "123" });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRE_2", nr_obslugi = opiekun, aktywny = false });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRE_3", nr_obslugi = opiekun, rodzaj = "D" });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRE_4", nr_obslugi = inny });
                new FmEksportKontrahentow();
                // Runs the export with (active only, owner, administrator flag) and keeps only
                // first-column values starting with TRE_.
                Func<bool, int, bool, string> eksport = (aktywni, obsluga, admin) => string.Join(",", new ZWKontrahent()
                    .EksportKontrahentow(aktywni, obsluga, admin).Rows.Cast<DataRow>().Select(r => (string)r[0]).Where(s => s.StartsWith("TRE_")));

                // Without the administrator flag the supplier TRE_3 is left out, and active-only
                // drops TRE_2.
                Assert.Equal("TRE_1", eksport(true, opiekun, false));
                Assert.Equal("TRE_1,TRE_2", eksport(false, opiekun, false));
                // The administrator flag lets the supplier in.
                Assert.Equal("TRE_1,TRE_3", eksport(true, opiekun, true));
                // Owner 0 removes the owner filter, which adds TRE_4.
                Assert.Equal("TRE_1,TRE_3,TRE_4", eksport(true, 0, true));
                var tabela = new ZWKontrahent().EksportKontrahentow(true, opiekun, false);
                // The first column carries the caption Skrót, and the NIP column holds the tax
                // number as text.
                Assert.Equal("Skrót", tabela.Columns[0].Caption);
                Assert.Equal("123", tabela.Rows.Cast<DataRow>().Single(r => (string)r[0] == "TRE_1")["NIP"]);
            }
        }

        [Fact]
        public void LogowanieDoPB_UzytkownikIOkresZawezajaListe()
        {
            using (var dane = new DaneTestowe())
            {
                int uzyt = dane.ZalogujAdministratora("test_rab");
                int inny = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "trt_l", nazwisko_imie = "TRL Inny" });
                // Three logins relative to now: the administrator 2 days ago with full details,
                // the administrator 20 days ago, and another user 1 day ago. The test expects the
                // form's default period to include the 1- and 2-day-old entries but not the
                // 20-day-old one.
                dane.Wstaw("logowanie", "logowanie_id", new { uzyt_id = uzyt, data = DateTime.Now.AddDays(-2), pc = "TRL-PC", wersja = "1.2", wylogowany = "T", system_operacyjny = "Linux" });
                dane.Wstaw("logowanie", "logowanie_id", new { uzyt_id = uzyt, data = DateTime.Now.AddDays(-20), pc = "TRL-STARY" });
                dane.Wstaw("logowanie", "logowanie_id", new { uzyt_id = inny, data = DateTime.Now.AddDays(-1), pc = "TRL-INNY" });
                var fm = new FmLogowanie();
                Pole<CheckBox>(fm, "cbFiltrUzytk").Checked = true;
                Pole<ComboBox>(fm, "cbUzytkownik").SelectedValue = uzyt;

                Kliknij(fm, "btOdswiez_Click");
                var lista = Pole<ContainerListView>(fm, "tvLog");
                // Columns 0, 3, 4, 5 and 6 are joined with |: the user name, computer, version,
                // logout flag and operating system.
                Assert.Equal(new[] { "Test test_rab|TRL-PC|1.2|T|Linux" },
                    lista.Items.Select(w => string.Join("|", new[] { 0, 3, 4, 5, 6 }.Select(i => w.SubItems[i].Text))));

                Pole<CheckBox>(fm, "cbFiltrUzytk").Checked = false;
                Kliknij(fm, "btOdswiez_Click");
                // Without the user filter both recent logins appear, the newer one first, and
                // TRL-STARY stays outside the period.
                Assert.Equal(new[] { "TRL-INNY", "TRL-PC" }, lista.Items.Select(w => w.SubItems[3].Text).Where(t => t.StartsWith("TRL")));
            }
        }
    }
}
