/*
 * Tests the report forms by seeding database rows through DaneTestowe, building a form and reading
 * the text of its list view through reflection. Each test opens a fresh DaneTestowe in a using
 * block and logs in an administrator before inserting anything. Every seeded row carries the
 * marker "N16", and Wiersze keeps only rows with that marker. Odswiez can set the private date
 * range, then invokes the private refresh handler and reads the rows back. The seeding helpers
 * return the ids that later assertions or filters need.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.RaportRezerwacji;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using Xunit;

namespace Raporty.Tests
{
    /// <summary>
    /// Zablokowani kontrahenci, rezerwacje, zastępniki, log sprawdzeń stanu/ceny, zamówienia i
    /// wyprzedaż: formatki na wierszach testu (oznaczonych "N16").
    /// </summary>
    public class NoweRaporty16Tests
    {
        /// <summary>
        /// Reaches the forms' private instance fields and the private click handler.
        /// </summary>
        private const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Base day for all seeded dates; the expected strings in the assertions are this day
        /// formatted, and the date-range tests work with whole-day offsets from it.
        /// </summary>
        private static readonly DateTime Dzien = new DateTime(2031, 3, 10);

        private static FieldInfo Pole(object formatka, string nazwa)
        {
            // GetField with NonPublic does not return private fields declared in a base class, so
            // the lookup falls back to FmRaportLista for controls declared there. If neither type
            // has the field, the result is null and the caller's GetValue throws.
            return formatka.GetType().GetField(nazwa, Prywatne) ?? typeof(FmRaportLista).GetField(nazwa, Prywatne);
        }

        private static string[][] Wiersze(FmRaportLista formatka)
        {
            var lista = (ContainerListView)Pole(formatka, "tvLista").GetValue(formatka);
            // Items can have more subitems than there are columns, so each row is cut to the
            // column count before its texts are taken. Rows with no cell containing "N16" are
            // dropped, so only this test's seeded rows are compared.
            return lista.Items.Select(w => w.SubItems.Take(lista.Columns.Count).Select(k => k.Text).ToArray())
                .Where(w => w.Any(t => t.Contains("N16"))).ToArray();
        }

        private static string[][] Odswiez(FmRaportLista formatka, DateTime? od = null, DateTime? @do = null)
        {
            // @do is read only when od is set, so callers pass both dates or neither; passing od
            // alone throws on @do.Value.
            if (od.HasValue)
            {
                ((DateTimePicker)Pole(formatka, "edDataOd").GetValue(formatka)).Value = od.Value;
                ((DateTimePicker)Pole(formatka, "edDataDo").GetValue(formatka)).Value = @do.Value;
            }
            // Runs the same handler as the refresh button, with a null sender, so the list is
            // rebuilt before Wiersze reads it.
            typeof(FmRaportLista).GetMethod("btOdswiez_Click", Prywatne).Invoke(formatka, new object[] { null, EventArgs.Empty });
            return Wiersze(formatka);
        }

        private static int Kontrahent(DaneTestowe dane, string skrot, string rodzaj = "O")
        {
            // rodzaj defaults to "O"; the order tests pass "D" for the kontrahenci they use as
            // dostawca_id.
            return dane.Wstaw("kontrahent", "kontr_id", new { skrot, rodzaj });
        }

        private static int Artykul(DaneTestowe dane, string indeks, string wyprzedaz = "N", int? id_zastepnika = null)
        {
            // Every article gets prefiks "1601" and the name "Art " plus its indeks, which is why
            // expected rows repeat these values. wyprzedaz defaults to "N"; the sale tests pass
            // "T".
            return dane.Wstaw("artykul", "art_id", new { prefiks = "1601", indeks, nazwa = "Art " + indeks, wyprzedaz, id_zastepnika });
        }

        private static int Magazyn(DaneTestowe dane)
        {
            // Each call adds another magazyn with the same skrot and name and returns its new
            // nr_magazynu.
            return dane.Wstaw("magazyn", "nr_magazynu", new { skrot = "N16M", nazwa = "Mag N16" });
        }

        [Fact]
        public void ZablokowaniKontrahenci_ZPowodemIDataBlokady()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_n16");
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "N16_ZB", nazwa = "Zablokowany", zablokowany = true, powod_blokady = "Długi", data_blokady = Dzien });
                // This unblocked kontrahent also carries the marker, so its absence shows that the
                // form itself filters on the blocked flag.
                Kontrahent(dane, "N16_OK");

                Assert.Equal(new[] { new[] { "N16_ZB", "Zablokowany", "Długi", "2031-03-10" } }, Wiersze(new FmZablokowaniKontr()));
            }
        }

        [Fact]
        public void ZablokowaniKontrahenci_OdswiezPokazujeNowoZablokowanego()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_n16");
                int kontrId = Kontrahent(dane, "N16_K");
                var formatka = new FmZablokowaniKontr();
                // The form fills its list on construction; before the update it has no marked row.
                Assert.Empty(Wiersze(formatka));

                // The flag changes after the form is built, so the row appears only through the
                // explicit refresh.
                ZWBaza.Wykonaj("update kontrahent set zablokowany = true where kontr_id = @p0", kontrId);
                Assert.Equal("N16_K", Odswiez(formatka).Single()[0]);
            }
        }

        /// <summary>
        /// Seeds two "R" documents, for K1 with quantity 2 and for K2 with quantity 3, plus a "W"
        /// document for K1 with quantity 5. All three hold the same article. Returns K1's id.
        /// </summary>
        private static int WstawRezerwacje(DaneTestowe dane)
        {
            dane.ZalogujAdministratora("test_n16");
            int magazyn = Magazyn(dane);
            int artId = Artykul(dane, "N16_A");
            int k1 = Kontrahent(dane, "N16_K1");
            int k2 = Kontrahent(dane, "N16_K2");
            foreach (var dok in new[] { new { rodzaj = "R", kontr_id = k1, ilosc = 2m }, new { rodzaj = "R", kontr_id = k2, ilosc = 3m }, new { rodzaj = "W", kontr_id = k1, ilosc = 5m } })
            {
                int dokId = dane.Wstaw("dokument_mag", "dokmag_id", new { dok.rodzaj, numer = "N16", nr_magazynu = magazyn, dok.kontr_id, data_wystawienia = Dzien });
                dane.Wstaw("pozycja", "poz_id", new { dokmag_id = dokId, art_id = artId, dok.ilosc });
            }
            return k1;
        }

        [Fact]
        public void RaportRezerwacji_PozycjeRzWybranegoOdbiorcy()
        {
            using (var dane = new DaneTestowe())
            {
                int k1 = WstawRezerwacje(dane);

                var formatka = new FmRaportRezerwacji(new CLKontrahent(new ZWKontrahent().ZaladujKontrahenta(k1)));

                Assert.Equal("Raport rezerwacji: N16_K1", formatka.Text);
                // Only quantity 2 remains: K2 is excluded by the chosen kontrahent and the
                // quantity 5 row by its document type.
                Assert.Equal(new[] { new[] { "N16_K1", "1601", "N16_A", "Art N16_A", "2", "2031-03-10", "Mag N16" } }, Wiersze(formatka));
            }
        }

        [Fact]
        public void RaportRezerwacji_BezKontrahentaWszyscyOdbiorcy()
        {
            using (var dane = new DaneTestowe())
            {
                WstawRezerwacje(dane);

                // With a null kontrahent both recipients appear, in K1-then-K2 order, and the "W"
                // quantity 5 is still absent.
                Assert.Equal(new[] { "N16_K1 2", "N16_K2 3" }, Wiersze(new FmRaportRezerwacji(null)).Select(w => w[0] + " " + w[4]));
            }
        }

        /// <summary>
        /// A and B point to Z as their substitute, and C has none. A holds 4 + 2.5 = 6.5 across the
        /// two warehouses, Z holds 1 in the first, and B has no stock rows.
        /// </summary>
        private static FmZastepniki WstawZastepniki(DaneTestowe dane)
        {
            dane.ZalogujAdministratora("test_n16");
            dane.Wstaw("prefiks", "prefiks", new { prefiks = "1601" });
            dane.Wstaw("prefiks", "prefiks", new { prefiks = "1602" });
            int m1 = Magazyn(dane);
            int m2 = Magazyn(dane);
            int z = Artykul(dane, "N16_Z");
            int a = Artykul(dane, "N16_A", id_zastepnika: z);
            // Inserted directly because Artykul always uses prefiks "1601".
            dane.Wstaw("artykul", "art_id", new { prefiks = "1602", indeks = "N16_B", nazwa = "Art N16_B", id_zastepnika = z });
            Artykul(dane, "N16_C");
            dane.Wstaw("artykul_magazyn", "art_id", new { art_id = a, nr_magazynu = m1, stan_calkowity = 4m });
            dane.Wstaw("artykul_magazyn", "art_id", new { art_id = a, nr_magazynu = m2, stan_calkowity = 2.5m });
            dane.Wstaw("artykul_magazyn", "art_id", new { art_id = z, nr_magazynu = m1, stan_calkowity = 1m });
            return new FmZastepniki();
        }

        [Fact]
        public void Zastepniki_ArtykulIZastepnikZeStanamiWszystkichMagazynow()
        {
            using (var dane = new DaneTestowe())
            {
                var formatka = WstawZastepniki(dane);

                // C and Z have no substitute, so they produce no rows. B shows "0" even though it
                // has no stock rows. Decimal values are built with ToString, so the expected text
                // follows the current culture's separator.
                Assert.Equal(new[]
                {
                    new[] { "1601", "N16_A", "Art N16_A", 6.5m.ToString(), "1601", "N16_Z", "Art N16_Z", "1" },
                    new[] { "1602", "N16_B", "Art N16_B", "0", "1601", "N16_Z", "Art N16_Z", "1" }
                }, Odswiez(formatka));
            }
        }

        [Fact]
        public void Zastepniki_FiltrPrefiksu()
        {
            using (var dane = new DaneTestowe())
            {
                var formatka = WstawZastepniki(dane);
                ((CheckBox)Pole(formatka, "chbPrefiks").GetValue(formatka)).Checked = true;
                ((ComboBox)Pole(formatka, "cbPrefiks").GetValue(formatka)).SelectedValue = "1602";

                // With the prefix box checked and "1602" selected, only B remains.
                Assert.Equal(new[] { "N16_B" }, Odswiez(formatka).Select(w => w[1]));
            }
        }

        private static void WstawSprawdzenia(DaneTestowe dane)
        {
            dane.ZalogujAdministratora("test_n16");
            int kontrId = Kontrahent(dane, "N16_K");
            int artId = Artykul(dane, "N16_A");
            // The first check is at hour 14 of the day and has both stan and cena. The second
            // check, two days later, has only ilosc.
            dane.Wstaw("sprawdzenie_stanu_ceny", "sprawdzenie_id", new { data = Dzien.AddHours(14), kontr_id = kontrId, art_id = artId, ilosc = 5m, stan = 6.5m, cena = 24.90m });
            dane.Wstaw("sprawdzenie_stanu_ceny", "sprawdzenie_id", new { data = Dzien.AddDays(2), kontr_id = kontrId, art_id = artId, ilosc = 1m });
        }

        [Fact]
        public void LogSprawdzenStanuCeny_ZapytanieIOdpowiedz()
        {
            using (var dane = new DaneTestowe())
            {
                WstawSprawdzenia(dane);

                var wiersze = Odswiez(new FmZamowieniaInternet(), Dzien, Dzien.AddDays(2));

                Assert.Equal(2, wiersze.Length);
                // The earlier check comes first, and its column holds the full date and time.
                Assert.Equal(new[] { "2031-03-10 14:00:00", "N16_K", "1601", "N16_A", "Art N16_A", "5", 6.5m.ToString(), 24.90m.ToString() }, wiersze[0]);
            }
        }

        [Fact]
        public void LogSprawdzenStanuCeny_ZakresDatZOstatnimDniemCalym()
        {
            using (var dane = new DaneTestowe())
            {
                WstawSprawdzenia(dane);
                var formatka = new FmZamowieniaInternet();

                // A range of one day still includes the check at hour 14, so the upper bound
                // covers the whole last day. The range starting on the next day catches only the
                // check two days later.
                Assert.Equal(new[] { "5" }, Odswiez(formatka, Dzien, Dzien).Select(w => w[5]));
                Assert.Equal(new[] { "1" }, Odswiez(formatka, Dzien.AddDays(1), Dzien.AddDays(3)).Select(w => w[5]));
            }
        }

        private static int WstawZamowienia(DaneTestowe dane)
        {
            dane.ZalogujAdministratora("test_n16");
            int magazyn = Magazyn(dane);
            int artId = Artykul(dane, "N16_A");
            int d1 = Kontrahent(dane, "N16_D1", "D");
            int d2 = Kontrahent(dane, "N16_D2", "D");
            // N16/1 from D1, dated on the base day, has a price of 18.50 and a discount of 5.
            // N16/2 from D2, dated one day later, has only a quantity of 3. Returns D2's id for
            // the filter test.
            int z1 = dane.Wstaw("zamowienie", "zam_id", new { numer = "N16/1", dostawca_id = d1, nr_magazynu = magazyn, data_wystawienia = Dzien });
            int z2 = dane.Wstaw("zamowienie", "zam_id", new { numer = "N16/2", dostawca_id = d2, nr_magazynu = magazyn, data_wystawienia = Dzien.AddDays(1) });
            dane.Wstaw("pozycja_zamowienia", "pozzam_id", new { zam_id = z1, art_id = artId, ilosc = 10m, cena = 18.50m, rabat = 5m, rodzaj = "D" });
            dane.Wstaw("pozycja_zamowienia", "pozzam_id", new { zam_id = z2, art_id = artId, ilosc = 3m, rodzaj = "D" });
            return d2;
        }

        [Fact]
        public void RaportZamowien_ZamowieniaZPozycjami()
        {
            using (var dane = new DaneTestowe())
            {
                WstawZamowienia(dane);

                var wiersze = Odswiez(new FmRaportZamowien(), Dzien, Dzien.AddDays(1));

                // decimal.ToString keeps scale, so 5.00m expects the discount shown with two
                // decimals even though 5m was stored.
                Assert.Equal(new[] { "N16/1", "2031-03-10", "N16_D1", "1601", "N16_A", "Art N16_A", "10", 18.50m.ToString(), 5.00m.ToString() }, wiersze[0]);
                Assert.Equal(new[] { "N16/1", "N16/2" }, wiersze.Select(w => w[0]));
            }
        }

        [Fact]
        public void RaportZamowien_FiltrDostawcy()
        {
            using (var dane = new DaneTestowe())
            {
                int d2 = WstawZamowienia(dane);
                var formatka = new FmRaportZamowien();
                // Sets the private supplier id directly instead of going through the form's
                // supplier choice.
                Pole(formatka, "_dostawcaId").SetValue(formatka, d2);

                Assert.Equal(new[] { "N16/2" }, Odswiez(formatka, Dzien, Dzien.AddDays(1)).Select(w => w[0]));
            }
        }

        private static void WstawSprzedaz(DaneTestowe dane)
        {
            dane.ZalogujAdministratora("test_n16");
            int magazyn = Magazyn(dane);
            int kontrId = Kontrahent(dane, "N16_K");
            int wyprzedaz = Artykul(dane, "N16_W", "T");
            int zwykly = Artykul(dane, "N16_Z");
            // Sale document i is dated 2 × i days after the base day and has kurs 4. Its linked
            // "W" document is always dated on the base day and holds 3 × 24.90 of the sale article
            // and 1 × 30 of the regular one.
            for (int i = 0; i < 2; i++)
            {
                int spId = dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj = "F", numer = "N16/FV" + i, data_wystawienia = Dzien.AddDays(2 * i), kontr_id = kontrId, kurs = 4m });
                int wzId = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "W", numer = "N16/WZ", nr_magazynu = magazyn, data_wystawienia = Dzien, doksp_id = spId });
                dane.Wstaw("pozycja", "poz_id", new { dokmag_id = wzId, art_id = wyprzedaz, ilosc = 3m, cena = 24.90m });
                dane.Wstaw("pozycja", "poz_id", new { dokmag_id = wzId, art_id = zwykly, ilosc = 1m, cena = 30m });
            }
        }

        [Fact]
        public void Wyprzedaz_PozycjeSprzedazyArtykulowZWyprzedazy()
        {
            using (var dane = new DaneTestowe())
            {
                WstawSprzedaz(dane);

                var wiersze = Odswiez(new FmWyprzedaz(), Dzien, Dzien.AddDays(2));

                // The last value traces as 3 × 24.90 = 74.70, then × kurs 4 = 298.80. The regular
                // article's position is absent, and each invoice gives one row.
                Assert.Equal(new[] { "N16/FV0", "2031-03-10", "N16_K", "1601", "N16_W", "Art N16_W", "3", 24.90m.ToString(), 298.80m.ToString() }, wiersze[0]);
                Assert.Equal(new[] { "N16/FV0", "N16/FV1" }, wiersze.Select(w => w[0]));
            }
        }

        [Fact]
        public void Wyprzedaz_ZakresDatSprzedazy()
        {
            using (var dane = new DaneTestowe())
            {
                WstawSprzedaz(dane);

                // Both "W" documents are dated on the base day, so dropping FV0 shows that the
                // range is applied to the sale document's date.
                Assert.Equal(new[] { "N16/FV1" }, Odswiez(new FmWyprzedaz(), Dzien.AddDays(1), Dzien.AddDays(2)).Select(w => w[0]));
            }
        }
    }
}
